using System;
using System.Windows;
using Controls.DatePickerHelper;
using DBMLHelper;
using SuperMartShared.SharedData;
using Viewer;
using VMUserControls;
using WelviNix;

namespace SuperMartManager
{
    /// <summary>
    /// Popup for the opening cash fund: the opening balance of the cash account (1111) on a date,
    /// the account the receipt and payment vouchers move.
    /// </summary>
    public partial class AccountBegin : VMUserControl, IView
    {
        /// <summary>
        /// The cash account of the receipt and payment vouchers.
        /// </summary>
        const string AccountCash = "1111";

        bool isload = false;

        public AccountBegin()
        {
            InitializeComponent();
            // Removing before adding keeps the handler attached only once.
            this.Loaded -= AccountBegin_Loaded;
            this.Loaded += AccountBegin_Loaded;
        }

        BeginAccount Current_BeginAccount
        {
            get { return (BeginAccount)this.Grid_BeginAccount.DataContext; }
            set
            {
                // Clearing first forces the bindings to refresh even when the same instance is
                // assigned again.
                this.Grid_BeginAccount.DataContext = null;
                this.Grid_BeginAccount.DataContext = value;
            }
        }

        void AccountBegin_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            // The fund opens the month by default.
            this.datePicker_Date.SelectedDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            LoadBeginAccount();
            // Subscribed after the first load, so setting the default date above does not load the
            // fund twice.
            this.datePicker_Date.SelectedDateChanged((s, e1) => LoadBeginAccount());
            this.Button_Save.Click += (s, e1) => SaveBeginAccount();
            this.Button_Exit.Click += (s, e1) => ViewManager.ClosePopup(this);
            this.TextBox_Money.Focus();
        }

        /// <summary>
        /// Shows the fund saved for the date, or a new one of 0.
        /// </summary>
        void LoadBeginAccount()
        {
            if (!this.datePicker_Date.SelectedDate.HasValue) return;
            // The time part is dropped because the lookup matches the stored date exactly.
            DateTime date = this.datePicker_Date.SelectedDate.Value.Date;
            BeginAccount account = DataContextHelper.GetGenericEntity<BeginAccount>(b => b.AccountCode == AccountCash && b.EntDate == date);
            // A new fund needs SharedData.CurrentCompany set, since it takes the company id from
            // it.
            Current_BeginAccount = account ?? new BeginAccount()
            {
                AccountCode = AccountCash,
                EntDate = date,
                CompanyId = SharedData.CurrentCompany.CompanyId,
                MoneyDebit = 0,
                MoneyCredit = 0,
            };
        }

        void SaveBeginAccount()
        {
            var account = Current_BeginAccount;
            if (account == null) return;
            // The current user is stamped on every save, whether insert or update.
            account.UserId = SharedData.CurrentUser.LoginId;
            // An id of 0 marks a fund that has not been stored yet.
            if (account.BeginAccountId == 0)
            {
                if (!DataContextHelper.InsertGenericEntity<BeginAccount>(account))
                {
                    MessageBoxHelper.ShowMessageBox_InsertFail(this, "Quỹ tiền mặt đầu kỳ");
                    return;
                }
            }
            else if (!DataContextHelper.UpdateGenericEntity<BeginAccount>(account, true, b => b.BeginAccountId == account.BeginAccountId))
            {
                MessageBoxHelper.ShowMessageBox_UpdateFail(this, "Quỹ tiền mặt đầu kỳ");
                return;
            }
            MessageBoxHelper.ShowMessageBox("Cập nhật thành công");
        }
    }
}
