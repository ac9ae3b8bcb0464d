/*
 * A WPF user control lists, adds, edits and removes discounts given on an order's total money.
 * Rows are read from the data context, either all active ones or only those not yet expired. The
 * `ViewCategory` built on load drives the list and edit form by calling back into the
 * `IViewCategory` members below. Inserts and updates are checked against dates, money bounds and
 * existing rows. Deleting a discount that has already started only disables it.
 */
#region

using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Assergs.Windows.Controls;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.Validation;
using Viewer;
using VMUserControls;
using Xceed.Wpf.DataGrid;
using XceedGrid;

#endregion

namespace SuperMartDiscount
{
    public partial class
        DiscountOnBuildByTotalMoney_Category :
            VMUserControl,
            IViewCategory<DisCountOnBuildByTotalMoney, DisCountOnBuildByTotalMoneyInfo>
    {
        /// <summary>
        /// Required-field rules are added in SetupValidator; Condition_Apply reads IsValid to allow
        /// saving.
        /// </summary>
        private readonly Validator validator = new Validator();
        /// <summary>
        /// Stops the Loaded handler's setup from running again when Loaded fires more than once.
        /// </summary>
        private bool bIsload;
        /// <summary>
        /// Written on the UI thread from the checkbox and read by the query filter in
        /// Funtion_GetDataInfos.
        /// </summary>
        private bool justGetEnable;

        public DiscountOnBuildByTotalMoney_Category()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription.
            Loaded -= DiscountOnBuildByTotalMoney_Category_Loaded;
            Loaded += DiscountOnBuildByTotalMoney_Category_Loaded;
        }

        /// <summary>
        /// This property can only be set: true hides both the edit grid and the command bar, and
        /// false shows them.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                Grid_DiscountOnItem.Visibility =
                    Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        private void DiscountOnBuildByTotalMoney_Category_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;
            bIsload = true;
            // The checkbox gets its click handler here rather than in the constructor, so it is
            // wired only once, alongside the other setup.
            CheckBox_IsDisplayItem.Click -= CheckBox_IsDisplayItem_Click;
            CheckBox_IsDisplayItem.Click += CheckBox_IsDisplayItem_Click;
            ViewerHelper.ViewLoadAction(
                this,
                () =>
                {
                    SetupValidator();
                    // The key selector tells the category view which property identifies each
                    // record.
                    var c = new ViewCategory<DisCountOnBuildByTotalMoney, DisCountOnBuildByTotalMoneyInfo>(this,
                        this,
                        ListView_Sumary,
                        Grid_DiscountOnItem,
                        Command_Category_View,
                        b => b.DisCountOnBuildByTotalMoneyId);
                    c.UI_FirstControl = TextBox_MoneyFrom;
                    // On a client configuration the command bar stays hidden, whatever IsReadOnly
                    // was set to.
                    if (Config.Instance.IsClient)
                        Command_Category_View.Visibility = Visibility.Collapsed;
                });
        }

        private void CheckBox_IsDisplayItem_Click(object sender, RoutedEventArgs e)
        {
            // Rows are fetched off the UI thread while UILocker_Master locks the view, then bound
            // on the main thread, which owns ListView_Sumary.
            Runner.RunInBackground(() =>
            {
                var listdata = Funtion_GetDataInfos();
                Runner.RunInMainThread(() =>
                {
                    var viewSource = new DataGridCollectionViewSource {Source = listdata};
                    ListView_Sumary.SetBinding(ItemsControl.ItemsSourceProperty, new Binding {Source = viewSource});
                    ListView_Sumary.Items.Refresh();
                });
            }, UILocker_Master);
        }

        private void SetupValidator()
        {
            validator.AddRequiredValidator(TextBox_MoneyFrom, TextBox_MoneyTo, TextBox_PercentDiscount);
        }

        #region IViewCategory<DisCountOnBuildByTotalMoney,DisCountOnBuildByTotalMoneyInfo> Members

        public bool Condition_Apply(DisCountOnBuildByTotalMoneyInfo data)
        {
            return validator.IsValid;
        }

        public bool Condition_Delete(DisCountOnBuildByTotalMoneyInfo data)
        {
            return true;
        }

        public bool Condition_Edit(DisCountOnBuildByTotalMoneyInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(DisCountOnBuildByTotalMoney data)
        {
            // Returns null when the user declines the prompt, so nothing is changed.
            if (!MessageBoxHelper.QuesionWhenDelete("Chiết khấu ", data.Description))
                return null;
            // A discount whose start date is today or earlier is kept and flagged Disable, so the
            // list filter hides it. For example, a start of yesterday gives an update, while a
            // start of tomorrow gives a real delete.
            if (data.ActiveDateFrom <= DateTime.Now.Date)
            {
                data.Disable = true;
                return
                    DataContextHelper.UpdateGenericEntity(data, true,
                        b => b.DisCountOnBuildByTotalMoneyId == data.DisCountOnBuildByTotalMoneyId);
            }
            return
                DataContextHelper.DeleteGenericEntity<DisCountOnBuildByTotalMoney>(
                    b => b.DisCountOnBuildByTotalMoneyId == data.DisCountOnBuildByTotalMoneyId);
        }

        public long? FuntionData_InsertData(DisCountOnBuildByTotalMoney data)
        {
            // Checks run in order and stop at the first failure, which shows a message and returns
            // null. The order is: percent above zero, start not after end, start not before today,
            // MoneyFrom not above MoneyTo, then no duplicate.
            if (data.PercentDiscount <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Phần trăm chiết khấu phải lớn hơn 0!", "ObteDex thông báo");
                TextBox_PercentDiscount.Focus();
                return null;
            }
            // A null end date means there is no upper bound, and the range check is skipped.
            if (data.ActiveDateFrom > data.ActiveDateTo && data.ActiveDateTo != null)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải nhỏ hơn hoặc bằng ngày kết thúc", "ObteDex thông báo");
                return null;
            }
            // Only the date part of now is compared, so a start earlier today, such as the default
            // from Funtion_GetNewData, still passes.
            if (data.ActiveDateFrom < DateTime.Now.Date)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải lớn hơn hoặc bằng ngày hiện tại", "ObteDex thông báo");
                return null;
            }
            if (data.MoneyFrom > data.MoneyTo)
            {
                MessageBoxHelper.ShowMessageBox("Tiền hóa đơn nhập không hợp lệ!", "ObteDex thông báo");
                return null;
            }
            // A row counts as a duplicate only if it has the same money bounds, the same start day
            // and the same non-null end date. A new discount with no end date therefore never
            // matches. Disabled rows are not excluded from this query.
            if (
                DataContextHelper.ExecExpression<WelviNixDataContext, bool>(
                    dc =>
                        dc.DisCountOnBuildByTotalMoneyInfos.Any(
                            b =>
                                b.MoneyFrom == data.MoneyFrom && b.MoneyTo == data.MoneyTo &&
                                b.ActiveDateFrom.Date == data.ActiveDateFrom.Date &&
                                b.ActiveDateTo != null && b.ActiveDateTo == data.ActiveDateTo)))
            {
                MessageBoxHelper.ShowMessageBox("Chiết khấu này đã tồn tại", "ObteDex thông báo");
                return null;
            }

            // The generated id is read after the insert and returned as long?. A failed insert
            // returns null.
            return
                DataContextHelper.InsertGenericEntity(data)
                    ? new int?((int) data.DisCountOnBuildByTotalMoneyId)
                    : null;
        }

        public long? FuntionData_UpdateData(DisCountOnBuildByTotalMoney data)
        {
            var nId = data.DisCountOnBuildByTotalMoneyId;
            // The stored copy is read so that a discount which has already started cannot be
            // edited, even if its start date is moved to the future in the form.
            var stored = DataContextHelper.GetGenericEntity<DisCountOnBuildByTotalMoney>(
                b => b.DisCountOnBuildByTotalMoneyId == nId);
            // This compares the full time, not just the date. For example, a record stored with a
            // start of today 08:00 is locked from 08:00 onward.
            if (data.ActiveDateFrom <= DateTime.Now || (stored != null && stored.ActiveDateFrom <= DateTime.Now))
            {
                MessageBoxHelper.ShowMessageBox("Chiết khấu này có thể đã được sử dụng.\nBạn không thể sửa!",
                    "ObteDex thông báo");
                return null;
            }
            if (data.ActiveDateFrom > data.ActiveDateTo && data.ActiveDateTo != null)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải nhỏ hơn hoặc bằng ngày kết thúc", "ObteDex thông báo");
                return null;
            }
            if (data.MoneyFrom > data.MoneyTo)
            {
                MessageBoxHelper.ShowMessageBox("Tiền hóa đơn nhập không hợp lệ!", "ObteDex thông báo");
                return null;
            }

            // Unlike insert, no duplicate check is made before updating.
            return
                DataContextHelper.UpdateGenericEntity(data)
                    ? new int?((int) data.DisCountOnBuildByTotalMoneyId)
                    : null;
        }

        public DisCountOnBuildByTotalMoney Funtion_GetData(DisCountOnBuildByTotalMoneyInfo info)
        {
            // The assert only runs in debug builds; a null info would fail on the next line in
            // release.
            Debug.Assert(info != null);
            // The id is copied to a local so the query expression captures only that value.
            var nId = info.DisCountOnBuildByTotalMoneyId;
            return
                DataContextHelper.GetGenericEntity<DisCountOnBuildByTotalMoney>(
                    b => b.DisCountOnBuildByTotalMoneyId == nId);
        }

        public DisCountOnBuildByTotalMoneyInfo Funtion_GetDataInfo(DisCountOnBuildByTotalMoney data)
        {
            Debug.Assert(data != null);
            var nId = data.DisCountOnBuildByTotalMoneyId;
            return
                DataContextHelper.GetGenericEntity<DisCountOnBuildByTotalMoneyInfo>(
                    b => b.DisCountOnBuildByTotalMoneyId == nId);
        }

        public DisCountOnBuildByTotalMoneyInfo[] Funtion_GetDataInfos()
        {
            // The checkbox is read through a UI-thread call because this method is also called
            // from the background task in CheckBox_IsDisplayItem_Click.
            Runner.UIThreadCall(() => justGetEnable = CheckBox_IsDisplayItem.IsChecked == true);
            // Disabled rows are always excluded. When the box is unchecked, every other row is
            // returned. When it is checked, only rows ending today or later, or with no end date,
            // are returned: a row that ended yesterday is dropped.
            return
                DataContextHelper.GetGenericEntitiesWithExp<DisCountOnBuildByTotalMoneyInfo>(
                    d => (!justGetEnable || d.ActiveDateTo >= DateTime.Today || d.ActiveDateTo == null) && d.Disable == false);
        }

        public DisCountOnBuildByTotalMoney Funtion_GetNewData()
        {
            // The defaults leave PercentDiscount at 0, so an insert is refused until the user
            // enters a positive percent.
            return new DisCountOnBuildByTotalMoney
            {
                MoneyFrom = 0,
                MoneyTo = 0,
                ActiveDateFrom = DateTime.Now,
                PercentDiscount = 0,
                IsActive = true
            };
        }

        public void ShowResult_DeleteData(DisCountOnBuildByTotalMoney data, bool result)
        {
            // A null record reports an empty description instead of throwing.
            ViewManager.ShowResult_Delete("Chiết khấu",
                data == null ? string.Empty : data.Description,
                result);
        }

        public void ShowResult_InsertData(DisCountOnBuildByTotalMoney data, bool result)
        {
            ViewManager.ShowResult_Insert("Chiết khấu",
                data == null ? string.Empty : data.Description,
                result);
        }

        public void ShowResult_UpdateData(DisCountOnBuildByTotalMoney data, bool result)
        {
            ViewManager.ShowResult_Update("Chiết khấu",
                data == null ? string.Empty : data.Description,
                result);
        }

        #endregion
    }
}
