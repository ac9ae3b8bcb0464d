/*
 * Runs the branch category screen. Once the control loads, a ViewCategory_1_2 is built around the
 * list view, detail grid and command bar, and it calls back into the IViewCategory_1 members below
 * to list, load, create, insert, update and delete rows. Branch is the entity that is edited and
 * saved, while BranchInfo rows fill the list and are what the apply, edit and delete conditions
 * receive. All database work goes through DataContextHelper, and the required-field validator set
 * up on load gates Condition_Apply.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

using Assergs.Windows.Controls;
using System.Linq;

using Viewer;
using Viewer.UserControls;
using WelviNix;
using DBMLHelper;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Branch.xaml
    /// </summary>
    public partial class View_Branch : VMUserControls.VMUserControl, IViewCategory_1<Branch, BranchInfo>
    {
        /// <summary>
        /// Set on the first Loaded so the setup below runs once, even though WPF raises Loaded
        /// again whenever the control re-enters the visual tree.
        /// </summary>
        private bool bIsload = false;
        Utilities.Validation.Validator validator = new Utilities.Validation.Validator();

        public View_Branch()
        {
            this.InitializeComponent();

            // Removing before adding keeps a single subscription of this handler.
            Loaded -= new RoutedEventHandler(View_Branch_Loaded);
            Loaded += new RoutedEventHandler(View_Branch_Loaded);
        }

        /// <summary>
        /// Set ReadOnly for UI
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                // true collapses both the detail grid and the command bar, leaving only the list;
                // false shows them again.
                Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        
        void View_Branch_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;
            bIsload = true;

            // The ViewCategory_1_2 is not kept in a field. It is created here with this control as
            // both callback arguments and BranchId as the key selector.
            SuperMartShared.Utilities.ViewerHelper.ViewLoadAction(this, () =>
            {
                SetupValidator();
                ViewCategory_1_2<Branch, BranchInfo> cateGory = new ViewCategory_1_2<Branch, BranchInfo>(this, this,
                    this.ListView_Sumary, this.Grid_Detail, this.Command_Category_View, b => b.BranchId);

                cateGory.UI_FirstControl = TextBox_BranchName;

                // On a client configuration the command bar is hidden. Hidden keeps its layout
                // space, unlike the Collapsed used by IsReadOnly.
                if (SuperMartConfig.Config.Instance.IsClient)
                    Command_Category_View.Visibility = System.Windows.Visibility.Hidden;
            });
        }
        private void SetupValidator()
        {
            // Both code and name must be filled for validator.IsValid, and so Condition_Apply, to
            // be true.
            validator.AddRequiredValidator(TextBox_BranchCode, TextBox_BranchName);
        }

        #region IViewCategory_1<Branch,BranchInfo> Members
        public bool Condition_Apply(BranchInfo data)
        {
            return validator.IsValid;
        }
        public bool Condition_Delete(BranchInfo data)
        {
            return true;
        }
        public bool Condition_Edit(BranchInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(Branch data)
        {
            // Returns null when the user declines the confirmation; otherwise it returns the
            // result of deleting by BranchId.
            if (!MessageBoxHelper.QuesionWhenDelete("Ngành hàng", data.BranchName))
                return null;

            return DataContextHelper.DeleteGenericEntity<WelviNix.Branch>(b => b.BranchId == data.BranchId);
        }
        public long? FuntionData_InsertData(Branch data)
        {
            // The duplicate check reads the code from the text box, not from data. Any existing
            // BranchInfo with that code stops the insert and returns null.
            string sBranchCode = TextBox_BranchCode.Text;

            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>((dc)=> dc.BranchInfos.Any(b=>b.BranchCode == sBranchCode)))
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }

            // On success the id read from data after InsertGenericEntity is returned; on failure
            // the result is null.
            return DataContextHelper.InsertGenericEntity(data) ? (long?)data.BranchId : null;
        }
        public long? FuntionData_UpdateData(Branch data)
        {
            return DataContextHelper.UpdateGenericEntity(data) ? (long?)data.BranchId : null;
        }
        public Branch Funtion_GetData(BranchInfo info)
        {
            System.Diagnostics.Debug.Assert(info != null);
            // Copying the id into a local means the query expression captures only the number, not
            // info.
            long nId = info.BranchId;
            return DataContextHelper.GetGenericEntity<WelviNix.Branch>(b => b.BranchId == nId);
        }
        public BranchInfo Funtion_GetDataInfo(Branch data)
        {
            System.Diagnostics.Debug.Assert(data != null);
            long nId = data.BranchId;

            return DataContextHelper.GetGenericEntity<WelviNix.BranchInfo>(b => b.BranchId == nId);
        }
        public BranchInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<BranchInfo>();
        }
        public Branch Funtion_GetNewData()
        {
            // A new branch gets a code from GetNewCode over existing BranchCode values, with 4 as
            // the length argument, and an empty note rather than null.
            return new Branch()
            {
                BranchCode = StringAuto.StringAutoHelper.GetNewCode<BranchInfo>(m =>m.BranchCode, null, 4),
                Note = string.Empty
            };
        }
        public void ShowResult_DeleteData(Branch data, bool result)
        {
            // A null entity is reported with an empty name instead of being dereferenced.
            ViewManager.ShowResult_Delete("Ngành hàng", data == null ? string.Empty : data.BranchName, result);
        }
        public void ShowResult_InsertData(Branch data, bool result)
        {
            ViewManager.ShowResult_Insert("Ngành hàng", data == null ? string.Empty : data.BranchName, result);
        }
        public void ShowResult_UpdateData(Branch data, bool result)
        {
            ViewManager.ShowResult_Update("Ngành hàng", data == null ? string.Empty : data.BranchName, result);
        }
#endregion

    }
}
