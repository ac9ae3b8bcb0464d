using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using PagingFilter.Filter;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using ThreadHelper;
using Viewer;
using WelviNix;

namespace SuperMartReport
{
    /// <summary>
    /// Received goods whose use-by date (IODetail.ExpireDate4Used) falls in the chosen range, by
    /// stock and item.
    /// </summary>
    public partial class ReportItemLimit2Use : UserControl, IView
    {
        bool isViewLoaded = false;
        ItemLimit2Use[] listItem;

        public ReportItemLimit2Use()
        {
            InitializeComponent();
            Loaded -= ReportItemLimit2Use_Loaded;
            Loaded += ReportItemLimit2Use_Loaded;
        }

        StockInfo Current_Stock
        {
            get { return Filter_Stock.SelectedItem as StockInfo; }
        }

        MaterialInfo Current_Material
        {
            get { return MaterialControl_Item.Current_MaterialInfo; }
        }

        void ReportItemLimit2Use_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;
            isViewLoaded = true;

            Filter_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            SetDefaultFilter();

            Report_Command_Main.InitCommand(() =>
            {
                SetDefaultFilter();
                Filter_Stock.ClearFilter();
                MaterialControl_Item.Clear();
            }, () => LoadData(), () => ViewerHelper.CloseReport(this), () => ListView_ItemLimit2Use, () => "Hạn sử dụng");
        }

        /// <summary>
        /// By default the goods whose use-by date falls between today and a month from now.
        /// </summary>
        void SetDefaultFilter()
        {
            Filter_Date.FromValue = DateTime.Today;
            // AddMonths clamps to the end of a shorter month, so a start on day 31 can end on day
            // 28, 29 or 30.
            Filter_Date.ToValue = DateTime.Today.AddMonths(1);
            Filter_Date.FilterType = DateFilterType.Range;
        }

        void LoadData()
        {
            // The upper bound is exclusive. A To date of day D becomes D+1 at 00:00, so lines
            // expiring late on day D are still included.
            DateTime fromDate = Filter_Date.FromValue.Value.Date,
                toDate = Filter_Date.ToValue.Value.Date.AddDays(1);
            // 0 and an empty code mean no filter on the stock or the item.
            long stockId = Current_Stock == null ? 0 : Current_Stock.StockId;
            string itemCode = Current_Material == null ? string.Empty : Current_Material.MaterialCode;
            // The stock list is read here, on the UI thread, and used below only to turn StockId
            // into a name. A stock missing from the cache gives a null StockName.
            var stocks = DatatCaches.Shared_StockInfos;
            listItem = null;

            Runner.RunInBackground(() =>
            {
                // Only lines of IOType "N" with a use-by date are read, and they are listed
                // earliest use-by date first.
                listItem = DataContextHelper.GetGenericEntitiesWithExp<IODetailInfo>(i => i.IOType == "N"
                        && i.ExpireDate4Used != null && i.ExpireDate4Used >= fromDate && i.ExpireDate4Used < toDate
                        && (stockId == 0 || i.StockId == stockId) && (itemCode == "" || i.ItemCode == itemCode))
                    .OrderBy(i => i.ExpireDate4Used)
                    .Select(i => new ItemLimit2Use
                    {
                        ItemCode = i.ItemCode,
                        ItemName = i.ItemName,
                        Unit = i.Unit,
                        Quantity = i.Quantity,
                        SerialNumber = i.SerialNumber,
                        EntDate = i.EntDate,
                        ExpireDate4Used = i.ExpireDate4Used.Value,
                        StockName = stocks.Where(s => s.StockId == i.StockId).Select(s => s.StockName).FirstOrDefault()
                    }).ToArray();
                if (listItem.Length == 0)
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy dữ liệu");

                Runner.RunInMainThread(() =>
                {
                    ListView_ItemLimit2Use.ItemsSource = listItem;
                    ListView_ItemLimit2Use.Items.Refresh();
                });
            }, ControlLocker_Main);
        }
    }

    /// <summary>
    /// One received line with its use-by date.
    /// </summary>
    public class ItemLimit2Use
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Unit { get; set; }
        public double Quantity { get; set; }
        public string SerialNumber { get; set; }
        public DateTime EntDate { get; set; }
        public DateTime ExpireDate4Used { get; set; }
        public string StockName { get; set; }
    }
}
