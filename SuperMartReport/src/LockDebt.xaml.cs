/*
 * Shows the closing debit and credit balances of customers or suppliers for a chosen month, and
 * locks that month's debt for the rows the user checks. The first Loaded event sets the picker to
 * the current month, wires the View button, the two radio buttons and the lock command, then loads
 * once. LoadData runs one of two stored procedures in the background, turns the results into
 * CSupCusDebt rows in listDebt, and binds them to the list on the main thread. Clicking either
 * radio button empties listDebt, which turns off the lock command's condition until View is
 * pressed again. LockDebtCommand makes one lock call when every row is checked, and otherwise
 * makes one call per checked row.
 */
using System;
using System.Linq;
using SuperMartReport.DatasFromDB;
using SuperMartShared.SharedData;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SuperMartReport
{
    public partial class LockDebt : UserControl, Viewer.IView
    {
        /// <summary>
        /// Rows from the last load. Every other member reads them; they stay null until the first
        /// load finishes, and again after switching between customers and suppliers.
        /// </summary>
        CSupCusDebt[] listDebt;
        /// <summary>
        /// A new filtered array is built on every read, so each use sees the current check marks;
        /// it is null whenever listDebt is null.
        /// </summary>
        CSupCusDebt[] listDebtChecked { get { return listDebt == null ? null : this.listDebt.Where(i => i.IsChecked == true).ToArray(); } }

        /// <summary>
        /// Makes the Loaded setup run only once, because Loaded can fire again and the View lambda
        /// cannot be unsubscribed, so each extra run would add another handler and another load per
        /// click.
        /// </summary>
        bool isload = false;
        /// <summary>
        /// Read on the UI thread; the background lambdas use copies taken before they start (flag,
        /// type).
        /// </summary>
        bool isCustomer
        { get { return this.RadioButton_Customer.IsChecked.Value; } }

        public LockDebt()
        {
            InitializeComponent();
            this.Loaded -= LockDebt_Loaded;
            this.Loaded += LockDebt_Loaded;
        }

        private void LockDebt_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;
            this.datePicker_Date.Month = DateTime.Now.Month;
            this.datePicker_Date.Year = DateTime.Now.Year;
            SetupCommandBinding();
            Button_View.Click += (s1, e1) => LoadData();
            RadioButton_Customer.Click -= RadioButton_Customer_Click;
            RadioButton_Customer.Click += RadioButton_Customer_Click;
            RadioButton_Supplier.Click -= RadioButton_Supplier_Click;
            RadioButton_Supplier.Click += RadioButton_Supplier_Click;
            // Initial load for the current month and the default party type.
            LoadData();
        }

        private void RadioButton_Supplier_Click(object sender, RoutedEventArgs e)
        {
            // The loaded rows belong to the other party type, so they are dropped rather than
            // shown under the wrong heading; nothing reloads until View is clicked.
            this.listDebt = null;
            this.ListView_Debt.ItemsSource = null;
            ListView_Debt.Items.Refresh();
        }

        private void RadioButton_Customer_Click(object sender, RoutedEventArgs e)
        {
            this.listDebt = null;
            this.ListView_Debt.ItemsSource = null;
            ListView_Debt.Items.Refresh();
        }

        private void SetupCommandBinding()
        {
            // Binds Button_LockDebt so that executing runs LockDebtCommand, and the can-execute
            // callback passes true only when listDebt holds at least one checked row.
            Utilities.CommandBinding.CommandBindingHelper.AssignCondition(this, Button_LockDebt,
                (sender1, e1) =>
                {
                    this.LockDebtCommand();
                },
                (sender2, e2) =>
                {
                    Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e2, true, listDebtChecked != null && listDebtChecked.Length > 0);
                });
        }

        private void LockDebtCommand()
        {
            // Returns early when nothing is checked.
            if (this.listDebtChecked.Length == 0) return;
            // date2get is the first day of the picked month.
            DateTime date2get = new DateTime(this.datePicker_Date.Year, this.datePicker_Date.Month, 1);
            // date2insert is the first day of the next month, and December rolls over into the
            // next year: month 5 gives month 6 of the same year, and month 12 gives month 1 of
            // year + 1.
            DateTime date2insert = new DateTime(this.datePicker_Date.Month + 1 < 13 ? datePicker_Date.Year : datePicker_Date.Year + 1,
                this.datePicker_Date.Month + 1 < 13 ? datePicker_Date.Month + 1 : 1, 1);
            // Number prefix chosen by party type, passed to BeginDebtNum to generate each document
            // number.
            string StartNum = !isCustomer ? "CNNCC" : "CNKH";

            // Taken on the UI thread: 2 selects the customer procedure sp_LockDebtKH, and 1
            // selects sp_LockDebtNCC.
            int type = !isCustomer ? 1 : 2;
            Shared.ControlLocker.IControlLocker[] controlers = new Shared.ControlLocker.IControlLocker[] { this.ControlLocker_Main };
            ThreadHelper.Runner.RunInBackground(
                () =>
                {
                    // One data context serves every lock call of this run and is disposed when
                    // they finish.
                    using (ReportDataDataContext db = new ReportDataDataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
                        if (listDebt.Length == listDebtChecked.Length)
                        {
                            // Every loaded row is checked, so a single call is made with id 0
                            // instead of one call per row.
                            if (type == 2)
                                db.sp_LockDebtKH(date2get, date2insert, SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.BeginDebtNum(date2insert, StartNum), SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyId, SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyCode, "Khóa sổ tháng " + this.datePicker_Date.Month.ToString(), 0, SuperMartShared.SharedData.SharedData.CurrentUser.LoginId);
                            else db.sp_LockDebtNCC(date2get, date2insert, SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.BeginDebtNum(date2insert, StartNum), SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyId, SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyCode, "Khóa sổ tháng " + this.datePicker_Date.Month.ToString(), 0, SuperMartShared.SharedData.SharedData.CurrentUser.LoginId);
                        }
                        else
                            foreach (var sD in this.listDebtChecked)
                            {
                                // One call per checked row with its SupplierId (customer rows keep
                                // their id in the same field), each with its own BeginDebtNum
                                // number.
                                if (type == 2)
                                    db.sp_LockDebtKH(date2get, date2insert, SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.BeginDebtNum(date2insert, StartNum), SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyId, SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyCode, "Khóa sổ tháng " + this.datePicker_Date.Month.ToString(), sD.SupplierId, SuperMartShared.SharedData.SharedData.CurrentUser.LoginId);
                                else     db.sp_LockDebtNCC(date2get, date2insert, SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.BeginDebtNum(date2insert, StartNum), SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyId, SuperMartShared.SharedData.SharedData.CurrentCompany.CompanyCode, "Khóa sổ tháng " + this.datePicker_Date.Month.ToString(), sD.SupplierId, SuperMartShared.SharedData.SharedData.CurrentUser.LoginId);
                            }
                    // Runs after all lock calls have returned and shows the success message on the
                    // main thread.
                    ThreadHelper.Runner.RunInMainThread(() => { Viewer.MessageBoxHelper.ShowMessageBox("Khóa sổ công nợ thành công!"); });
                },
                controlers);
        }

        private void LoadData()
        {
            // Range runs from the 1st to the month's last day, e.g. month 2 with TotalDayOfMonth
            // 28 gives days 1 to 28.
            DateTime datefrom = new DateTime(this.datePicker_Date.Year, this.datePicker_Date.Month, 1);
            DateTime dateto = new DateTime(this.datePicker_Date.Year, this.datePicker_Date.Month, this.datePicker_Date.TotalDayOfMonth);
            // Copied here so the background work does not read the radio button.
            bool flag = this.isCustomer;

            ThreadHelper.Runner.RunInBackground(() =>
            {
                using (var db = new ReportDataDataContext(DBMLHelper.DataConfigurations.SQLServerAddress))
                {
                    if (flag)
                    {
                        // Replaces listDebt with freshly built rows, so any earlier check marks
                        // are lost.
                        this.listDebt = db.sp_GetCongNoKH(datefrom, dateto, 0).Select(g => this.Convert2Report(g)).ToArray();
                    }
                    else
                    {
                        this.listDebt = db.sp_GetCongNoNCC(datefrom, dateto, 0).Select(g => this.Convert2Report(g)).ToArray();
                    }
                }
                ThreadHelper.Runner.RunInMainThread(
               () =>
               {
                   // Binding happens on the main thread after the query; Refresh is called because
                   // the rows raise no change notifications.
                   this.ListView_Debt.ItemsSource = this.listDebt;
                   ListView_Debt.Items.Refresh();
                   // An empty result still replaces the list, and the user is told there is no
                   // data.
                   if (listDebt == null || listDebt.Length == 0)
                       Viewer.MessageBoxHelper.ShowMessageBox("Không có dữ liệu");
               });
            },
            new Shared.ControlLocker.IControlLocker[] { this.ControlLocker_Main });
        }
        /// <summary>
        /// Copies a supplier result's code, name and closing balances; EndDebit and EndCredit must
        /// have values, because .Value throws on null.
        /// </summary>
        private CSupCusDebt Convert2Report(sp_GetCongNoNCCResult g)
        {
            return new CSupCusDebt()
            {
                SupplierId = g.SupplierId,
                SupplierCode = g.SupplierCode,
                SupplierName = g.SupplierName,
                DebitMoney = g.EndDebit.Value,
                CreditMoney = g.EndCredit.Value
            };
        }
        /// <summary>
        /// Customer results go into the same Supplier* members, so the rest of the control treats
        /// both kinds alike.
        /// </summary>
        private CSupCusDebt Convert2Report(sp_GetCongNoKHResult g)
        {
            return new CSupCusDebt()
            {
                SupplierId = g.SupplierId,
                SupplierCode = g.SupplierCode,
                SupplierName = g.SupplierName,
                DebitMoney = g.EndDebit.Value,
                CreditMoney = g.EndCredit.Value
            };
        }

        /// <summary>
        /// Sets every row's IsChecked to the header box's state, then rebinds and refreshes so the
        /// row check boxes redraw; with nothing loaded it returns before touching rows.
        /// </summary>
        private void CheckBox_CheckAll_Click(object sender, RoutedEventArgs e)
        {
            CheckBox parent = (sender as CheckBox);
            bool val = parent.IsChecked.Value;
            if (listDebt == null) return;
            foreach (CSupCusDebt p in listDebt)
                p.IsChecked = val;
            this.ListView_Debt.ItemsSource = listDebt;
            ListView_Debt.Items.Refresh();
        }
    }

    /// <summary>
    /// One list row for either a customer or a supplier; a plain class with no change notification,
    /// which is why the view is refreshed by hand.
    /// </summary>
    public class CSupCusDebt
    {
        public long SupplierId;
        public string SupplierCode { get; set; }
        public string SupplierName { get; set; }
        public decimal DebitMoney { get; set; }
        public decimal CreditMoney { get; set; }
        /// <summary>
        /// The only member listDebtChecked filters on to choose which rows get locked.
        /// </summary>
        public bool IsChecked { get; set; }
    }

}
