using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartReport.DatasFromDB;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Converters;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Commission on the slips of the resellers' stocks (sp_Commission4StockReseller), with the
    /// totals of the slips listed.
    /// </summary>
    public partial class ReportIOStock_CommisionOnStockReseller : UserControl, IView
    {
        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree. This flag keeps the
        /// lists, the defaults and the commands from being set up a second time.
        /// </summary>
        bool isViewLoaded = false;
        sp_Commission4StockResellerResult[] listCommision;

        public ReportIOStock_CommisionOnStockReseller()
        {
            InitializeComponent();
            Loaded -= ReportIOStock_CommisionOnStockReseller_Loaded;
            Loaded += ReportIOStock_CommisionOnStockReseller_Loaded;
        }

        StockInfo Current_Stock
        {
            get { return Filter_Stock.SelectedItem as StockInfo; }
        }

        LoginUserListInfo Current_UserLogin
        {
            get { return Filter_UserLogIn.SelectedItem as LoginUserListInfo; }
        }

        LoginUserListInfo Current_UserProcess
        {
            get { return Filter_UserProcess.SelectedItem as LoginUserListInfo; }
        }

        SupplierInfo Current_Supplier
        {
            get { return SupplierControl_Commision.Current_SupplierInfo; }
        }

        void ReportIOStock_CommisionOnStockReseller_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            // Only the stocks kept by resellers earn a commission.
            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos.Where(s => s.IsResellerOfMine).ToArray();
            Filter_UserLogIn.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            Filter_UserProcess.ItemsSource = DatatCaches.Shared_LoginUserListInfos;
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Stock.ClearFilter();
                Filter_UserLogIn.ClearFilter();
                Filter_UserProcess.ClearFilter();
                SupplierControl_Commision.Clear();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_Commision, () => "Chiết khấu nhà phân phối");
        }

        void SetDefaultFilter()
        {
            Filter_Date.FromValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            Filter_Date.ToValue = DateTime.Now;
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            // Both bounds are cut to midnight, so a To value of today at 15:30 is sent as today
            // 00:00.
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date;
            // 0 means no filter on that field.
            long supplierId = Current_Supplier == null ? 0 : Current_Supplier.SupplierId,
                stockId = Current_Stock == null ? 0 : Current_Stock.StockId,
                userLoginId = Current_UserLogin == null ? 0 : Current_UserLogin.LoginId,
                userProcessId = Current_UserProcess == null ? 0 : Current_UserProcess.LoginId;
            // The old rows are dropped before the query starts, so nothing from an earlier filter
            // remains once this load finishes.
            listCommision = null;

            Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DataConfigurations.SQLServerAddress))
                {
                    listCommision = db.sp_Commission4StockReseller(fromDate, toDate, supplierId, stockId, userLoginId, userProcessId).ToArray();
                }
                // An empty result still reaches the grid below. The earlier rows are replaced and
                // both totals show zero.
                if (listCommision.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_Commision.ItemsSource = listCommision;
                    ListView_Commision.Items.Refresh();
                    TextBox_TotalMoney.Text = listCommision.Sum(s => s.TotalMoney).ToString("C", NumberConverter.nfiMortgageEzy);
                    // HoaHong may be null, and such a slip adds 0 to the commission total while
                    // its TotalMoney still counts.
                    TextBox_TotalCommision.Text = listCommision.Sum(s => s.HoaHong ?? 0).ToString("C", NumberConverter.nfiMortgageEzy);
                });
            }, ControlLocker_Main);
        }
    }
}
