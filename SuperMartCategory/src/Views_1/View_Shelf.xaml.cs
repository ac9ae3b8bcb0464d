/*
 * Maintains shelves through a generic category view model, and this control answers its
 * IViewCategory_1 callbacks for conditions, data access and result messages. A branch combo box is
 * filled from the shared branch cache and wrapped by a filter helper. The combo box records the
 * last chosen branch in BranchId, and each new shelf takes that value as its branch. Two buttons
 * open a popup to add a branch and delete the selected branch, and each one reloads the combo box
 * afterwards. An insert is rejected when an existing shelf already uses the same code.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Diagnostics;
//
using System.Windows;
using System.Windows.Controls;
//
using WelviNix;
using DBMLHelper;
using StringAuto;
using Utilities.Validation;
using Viewer;
using Controls.ComboBoxHelper;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Shelf.xaml
    /// </summary>
    public partial class View_Shelf : VMUserControls.VMUserControl, IViewCategory_1<Shelf, ShelfInfo>
    {
        private Boolean bIsload = false;

        /// <summary>
        /// Branch of the most recent non-null combo selection. It stays 0 until a branch is chosen,
        /// and Funtion_GetNewData copies it into new shelves.
        /// </summary>
        private long BranchId = 0L;

        #region Contructor

        /// <summary>
        /// Created on the first LoadData4ComboBox call and reused afterwards; later calls only
        /// replace its Source.
        /// </summary>
        private ComboBoxFilterSupport<BranchInfo> cboHelper_Branch = null;

        private Validator validator = new Validator();

        public View_Shelf()
        {
            InitializeComponent();

            base.Loaded += new RoutedEventHandler(View_Shelf_Loaded);
        }

        #endregion

        #region Inteface Method

        public bool IsReadOnly
        {
            set
            {
                Grid_Detail.Visibility = Command_Category_View.Visibility = value == true ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        #endregion

        private void View_Shelf_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.bIsload)
                return;
            // Setup runs once even though Loaded can fire again.
            this.bIsload = true;
            SetupValidator();
            var VM = new ViewCategory_1_2<Shelf, ShelfInfo>(this, this, ListView_Sumary, Grid_Detail, Command_Category_View, b => b.ShelfId);
            VM.UI_FirstControl = TextBox_ShelfName;
            // Detaching before attaching keeps the handler registered at most once.
            ComboBox_Branch.SelectionChanged -= ComboBox_Branch_SelectionChanged;
            ComboBox_Branch.SelectionChanged += ComboBox_Branch_SelectionChanged;
            LoadData4ComboBox();
        }

        private void ComboBox_Branch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection leaves BranchId at its previous value.
            if (ComboBox_Branch.SelectedItem != null)
                BranchId = (ComboBox_Branch.SelectedItem as BranchInfo).BranchId;
        }

        private void LoadData4ComboBox()
        {
            // The cache is reset before Shared_BranchInfos is read, and both branch buttons call
            // this method after they change branches.
            SuperMartShared.DatatCache.DatatCaches.ResetBranch();
            var lDatas = SuperMartShared.DatatCache.DatatCaches.Shared_BranchInfos;
            // The current selection is captured before the source is swapped, then restored by its
            // BranchId.
            var selected = ComboBox_Branch.SelectedItem as BranchInfo;
            if (cboHelper_Branch == null)
                cboHelper_Branch = new ComboBoxFilterSupport<BranchInfo>(ComboBox_Branch, lDatas,
                    u => u.BranchName, null, "BranchName", Enum_ComboBoxFilterType.Contains);
            cboHelper_Branch.Source = lDatas;

            if (selected != null)
            {
                ComboBox_Branch.SelectedValue = selected.BranchId;
            }

            ComboBox_Branch.ItemsSource = lDatas;
        }

        #region Validator

        private void SetupValidator()
        {
            validator.AddRequiredValidator(TextBox_ShelfCode, TextBox_ShelfName);
        }

        #endregion

        public bool Condition_Apply(ShelfInfo data)
        {
            // Applying needs the shelf code and name text boxes filled, while editing and deleting
            // are always allowed.
            return validator.IsValid;
        }

        public bool Condition_Delete(ShelfInfo data)
        {
            return true;
        }

        public bool Condition_Edit(ShelfInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(Shelf data)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Kệ", data.ShelfName))
                return null;
            return DataContextHelper.DeleteGenericEntity<Shelf>(b => b.ShelfId == data.ShelfId);
        }

        public long? FuntionData_InsertData(Shelf data)
        {
            // The code is read from the text box. If any existing shelf has the same code, the
            // method shows a message and returns null.
            string sShelfCode = TextBox_ShelfCode.Text;
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.ShelfInfos.Any(b => b.ShelfCode == sShelfCode)))
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }
            // Returns the ShelfId read from data after a successful insert, or null if the insert
            // fails.
            return (DataContextHelper.InsertGenericEntity(data)) ? (int?)data.ShelfId : null;
        }

        public long? FuntionData_UpdateData(Shelf data)
        {
            return (DataContextHelper.UpdateGenericEntity(data)) ? (int?)data.ShelfId : null;
        }

        public Shelf Funtion_GetData(ShelfInfo info)
        {
            Debug.Assert(info != null);

            // Copied into a local so the query expression captures a plain long.
            long nId = info.ShelfId;
            return DataContextHelper.GetGenericEntity<Shelf>(b => b.ShelfId == nId);
        }

        public ShelfInfo Funtion_GetDataInfo(Shelf data)
        {
            Debug.Assert(data != null);

            long nId = data.ShelfId;
            return DataContextHelper.GetGenericEntity<ShelfInfo>(b => b.ShelfId == nId);
        }


        public ShelfInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<ShelfInfo>();
        }

        public Shelf Funtion_GetNewData()
        {

            return new Shelf()
            {
                ShelfCode = StringAutoHelper.GetNewCode<Shelf>(m => m.ShelfCode, digitAuto: 4),
                Note = string.Empty,
                BranchId = BranchId,
            };
        }

        public void ShowResult_DeleteData(Shelf data, bool result)
        {
            ViewManager.ShowResult_Delete("Kệ", data.ShelfName, result);
        }

        public void ShowResult_InsertData(Shelf data, bool result)
        {
            ViewManager.ShowResult_Insert("Kệ", data.ShelfName, result);
        }

        public void ShowResult_UpdateData(Shelf data, bool result)
        {
            ViewManager.ShowResult_Update("Kệ", data.ShelfName, result);
        }



        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Views_Others.View_AddBranch form;
            form = new SuperMartCategory.Views_Others.View_AddBranch();
            ViewManager.ShowPopup(form);
            // The popup's close callback sets this flag, and the combo box is reloaded only when
            // the popup reports an update.
            bool Isupdate = false;
            form.ActionWhenClose = isupdate =>
            {
                Isupdate = isupdate;
                if (Isupdate)
                    LoadData4ComboBox();
            };
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Does nothing when no branch is selected, and reloads the combo box only if the
            // delete succeeded.
            var BranchSelect = ComboBox_Branch.SelectedItem as BranchInfo;
            if (BranchSelect != null)
                if (DataContextHelper.DeleteGenericEntity<BranchInfo>(u => u.BranchId == BranchSelect.BranchId))
                    LoadData4ComboBox();
        }
    }
}
