namespace SuperMartManager
{
    using Controls.ComboBoxHelper;
    using WelviNix;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using DBMLHelper;
    using VMUserControls;
    using Viewer;

    /// <summary>
    /// Popup of the order screen: picks one of the month's orders of the screen's type and opens
    /// it there.
    /// </summary>
    public partial class FindOrder : VMUserControl, IView
    {
        private OrderBill orderBill;
        private bool isLoad = false;

        public FindOrder(OrderBill S)
        {
            this.InitializeComponent();
            this.orderBill = S;
            this.Loaded -= FindOrder_Loaded;
            this.Loaded += FindOrder_Loaded;
        }

        private void FindOrder_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, and the handlers below are lambdas added here, so
            // without this flag a second Loaded would attach them again and one Enter or click
            // would run FindBill twice.
            if (this.isLoad) return;
            this.isLoad = true;
            DateTime date = this.orderBill.Current_Date.Date;
            string type = this.orderBill.Current_LoaiNX.Type;
            // A stock id of 0 means no stock is chosen on the order screen, and every stock's
            // orders are offered.
            long stockId = this.orderBill.Current_StockInfo == null ? 0 : this.orderBill.Current_StockInfo.StockId;
            // Orders are limited to the month and year of the order screen's date and to its exact
            // type, and are listed newest first.
            var list = DataContextHelper.GetGenericEntitiesWithExp<OrderStockInfo>(o => o.EntDate.Date.Month == date.Month && o.EntDate.Date.Year == date.Year
                                                                                  && o.Type == type && (o.StockId == stockId || stockId == 0))
                                        .OrderByDescending(o => o.EntDate).ToList();
            new ComboBoxFilterSupport<OrderStockInfo>(this.ComboBox_BillNumber, list, i => i.OrderNumber, null, "OrderNumber", Enum_ComboBoxFilterType.Contains);
            this.ComboBox_BillNumber.KeyDown += (s, e1) => { if (e1.Key == Key.Return) this.FindBill(); };
            this.Button_FindBill.Click += (s, e1) => this.FindBill();
            this.Button_Exit.Click += (s, e1) => ViewManager.ClosePopup(this);
            this.ComboBox_BillNumber.Focus();
        }

        private void FindBill()
        {
            var order = (OrderStockInfo)this.ComboBox_BillNumber.SelectedItem;
            if (order == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn số phiếu!");
                this.ComboBox_BillNumber.Focus();
                return;
            }
            // The order screen loads the order by its number before the popup closes. An empty
            // selection returns earlier, so the popup stays open.
            this.orderBill.FindOrderStock(order.OrderNumber);
            ViewManager.ClosePopup(this);
        }
    }
}
