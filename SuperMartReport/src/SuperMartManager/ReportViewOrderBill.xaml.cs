/*
 * Lists the order bills of the type given to the constructor for the date chosen in
 * datePicker_Date. The View button runs View_OrderBill, which queries OrderStockInfo rows of that
 * type whose EntDate falls on the chosen day, prefetches their OrderDetailInfos and shows them in
 * ListView_OrderBill. The Exit button closes the view.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Linq.Expressions;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using WelviNix;
using SuperMartShared;
using SuperMartShared.Utilities;
using Utilities.CommandBinding;
using Viewer;

namespace SuperMartManager
{
    /// <summary>
    /// Interaction logic for ReportViewOrderBill.xaml
    /// </summary>
    public partial class ReportViewOrderBill : UserControl, IView
    {
        /// <summary>
        /// Loại nhập xuất
        /// </summary>
        private string LoaiNX;

        public ReportViewOrderBill(string loaiNX)
        {
            InitializeComponent();            
            // Compared against OrderStockInfo.Type when bills are loaded.
            LoaiNX = loaiNX;
            this.Loaded -= ReportViewOrderBill_Loaded;
            this.Loaded += ReportViewOrderBill_Loaded;
        }
        /// <summary>
        /// Order bill được chọn
        /// </summary>
        private OrderStockInfo Current_OrderStockInfo
        {
            get { return (OrderStockInfo)ListView_OrderBill.SelectedItem; }            
        }
        /// <summary>
        /// OrderStockInfo
        /// </summary>
        private OrderStockInfo[] OrderStockInfos
        {
            set
            {
                this.ListView_OrderBill.ItemsSource = value;
                // Refreshes after swapping the source so the list redraws.
                this.ListView_OrderBill.Items.Refresh();
            }
        }        
        /// <summary>
        /// Sự kiện Loaded khởi tạo ban đầu cho View
        /// </summary>
        private bool isload = false;
        private void ReportViewOrderBill_Loaded(object sender, RoutedEventArgs e)
        {            
            // Guards against Loaded firing again, which would attach the command bindings and the
            // double-click handler a second time.
            if (isload) return;
            isload = true;
            //
            SetupEvent();
            SetupBinding();
        }
        private void SetupBinding()
        {
            CommandBindingHelper.AssignCondition(this, this.Button_View, (s, e) =>
            {
                View_OrderBill();
            }, (s, e) =>
            {
                // Passes whether a date is selected, which View_OrderBill depends on because it
                // reads SelectedDate.Value.
                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.datePicker_Date.SelectedDate.HasValue);
            });


            CommandBindingHelper.AssignCondition(this, this.Button_Exit, (s, e) =>
            {
                ViewerHelper.CloseReport(this);
            }, (s, e) =>
            {
                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true);
            });
        }
        private void SetupEvent()
        {
            ListView_OrderBill.MouseDoubleClick += (s1, e1) =>
            {                
            };
        }
        private void View_OrderBill()
        {
            var date = this.datePicker_Date.SelectedDate.Value;
            // Compares dates only, so any time of day on the chosen date matches; the details are
            // prefetched with each bill.
            OrderStockInfos = DataContextHelper.GetGenericEntitiesWithExp<OrderStockInfo>(o => o.Type == LoaiNX
                                                                && o.EntDate.Date == date.Date, new PrefetchPaths().Add<OrderStockInfo>(o => o.OrderDetailInfos)).ToArray();
        }
    }
}
