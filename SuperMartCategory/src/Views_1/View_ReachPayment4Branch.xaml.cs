/*
 * A screen for monthly revenue targets per branch, built on the generic list/detail view that
 * calls back into this class's Condition_, FuntionData_, Funtion_ and ShowResult_ members. On
 * first load it sets up the validator, hands the summary list, detail grid and command bar to
 * ViewCategory_1_2, and fills the branch combo box from the shared branch cache. Each insert or
 * update saves the month from the date picker as day 1 of that month, and an insert is refused if
 * the branch already has a target for that month. Two button handlers add or delete branches and
 * then reload the combo box.
 */
using Assergs.Windows.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelviNix;
using SuperMartShared;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using Utilities;
using System.Diagnostics;


using System.Windows.Forms;
using Viewer;
using SuperMartCategory.Views_Others;
using DBMLHelper;
using System.Windows.Media.Animation;
using BarCodeHelper;
using VMUserControls;
using Microsoft.Win32;
using StringAuto;
using XceedGrid;
using Utilities.Validation;
using Viewer.UserControls;
using ExpressionHelper;
using Controls.DateTimeControls;
using Controls.ComboBoxHelper;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_ReachPayment4Branch.xaml
    /// </summary>
    public partial class View_ReachPayment4Branch : VMUserControl, IViewCategory_1<ConfigReachPayment4Branch, ConfigReachPayment4BranchInfo>
    {
        /// <summary>
        /// Set on the first Loaded event so the setup runs only once, even when the control is
        /// unloaded and shown again.
        /// </summary>
        bool bIsload = false;

        public View_ReachPayment4Branch()
        {
            InitializeComponent();
            // Removing the handler before adding it means repeated construction logic never
            // attaches it twice.
            Loaded -= View_ReachPayment4Branch_Loaded;
            Loaded += View_ReachPayment4Branch_Loaded;
        }

        /// <summary>
        /// Setter only: true hides both the detail grid and the command bar, which leaves the
        /// summary list as a read-only view.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;

            }
        }

        private void View_ReachPayment4Branch_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;

            bIsload = true;
          
            ViewerHelper.ViewLoadAction(this, delegate { 
            
                // The validator is set up before the category view is created, so Condition_Apply
                // already has its required-field rules when the first apply runs.
                SetupValidator();
                // Passes this control as both the data-function provider and the host, plus the
                // summary list, detail grid, command bar and the key selector used to match
                // records by id.
                ViewCategory_1_2<ConfigReachPayment4Branch, ConfigReachPayment4BranchInfo>
                    viewMonth2 = new ViewCategory_1_2<ConfigReachPayment4Branch, ConfigReachPayment4BranchInfo>(this, this,                    // this
                            ListView_Sumary,    // SumaryView
                            Grid_Detail,    // DetailView
                            Command_Category_View, c => c.ConfigReachPayment4BranchId);

                viewMonth2.UI_FirstControl = ComboBox_Branch;

                // On client installs the command bar is hidden, so records can be viewed but not
                // changed from this screen.
                if (SuperMartConfig.Config.Instance.IsClient)
                    Command_Category_View.Visibility = Visibility.Collapsed;

                // Runs last inside the load action, after the category view is wired, so the combo
                // box is populated for the first detail shown.
                LoadData4ComboBox();
            });



        }

       

        #region IViewCategory_1<ConfigReachPayment4Branch,ConfigReachPayment4BranchInfo> Members

        ComboBoxFilterSupport<WelviNix.BranchInfo> cboHelper_Branch = null;
        /// <summary>
        /// Called on load and after a branch is added or deleted: it clears the branch cache first
        /// so newly saved or removed branches appear.
        /// </summary>
        void LoadData4ComboBox()
        {
            DatatCaches.ResetBranch();
            BranchInfo[] ss = DatatCaches.Shared_BranchInfos;
            // The current selection is captured before the source changes so it can be restored by
            // BranchId afterwards.
            BranchInfo currSel = ComboBox_Branch.SelectedItem as BranchInfo;

            // The filter helper is created only once; later calls only swap its Source so the
            // existing helper keeps working with fresh data.
            if (cboHelper_Branch == null)
                cboHelper_Branch = new ComboBoxFilterSupport<WelviNix.BranchInfo>(
                    ComboBox_Branch, ss, u => u.BranchName);


            cboHelper_Branch.Source = ss;
            // Restoring by BranchId rather than by object is needed because the reloaded array
            // holds new BranchInfo instances.
            if (currSel != null)
            {
                ComboBox_Branch.SelectedValue = currSel.BranchId;
            }
            ComboBox_Branch.ItemsSource = ss;
        }

        Validator validator = new Validator();
        void SetupValidator()
        {
            validator.AddRequiredValidator(ComboBox_Branch);
            validator.AddRequiredValidator(TextBox_ReachPayment);
        }

        /// <summary>
        /// Ignores the record and passes only when the branch and target amount fields satisfy the
        /// required-field rules.
        /// </summary>
        public bool Condition_Apply(ConfigReachPayment4BranchInfo data)
        {
            return validator.IsValid;
        }

        public bool Condition_Delete(ConfigReachPayment4BranchInfo data)
        {
            return true;
        }

        public bool Condition_Edit(ConfigReachPayment4BranchInfo data)
        {
            return true;
        }

        /// <summary>
        /// Returns null when the user declines the confirmation, so the caller can tell a cancel
        /// apart from a failed delete (false).
        /// </summary>
        public bool? FuntionData_DeleteData(ConfigReachPayment4Branch data)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Doanh thu cần đạt được cho khu vực này", ""))
                return null;

            return DataContextHelper.DeleteGenericEntity<ConfigReachPayment4Branch>(b => b.ConfigReachPayment4BranchId == data.ConfigReachPayment4BranchId);
        }

        public long? FuntionData_InsertData(ConfigReachPayment4Branch data)
        {
            // The month is stored as day 1 of the month chosen in the picker, e.g. month 3 of year
            // Y becomes the 1st of March of Y, whatever day was in the record. One target per
            // branch per calendar month: the check reads that same month and year.
            data.YearMonth = new DateTime(datePicker_Date.Year, datePicker_Date.Month, 1);
            // The duplicate check queries the info view for any row with the same branch, month
            // number and year.
            bool bIsExist = DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc =>
         (dc.ConfigReachPayment4BranchInfos.Any(b => b.YearMonth.Month == data.YearMonth.Month
          && b.YearMonth.Year == data.YearMonth.Year && b.BranchId == data.BranchId)));

            if (bIsExist)
            {
                // The message ends with the clashing period as month/year, e.g. month 3 of year Y
                // is shown as 3/Y.
                MessageBoxHelper.ShowMessageBox("Khu vực này đã định nghĩa trong tháng " + data.YearMonth.Month.ToString() +
                    "/" + data.YearMonth.Year.ToString());
                return null;
            }
            // On success the id assigned to data by the insert is returned; a failed insert gives
            // null.
            return (long?)(DataContextHelper.InsertGenericEntity<ConfigReachPayment4Branch>(data) ? (int?)data.ConfigReachPayment4BranchId : null);
        }

        public long? FuntionData_UpdateData(ConfigReachPayment4Branch data)
        {
            // Update applies the same day-1 normalisation from the picker but runs no
            // duplicate-month check.
            data.YearMonth = new DateTime(datePicker_Date.Year, datePicker_Date.Month, 1);
            return (long?)(DataContextHelper.UpdateGenericEntity<ConfigReachPayment4Branch>(data) ? (int?)data.ConfigReachPayment4BranchId : null);
        }

        public ConfigReachPayment4Branch Funtion_GetData(ConfigReachPayment4BranchInfo info)
        {
            // Debug.Assert only fires in debug builds; in release a null info throws when its id
            // is read.
            Debug.Assert(info != null);
            long nId = info.ConfigReachPayment4BranchId;
            return DataContextHelper.GetGenericEntity<ConfigReachPayment4Branch>(b => b.ConfigReachPayment4BranchId == nId);
        }

        public ConfigReachPayment4BranchInfo Funtion_GetDataInfo(ConfigReachPayment4Branch data)
        {
            Debug.Assert(data != null);
            long nId = data.ConfigReachPayment4BranchId;
            return DataContextHelper.GetGenericEntity<ConfigReachPayment4BranchInfo>(b => b.ConfigReachPayment4BranchId == nId);
        }

        public ConfigReachPayment4BranchInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<ConfigReachPayment4BranchInfo>();
        }

        /// <summary>
        /// Resets the picker to the current month and year, which is what an insert will store
        /// unless the user changes it; the YearMonth set here is replaced by the picker value on
        /// insert or update.
        /// </summary>
        public ConfigReachPayment4Branch Funtion_GetNewData()
        {
            datePicker_Date.Month = DateTime.Now.Month;
            datePicker_Date.Year = DateTime.Now.Year;

            return new ConfigReachPayment4Branch()
            {
                BranchId = 0L,
                YearMonth = DateTime.Now,
                ReachPayment = 0,
                Note = string.Empty
            };
        }

        /// <summary>
        /// All three result messages use the same fixed label and an empty detail, as no branch
        /// name is passed.
        /// </summary>
        public void ShowResult_DeleteData(ConfigReachPayment4Branch data, bool result)
        {
            ViewManager.ShowResult_Delete("Doanh thu cần đạt được cho khu vực này", "", result);
        }

        public void ShowResult_InsertData(ConfigReachPayment4Branch data, bool result)
        {
            ViewManager.ShowResult_Insert("Doanh thu cần đạt được cho khu vực này", "", result);
        }

        public void ShowResult_UpdateData(ConfigReachPayment4Branch data, bool result)
        {
            ViewManager.ShowResult_Update("Doanh thu cần đạt được cho khu vực này", "", result);
        }

        #endregion

        /// <summary>
        /// Opens the add-branch popup; its close callback reloads the combo box only when the popup
        /// reports that something was saved.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var ViewAdd = new View_AddBranch();
            ViewManager.ShowPopup(ViewAdd);
            bool Isupdate = false;
            ViewAdd.ActionWhenClose = delegate (bool isupdate)
            {
                Isupdate = isupdate;
                if (Isupdate)
                    LoadData4ComboBox();
            };
        }

        /// <summary>
        /// Deletes the branch currently selected in the combo box by its id, with no confirmation
        /// prompt, and reloads the list only if the delete succeeded; nothing happens when no
        /// branch is selected.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            var BranchSelect = (BranchInfo)ComboBox_Branch.SelectedItem;
            if (BranchSelect != null)
            {
                if (DataContextHelper.DeleteGenericEntity<BranchInfo>(u => u.BranchId == BranchSelect.BranchId))
                    LoadData4ComboBox();
            }
        }
    }
}
