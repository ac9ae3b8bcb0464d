/*
 * Lets the user pick a stock-change request number in a popup and hands it back to the owning
 * RequireChangeStockView. On its first Loaded event it queries the owner's open requests for the
 * current month and stock. It fills a filterable combo box with them and wires the keys and
 * buttons. Enter or the find button then passes the chosen RequireNum to the owner's
 * Find_RequireChangeStock and closes the popup.
 */
namespace SuperMartManager
{
    using Controls.ComboBoxHelper;
    using WelviNix;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DBMLHelper;
    using VMUserControls;
    using Viewer;


    public partial class FindRequireChangeStock : VMUserControl, IView
    {
        /// <summary>
        /// The owning view supplies the date and stock used to filter requests, and it receives the
        /// chosen number.
        /// </summary>
        private RequireChangeStockView RCS;
        /// <summary>
        /// Set on the first Loaded event so the query and wiring run only once, since WPF raises
        /// Loaded again whenever the control re-enters the visual tree.
        /// </summary>
        private bool isLoad = false;

        public FindRequireChangeStock(RequireChangeStockView S)
        {
            this.InitializeComponent();
            this.RCS = S;
            base.Loaded -= new RoutedEventHandler(this.FindRequireChangeStock_Loaded);
            base.Loaded += new RoutedEventHandler(this.FindRequireChangeStock_Loaded);
        }

        private void ComboBox_BillNumber_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Enter key tries to find, so typing or browsing with other keys leaves the
            // popup open.
            if (e.Key == Key.Enter)
            {
                this.FindBill();
            }
        }

        private void FindBill()
        {
            // The selection is null when the typed text matches no item, so the user is told and
            // focus returns to the combo box instead of closing.
            if (this.Current_RequireChangeStock == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn số phiếu!");
                this.ComboBox_BillNumber.Focus();
            }
            else
            {
                this.RCS.Find_RequireChangeStock(this.Current_RequireChangeStock.RequireNum);
                ViewManager.ClosePopup(this);
            }
        }

        private void FindRequireChangeStock_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this.isLoad)
            {
                this.isLoad = true;
                List<RequireChangeStockInfo> list = new List<RequireChangeStockInfo>();
                DateTime date = this.RCS.Current_Date.Date;
                // Zero stands for no stock chosen: the (StockId == 0) clause is then true for
                // every row, so requests of all stocks in the month are listed.
                long StockId = (this.RCS.Current_Stock == null) ? ((long) 0) : this.RCS.Current_Stock.StockId;
                // Keeps requests whose Status is false and whose EntDate is in the same month and
                // year as the owner's date; the day is ignored, so any day of a month gives the
                // same list.
                list = (from rd in DataContextHelper.GetGenericEntitiesWithExp<RequireChangeStockInfo>(rd => ((rd.EntDate.Date.Month == date.Month) && (rd.EntDate.Date.Year == date.Year)) && (((rd.StockId == StockId) || (StockId == 0)) && (rd.Status == false)))
                        select rd).ToList<RequireChangeStockInfo>();
                new ComboBoxFilterSupport<RequireChangeStockInfo>(this.ComboBox_BillNumber, list, i => i.RequireNum, null, "RequireNum", Enum_ComboBoxFilterType.Contains);
                this.SetupEvent();
                this.ComboBox_BillNumber.Focus();
            }
        }

        private void SetupEvent()
        {
            this.ComboBox_BillNumber.KeyUp -= new KeyEventHandler(this.ComboBox_BillNumber_KeyUp);
            this.ComboBox_BillNumber.KeyUp += new KeyEventHandler(this.ComboBox_BillNumber_KeyUp);
            this.Button_Exit.Click -= (s, e) => ViewManager.ClosePopup(this);
            this.Button_Exit.Click += (s, e) => ViewManager.ClosePopup(this);
            this.Button_FindBill.Click += (s, e) => this.FindBill();
        }

        RequireChangeStockInfo Current_RequireChangeStock =>
            ((RequireChangeStockInfo)this.ComboBox_BillNumber.SelectedItem);
    }
}
