namespace SuperMartManager
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using Utilities.CommandBinding;
    using DBMLHelper;
    using WelviNix;
    using VMUserControls;
    using Viewer;

    /// <summary>
    /// Popup of the stock transfer screen: lists the open transfer requests of a day from the
    /// other stocks, and hands the chosen request with its lines to Action_LoadOrder.
    /// </summary>
    public partial class ViewRequireBill : VMUserControl, IView
    {
        private long stockSourceId;
        /// <summary>
        /// Set by the owner before Move is used.
        /// </summary>
        public Action<RequireChangeStockInfo, RequireChangeDetailInfo[]> Action_LoadOrder;
        private bool isload = false;

        public ViewRequireBill(long StockSourceId)
        {
            this.InitializeComponent();
            this.stockSourceId = StockSourceId;
            this.Loaded -= ViewRequireBill_Loaded;
            this.Loaded += ViewRequireBill_Loaded;
        }

        private void ViewRequireBill_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isload) return;
            this.isload = true;
            this.datePicker_Date.SelectedDate = DateTime.Now.Date;
            CommandBindingHelper.AssignCondition(this, this.Button_View, (s1, e1) => this.View_RequireBill(),
                (s1, e1) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e1, true, this.datePicker_Date.SelectedDate.HasValue));
            CommandBindingHelper.AssignCondition(this, this.Button_Move, (s1, e1) => this.Move_RequireBill(),
                (s1, e1) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e1, true, this.Current_RequireStock != null && this.RequireDetails.Length > 0));
            CommandBindingHelper.AssignCondition(this, this.Button_Exit, (s1, e1) => ViewManager.ClosePopup(this),
                (s1, e1) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e1, true, true));
            this.ListView_RequireBill.SelectionChanged += (s1, e1) => this.ListView_RequireDetail.ItemsSource = this.Current_RequireStock == null ? new RequireChangeDetailInfo[0]
                : DataContextHelper.GetGenericEntitiesWithExp<RequireChangeDetailInfo>(d => d.RequireChangeStockId == this.Current_RequireStock.RequireChangeStockId).ToArray();
            this.ListView_RequireBill.MouseDoubleClick += (s1, e1) => this.Move_RequireBill();
            this.View_RequireBill();
        }

        private RequireChangeStockInfo Current_RequireStock => (RequireChangeStockInfo)this.ListView_RequireBill.SelectedItem;

        private RequireChangeDetailInfo[] RequireDetails => (this.ListView_RequireDetail.ItemsSource as RequireChangeDetailInfo[]) ?? new RequireChangeDetailInfo[0];

        private void View_RequireBill()
        {
            DateTime date = this.datePicker_Date.SelectedDate.Value.Date;
            long stockId = this.stockSourceId;
            // Only requests not yet answered (Status false) are offered, and a stock's own requests
            // are left out, since goods are not moved from a stock to itself.
            this.ListView_RequireBill.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<RequireChangeStockInfo>(r => r.EntDate.Date == date && r.Status == false && r.StockId != stockId).ToArray();
            this.ListView_RequireBill.Items.Refresh();
        }

        private void Move_RequireBill()
        {
            if (this.Current_RequireStock == null || this.RequireDetails.Length == 0) return;
            this.Action_LoadOrder(this.Current_RequireStock, this.RequireDetails);
            ViewManager.ClosePopup(this);
        }
    }
}
