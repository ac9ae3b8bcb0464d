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
    /// Popup of the stock transfer screen: picks one of the month's transfer slips leaving the
    /// screen's source stock and opens it there.
    /// </summary>
    public partial class FindChangeStock_Xceed : VMUserControl, IView
    {
        /// <summary>
        /// This is the transfer screen the popup reads its date and stock from and hands the chosen
        /// slip to.
        /// </summary>
        private StockChange_Xceed stockChange;
        private bool isLoad = false;

        public FindChangeStock_Xceed(StockChange_Xceed S)
        {
            this.InitializeComponent();
            this.stockChange = S;
            this.Loaded -= FindChangeStock_Xceed_Loaded;
            this.Loaded += FindChangeStock_Xceed_Loaded;
        }

        private void FindChangeStock_Xceed_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isLoad) return;
            this.isLoad = true;
            // The date and stock are read once at load, so later changes on the transfer screen do
            // not refresh this list.
            DateTime date = this.stockChange.CurrentDate.Date;
            // A stock id of 0 means no source stock is chosen, and slips of every stock are
            // offered.
            long stockId = this.stockChange.Current_StockSourcce == null ? 0 : this.stockChange.Current_StockSourcce.StockId;
            // Both month and year must match. The list is newest first.
            var list = DataContextHelper.GetGenericEntitiesWithExp<ChangeStockInfo>(c => c.EntDate.Date.Month == date.Month && c.EntDate.Date.Year == date.Year
                                                                                   && (c.StockSource == stockId || stockId == 0))
                                        .OrderByDescending(c => c.EntDate).ToList();
            // The helper is not kept. Creating it wires the combo box to the list and filters it
            // on EntNumber.
            new ComboBoxFilterSupport<ChangeStockInfo>(this.ComboBox_BillNumber, list, i => i.EntNumber, null, "EntNumber", Enum_ComboBoxFilterType.Contains);
            // Return does the same as the find button.
            this.ComboBox_BillNumber.KeyDown += (s, e1) => { if (e1.Key == Key.Return) this.FindBill(); };
            this.Button_FindBill.Click += (s, e1) => this.FindBill();
            this.Button_Exit.Click += (s, e1) => ViewManager.ClosePopup(this);
            this.ComboBox_BillNumber.Focus();
        }

        private void FindBill()
        {
            var changeStock = (ChangeStockInfo)this.ComboBox_BillNumber.SelectedItem;
            if (changeStock == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn số phiếu!");
                this.ComboBox_BillNumber.Focus();
                return;
            }
            // The slip's EntNumber is handed to the transfer screen before the popup closes.
            this.stockChange.FindIOStock(changeStock.EntNumber);
            ViewManager.ClosePopup(this);
        }
    }
}
