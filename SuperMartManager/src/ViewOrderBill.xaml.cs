/*
 * Lets the user pick an open order on a date and move it into the StockInput screen that opened
 * this popup. The View button is enabled once a date is chosen. It loads orders of the input's
 * current type for that day, together with their details. Move, or a double-click on an order,
 * passes the selected order and the rows of the detail list to Action_LoadOrder and closes the
 * popup. Move is shown only while the selected order has at least one detail.
 */
namespace SuperMartManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Utilities.CommandBinding;
    using DBMLHelper;
    using DBMLHelper.Linq2SQL;
    using WelviNix;
    using VMUserControls;
    using Viewer;

    public partial class ViewOrderBill : VMUserControl, IView
    {
        private StockInput stockinput;
        /// <summary>
        /// The caller must assign this before Move runs; it receives the order and the detail rows
        /// as shown in the detail list.
        /// </summary>
        public Action<OrderStockInfo, OrderDetailInfo[]> Action_LoadOrder;
        /// <summary>
        /// Guards setup so Loaded events after the first do not bind the commands and events again.
        /// </summary>
        private bool isload = false;

        public ViewOrderBill(StockInput _StockInput)
        {
            this.InitializeComponent();
            this.stockinput = _StockInput;
            this.Loaded -= new RoutedEventHandler(this.ViewOrderBill_Loaded);
            this.Loaded += new RoutedEventHandler(this.ViewOrderBill_Loaded);
        }

        private void ViewOrderBill_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this.isload)
            {
                this.isload = true;
                this.SetupEvent();
                this.SetupBinding();
            }
        }

        private void Move_OrderBill()
        {
            // This repeats the Move button's CanExecute condition, because a double-click reaches
            // here without that check.
            if (((this.Current_OrderStockInfo != null) && (this.Current_OrderStockInfo.OrderDetailInfos != null)) && (this.Current_OrderStockInfo.OrderDetailInfos.Count > 0))
            {
                IEnumerable<OrderDetailInfo> orderDetails = (IEnumerable<OrderDetailInfo>) this.ListView_OrderDetail.ItemsSource;
                // An unset detail list gives the callback an empty array rather than null.
                OrderDetailInfo[] details = (orderDetails != null) ? orderDetails.ToArray<OrderDetailInfo>() : new OrderDetailInfo[0];
                this.Action_LoadOrder(this.Current_OrderStockInfo, details);
                ViewManager.ClosePopup(this);
            }
        }

        private void SetupBinding()
        {
            CommandBindingHelper.AssignCondition(this, this.Button_View, delegate (object s1, ExecutedRoutedEventArgs e1) {
                this.View_OrderBill();
            }, delegate (object s1, CanExecuteRoutedEventArgs e1) {
                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e1, true, this.datePicker_Date.SelectedDate.HasValue);
            });
            CommandBindingHelper.AssignCondition(this, this.Button_Move, delegate (object s1, ExecutedRoutedEventArgs e1) {
                this.Move_OrderBill();
            }, delegate (object s1, CanExecuteRoutedEventArgs e1) {
                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e1, true, (this.Current_OrderStockInfo != null) && ((this.Current_OrderStockInfo.OrderDetailInfos != null) && (this.Current_OrderStockInfo.OrderDetailInfos.Count > 0)));
            });
            CommandBindingHelper.AssignCondition(this, this.Button_Exit, delegate (object s1, ExecutedRoutedEventArgs e1) {
                ViewManager.ClosePopup(this);
            }, delegate (object s1, CanExecuteRoutedEventArgs e1) {
                // The exit button is always shown.
                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e1, true, true);
            });
        }

        private void SetupDisplay()
        {
            // "N" and "X" each set their own heading; any other type leaves the heading text as it
            // is.
            if (this.stockinput.Current_LoaiNX == "N")
            {
                this.TextBlock_OIStock.Text = "Lập phiếu nhập";
            }
            else if (this.stockinput.Current_LoaiNX == "X")
            {
                this.TextBlock_OIStock.Text = "Lập phiếu xuất";
            }
        }

        private void SetupEvent()
        {
            this.ListView_OrderBill.MouseDoubleClick -= (s1, e1) => this.Move_OrderBill();
            this.ListView_OrderBill.MouseDoubleClick += (s1, e1) => this.Move_OrderBill();
        }

        private void View_OrderBill()
        {
            string loaiNX = this.stockinput.Current_LoaiNX;
            // The date comes from this popup's date picker, which also enables the View button.
            DateTime date = this.datePicker_Date.SelectedDate.Value;
            // Keeps orders whose Type equals the input's current type, whose EntDate falls on the
            // chosen day at any time of day, and whose StatusOrder is false. The prefetch path
            // loads each order's OrderDetailInfos along with it, so Move's detail count can be
            // checked.
            this.OrderStockInfos = DataContextHelper.GetGenericEntitiesWithExp<OrderStockInfo>(o => ((o.Type == loaiNX) && (o.EntDate.Date == date.Date)) && (o.StatusOrder == false), new PrefetchPaths().Add<OrderStockInfo>(o => o.OrderDetailInfos)).ToArray<OrderStockInfo>();
        }

        private OrderStockInfo Current_OrderStockInfo
        {
            get => 
                ((OrderStockInfo) this.ListView_OrderBill.SelectedItem);
        }

        /// <summary>
        /// This is write-only: assigning it replaces the order list's items and refreshes the list.
        /// </summary>
        private OrderStockInfo[] OrderStockInfos
        {
            set
            {
                this.ListView_OrderBill.ItemsSource = value;
                this.ListView_OrderBill.Items.Refresh();
            }
        }
    }
}
