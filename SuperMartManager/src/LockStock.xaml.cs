/*
 * Closes the stock books for a chosen month for each stock the user ticks. On the first Loaded
 * event it sets the month picker to the current month, binds the lock button and lists the cached
 * stocks. The lock button is shown only while at least one stock is checked. Locking runs through
 * Runner.RunInBackground. For each checked stock it deletes that stock's Inventory rows of the
 * following month, then calls sp_LockStock with the chosen month's range and the following month's
 * first day. Messages go back through Runner.RunInMainThread.
 */
namespace SuperMartManager
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Utilities.CommandBinding;
    using Controls.DateTimeControls;
    using DBMLHelper;
    using DBMLHelper.Linq2SQL;
    using Shared.ControlLocker;
    using WelviNix;
    using WelviNix.Data;
    using SuperMartShared;
    using SuperMartShared.CreateNewNumber;
    using SuperMartShared.DatatCache;
    using SuperMartShared.SharedData;
    using ThreadHelper;
    using Viewer;

    public partial class LockStock : UserControl, IView
    {
        /// <summary>
        /// The cached stocks shown in the list view; each item's IsChecked marks it for locking.
        /// </summary>
        private StockInfo[] listStock;
        private bool isload = false;

        public LockStock()
        {
            this.InitializeComponent();
            this.Loaded -= new RoutedEventHandler(this.LockStock_Loaded);
            this.Loaded += new RoutedEventHandler(this.LockStock_Loaded);
        }

        /// <summary>
        /// Sets or clears IsChecked on every listed stock to match the check-all box.
        /// </summary>
        private void CheckBox_CheckAll_Click(object sender, RoutedEventArgs e)
        {
            bool isChecked = ((CheckBox) sender).IsChecked.Value;
            foreach (StockInfo stock in this.listStock)
            {
                stock.IsChecked = isChecked;
            }
        }

        private void LockStockCommand()
        {
            int year = this.datePicker_Date.Year;
            int month = this.datePicker_Date.Month;
            DateTime date = new DateTime(year, month, 1);
            DateTime? dateFrom = new DateTime?(new DateTime(this.datePicker_Date.Year, this.datePicker_Date.Month, 1));
            // The last second of the chosen month: the last day plus one day is midnight on the
            // first of the next month, and minus one second gives 23:59:59 on the last day, for
            // example day 30 of a 30-day month.
            DateTime? dateTo = new DateTime?(new DateTime(this.datePicker_Date.Year, this.datePicker_Date.Month, DateTime.DaysInMonth(this.datePicker_Date.Year, this.datePicker_Date.Month)).AddDays(1.0).AddSeconds(-1.0));
            // Company and user are read here, in the command handler, and captured for the
            // background delegate.
            long companyId = SharedData.CurrentCompany.CompanyId;
            long userId = SharedData.CurrentUser.LoginId;
            Runner.RunInBackground(delegate {
                // Advances the captured month and year to the following month, so 12 becomes 1 and
                // the year goes up by one. The delete predicate and the date below use these
                // advanced values.
                if (month < 12.0)
                {
                    month++;
                }
                else
                {
                    month = 1;
                    year++;
                }
                date = new DateTime(year, month, 1);
                foreach (StockInfo info in this.listStockChecked)
                {
                    long stockId = info.StockId;
                    // The new inventory number is built from the stock and the first day of the
                    // following month.
                    string billNum = CreateNewNumberHelper.Intance.InventoryNum(info, date);
                    Expression<Func<Inventory, bool>> predicate = i => ((i.StockId == stockId) && (i.EntDate.Month == month)) && (i.EntDate.Year == year);
                    // If the delete fails, the stored procedure is skipped for this stock and the
                    // loop goes on to the next one.
                    if (!DataContextHelper.DeleteGenericEntities<Inventory>(predicate))
                    {
                        Runner.RunInMainThread(() => MessageBoxHelper.ShowMessageBox_DeleteFail(" sổ kho "));
                    }
                    else
                    {
                        using (SuperMartProcDataContext context = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                        {
                            // Zero removes the command time-out, so a long-running lock procedure
                            // is not cut off.
                            context.CommandTimeout = 0;
                            context.sp_LockStock(dateFrom, dateTo, billNum, new long?(stockId), new DateTime?(date), new long?(companyId), new long?(userId));
                        }
                    }
                }
                Runner.RunInMainThread(() => MessageBoxHelper.ShowMessageBox("Khóa sổ kho thành công!"));
            }, new IControlLocker[] { this.ControlLocker_Main });
        }

        private void LoadData()
        {
            this.listStock = DatatCaches.Shared_StockInfos;
            this.ListView_Stock.ItemsSource = this.listStock;
        }

        private void LockStock_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this.isload)
            {
                this.isload = true;
                this.datePicker_Date.Month = DateTime.Now.Month;
                this.datePicker_Date.Year = DateTime.Now.Year;
                this.SetupCommandBinding();
                this.LoadData();
            }
        }

        private void SetupCommandBinding()
        {
            CommandBindingHelper.AssignCondition(this, this.Button_LockStock, delegate (object sender1, ExecutedRoutedEventArgs e1) {
                this.LockStockCommand();
            }, delegate (object sender2, CanExecuteRoutedEventArgs e2) {
                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e2, true, (this.listStockChecked != null) && (this.listStockChecked.Length > 0));
            });
        }

        /// <summary>
        /// Recomputed from the checkboxes on every read; it is null only before the stock list is
        /// loaded.
        /// </summary>
        StockInfo[] listStockChecked =>
            (this.listStock == null) ? null :
            (from i in this.listStock
             where ((i != null) && i.IsChecked)
             select i).ToArray<StockInfo>();
    }
}
