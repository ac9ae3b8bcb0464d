using System;
using System.Linq;
using System.Windows;
using DBMLHelper;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using Viewer;
using VMUserControls;
using WelviNix;
using Xceed.Wpf.DataGrid;

namespace SuperMartManager
{
    /// <summary>
    /// Report of the internal transfer slips of a date range, from one stock and to another when
    /// they are chosen; the selected slip's lines show below.
    /// </summary>
    public partial class ViewChangeStock : VMUserControl, IView
    {
        bool isload = false;

        public ViewChangeStock()
        {
            InitializeComponent();
            this.Loaded -= ViewChangeStock_Loaded;
            this.Loaded += ViewChangeStock_Loaded;
        }

        /// <summary>
        /// 0 when no stock is chosen: every stock.
        /// </summary>
        static long StockId(StockInfo stock)
        {
            return stock == null ? 0 : stock.StockId;
        }

        void ViewChangeStock_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree. Without this
            // guard, each button would get another handler and run its action once per extra
            // attach.
            if (isload) return;
            isload = true;

            // Both pickers share one cache list. A null selection stands for every stock, not for
            // an entry in the list.
            this.ComboBox_StockSource.ItemsSource = DatatCaches.Shared_StockInfos;
            this.ComboBox_StockTarget.ItemsSource = DatatCaches.Shared_StockInfos;
            // Only the filter is reset here; nothing is queried until View is pressed.
            ResetFilter();
            this.Button_New.Click += (s, e1) => ResetFilter();
            this.Button_View.Click += (s, e1) => LoadData();
            this.Button_Exit.Click += (s, e1) => ViewerHelper.CloseReport(this);
            this.ListView_ChangeStock.SelectionChanged += ListView_ChangeStock_SelectionChanged;
        }

        /// <summary>
        /// The month so far, every stock.
        /// </summary>
        void ResetFilter()
        {
            // From starts at day 1 of the current month.
            this.datePicker_From.SelectedDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.datePicker_To.SelectedDate = DateTime.Today;
            this.ComboBox_StockSource.SelectedItem = null;
            this.ComboBox_StockTarget.SelectedItem = null;
        }

        void LoadData()
        {
            if (!this.datePicker_From.SelectedDate.HasValue || !this.datePicker_To.SelectedDate.HasValue)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập ngày");
                this.datePicker_From.Focus();
                return;
            }
            // From is taken at midnight. With To set to day D, the range closes at 23:59:59 on D,
            // so slips stamped later that evening still match.
            DateTime from = this.datePicker_From.SelectedDate.Value.Date;
            // The whole end day is counted.
            DateTime to = this.datePicker_To.SelectedDate.Value.Date.AddDays(1.0).AddSeconds(-1.0);
            long source = StockId((StockInfo)this.ComboBox_StockSource.SelectedItem);
            long target = StockId((StockInfo)this.ComboBox_StockTarget.SelectedItem);
            // A stock id of 0 drops that condition, so both empty pickers give every transfer in
            // the range. A From after To gives an empty list and the no-data message.
            var list = DataContextHelper.GetGenericEntitiesWithExp<ChangeStockInfo>(c => c.EntDate >= from && c.EntDate <= to
                                                                                    && (source == 0 || c.StockSource == source)
                                                                                    && (target == 0 || c.StockTaget == target))
                                        .OrderBy(c => c.EntDate).ToArray();
            // The detail list is cleared because the old selection's lines may not belong to any
            // slip in the new list.
            this.ListView_ChangeDetail.ItemsSource = null;
            this.ListView_ChangeStock.ItemsSource = list;
            if (list.Length == 0) MessageBoxHelper.ShowMessageBox("Không có dữ liệu");
        }

        void ListView_ChangeStock_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            var changeStock = (ChangeStockInfo)this.ListView_ChangeStock.SelectedItem;
            if (changeStock == null)
            {
                this.ListView_ChangeDetail.ItemsSource = null;
                return;
            }
            // Copied to a local so the query captures the id value, not the selected item.
            long id = changeStock.ChangeStockId;
            this.ListView_ChangeDetail.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<ChangeDetailInfo>(d => d.ChangeStockId == id);
        }
    }
}
