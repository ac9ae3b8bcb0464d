using System;
using System.Diagnostics;
using System.Windows;
using DBMLHelper;
using WelviNix;
using Utilities.Validation;
using Viewer;
using SuperMartShared.Utilities;
using SuperMartConfig;

namespace SuperMartCategory.View_Others
{
    /// <summary>
    /// Interaction logic for View_BeginAccount.xaml
    /// </summary>
    public partial class View_BeginAccount : VMUserControls.VMUserControl, IViewCategory_1<BeginAccount, BeginAccountInfo>
    {
        /// <summary>
        /// This guards against a repeated Loaded, which would add the validators and build the
        /// category helper again.
        /// </summary>
        bool bIsload = false;
        Validator validator = new Validator();

        public View_BeginAccount()
        {
            InitializeComponent();

            this.Loaded -= View_BeginAccount_Loaded;
            this.Loaded += View_BeginAccount_Loaded;
        }

        public bool IsReadOnly
        {
            // The setter hides or shows the detail grid and the command bar together. No getter is
            // exposed.
            set { Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible; }
        }

        void View_BeginAccount_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            this.ViewLoadAction(() =>
            {
                // Both amounts are required and must parse as decimal before Apply is allowed.
                validator.AddRequiredValidator(TextBox_AccountCode, TextBox_MoneyDebit, TextBox_MoneyCredit);
                validator.AddTypeValidator<decimal>(TextBox_MoneyDebit, TextBox_MoneyCredit);

                // BeginAccountId is passed as the key selector for the records handled here.
                var VM = new ViewCategory_1_2<BeginAccount, BeginAccountInfo>(this, this, ListView_Sumary, Grid_Detail, Command_Category_View, b => b.BeginAccountId);
                VM.UI_FirstControl = TextBox_AccountCode;

                // On a client install the command bar is hidden, leaving the list view-only.
                if (Config.Instance.IsClient)
                    Command_Category_View.Visibility = Visibility.Collapsed;
            });
        }

        #region IViewCategory_1<BeginAccount, BeginAccountInfo> Members

        public bool Condition_Apply(BeginAccountInfo data)
        {
            // Apply is gated only by the field validators. Edit and Delete are always allowed.
            return validator.IsValid;
        }

        public bool Condition_Delete(BeginAccountInfo data)
        {
            return true;
        }

        public bool Condition_Edit(BeginAccountInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(BeginAccount data)
        {
            // Returning null when the user declines tells this case apart from a failed delete,
            // which returns false.
            if (!MessageBoxHelper.QuesionWhenDelete("Số dư tài khoản", data.AccountCode))
                return null;
            return DataContextHelper.DeleteGenericEntity<BeginAccount>(b => b.BeginAccountId == data.BeginAccountId);
        }

        public long? FuntionData_InsertData(BeginAccount data)
        {
            // The Id is read after the insert, so it is the stored key. Null means the insert
            // failed.
            return DataContextHelper.InsertGenericEntity(data) ? (long?)data.BeginAccountId : null;
        }

        public long? FuntionData_UpdateData(BeginAccount data)
        {
            return DataContextHelper.UpdateGenericEntity(data) ? (long?)data.BeginAccountId : null;
        }

        public BeginAccount Funtion_GetData(BeginAccountInfo info)
        {
            // Debug.Assert runs only in debug builds. In release a null info fails on the next
            // line instead.
            Debug.Assert(info != null);

            // The Id is copied to a local so the query expression captures a plain long.
            long nId = info.BeginAccountId;
            return DataContextHelper.GetGenericEntity<BeginAccount>(b => b.BeginAccountId == nId);
        }

        public BeginAccountInfo Funtion_GetDataInfo(BeginAccount data)
        {
            Debug.Assert(data != null);

            long nId = data.BeginAccountId;
            return DataContextHelper.GetGenericEntity<BeginAccountInfo>(b => b.BeginAccountId == nId);
        }

        public BeginAccountInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<BeginAccountInfo>();
        }

        /// <summary>
        /// A new balance belongs to the configured company and the user logged in, dated today.
        /// </summary>
        public BeginAccount Funtion_GetNewData()
        {
            // With an empty code the required validator blocks Apply until a code is entered.
            return new BeginAccount()
            {
                CompanyId = Config.Instance.CongTy,
                UserId = SuperMartShared.SharedData.SharedData.CurrentUser.LoginId,
                EntDate = DateTime.Today,
                AccountCode = String.Empty,
                MoneyDebit = 0,
                MoneyCredit = 0,
            };
        }

        public void ShowResult_DeleteData(BeginAccount data, bool result)
        {
            ViewManager.ShowResult_Delete("Số dư tài khoản", data.AccountCode, result);
        }

        public void ShowResult_InsertData(BeginAccount data, bool result)
        {
            ViewManager.ShowResult_Insert("Số dư tài khoản", data.AccountCode, result);
        }

        public void ShowResult_UpdateData(BeginAccount data, bool result)
        {
            ViewManager.ShowResult_Update("Số dư tài khoản", data.AccountCode, result);
        }

        #endregion
    }
}
