using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartConfig;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DataReports;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Converters;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Sales listing item by item: retail from sp_DoanhThuChiTiet (by counter), wholesale from
    /// sp_DoanhThuChiTiet_BanSi (by stock). "Gộp" asks the procedure for one line per item.
    /// </summary>
    public partial class ReportSellShop : UserControl, IView
    {
        bool isViewLoaded = false;

        public ReportSellShop()
        {
            InitializeComponent();
            Loaded -= ReportSellShop_Loaded;
            Loaded += ReportSellShop_Loaded;
        }

        CounterInfo Current_Counter
        {
            get { return Filter_Counter.SelectedItem as CounterInfo; }
        }

        StockInfo Current_Stock
        {
            get { return Filter_Stock.SelectedItem as StockInfo; }
        }

        LoginUserListInfo Current_User
        {
            get { return Filter_User.SelectedItem as LoginUserListInfo; }
        }

        CMaterialType Current_MaterialType
        {
            get { return ComboBox_MaterialType.SelectedItem as CMaterialType; }
        }

        void ReportSellShop_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            // The filter lists come from shared caches and are bound only once, on the first
            // Loaded.
            Filter_Counter.ItemsSource = DatatCaches.Shared_CounterInfos;
            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            Filter_User.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            ComboBox_MaterialType.ItemsSource = new List<CMaterialType>
            {
                new CMaterialType { Code = (int)Enum_MaterialType.HangHoa, Name = "Hàng hóa" },
                new CMaterialType { Code = (int)Enum_MaterialType.HangKyGoi, Name = "Hàng ký gửi" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaMo, Name = "Hàng mã mở" },
                new CMaterialType { Code = (int)Enum_MaterialType.MaGop, Name = "Hàng mã gộp" }
            };
            SetDefaultFilter();
            VMConfig.ReportConfig_SetupSiLe(RadioButton_Sale, RadioButton_WholeSale);

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Counter.ClearFilter();
                Filter_Stock.ClearFilter();
                Filter_User.ClearFilter();
                ComboBox_MaterialType.SelectedItem = null;
                // This resets the box to its undecided state, which LoadData sends as -1.
                CheckBox_StatusBill.IsChecked = null;
                CheckBox_IsGroup.IsChecked = false;
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_SellShop, () => "Bảng kê bán hàng");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = DateTime.Today;
            Filter_Date.ToValue = DateTime.Today;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            // .Date drops any time part, so each bound is midnight of its day.
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date;
            // 0 means no filter on counter, stock, user or goods type; an undecided status box
            // sends -1, no filter on the bill status.
            long counterId = Current_Counter == null ? 0 : Current_Counter.CounterId,
                stockId = Current_Stock == null ? 0 : Current_Stock.StockId,
                userId = Current_User == null ? 0 : Current_User.LoginId;
            int itemType = Current_MaterialType == null ? 0 : Current_MaterialType.Code;
            // A checked box sends 1 and an unchecked box sends 0.
            int statusBill = CheckBox_StatusBill.IsChecked == null ? -1 : (CheckBox_StatusBill.IsChecked == true ? 1 : 0);
            bool isGroup = CheckBox_IsGroup.IsChecked == true;
            // Only a checked RadioButton_Sale runs the retail procedure; any other state runs the
            // wholesale one. Retail uses counterId and statusBill, while wholesale uses stockId
            // and ignores both of those.
            bool isSale = RadioButton_Sale.IsChecked == true;

            Runner.RunInBackground(() =>
            {
                // This is typed as object because the two procedures return different row types.
                // The grid binds either one as IEnumerable.
                object rows;
                double quantity;
                decimal money;
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    if (isSale)
                    {
                        var list = db.sp_DoanhThuChiTiet(fromDate, toDate, counterId, userId, itemType, statusBill, isGroup).ToArray();
                        rows = list;
                        // Null quantities and prices count as 0, so an incomplete row still adds
                        // up. An empty result gives totals of 0 and 0.
                        quantity = list.Sum(s => s.Quantity ?? 0);
                        money = list.Sum(s => s.TotalPrice ?? 0);
                    }
                    else
                    {
                        var list = db.sp_DoanhThuChiTiet_BanSi(fromDate, toDate, stockId, userId, itemType, isGroup).ToArray();
                        rows = list;
                        quantity = list.Sum(s => s.Quantity ?? 0);
                        money = list.Sum(s => s.TotalPrice ?? 0);
                    }
                }

                Runner.RunInMainThread(() =>
                {
                    ListView_SellShop.ItemsSource = (System.Collections.IEnumerable)rows;
                    ListView_SellShop.Items.Refresh();
                    TextBox_TotalQuantity.Text = quantity.ToString();
                    // For example, lines of 100 and 250 show as the currency form of 350.
                    TextBox_TotalMoney.Text = money.ToString("C", NumberConverter.nfiMortgageEzy);
                });
            }, ControlLocker_Main);
        }
    }
}
