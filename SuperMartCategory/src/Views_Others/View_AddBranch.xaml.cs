/*
 * Shows a popup form that creates a single Branch. On the first Loaded event it places a new
 * Branch, with a generated code and an empty name and note, as the detail grid's DataContext. It
 * then wires the two buttons and focuses the code box. Add checks, in this order, that the code is
 * filled, that the name is filled and that the code is not already in BranchInfos, and then
 * inserts. A successful insert reports true through ActionWhenClose and closes the popup, while
 * Exit reports false and closes. ActionWhenClose is invoked without a null check, so it has to be
 * set before either button is clicked.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using WelviNix;
using SuperMartShared.Utilities;
using StringAuto;
using Viewer;
using VMUserControls;

namespace SuperMartCategory.Views_Others
{
    /// <summary>
    /// Interaction logic for View_AddBranch.xaml
    /// </summary>
    public partial class View_AddBranch : VMUserControl,  IView
    {
        /// <summary>
        /// Ensures the new record and the button handlers are set up only on the first Loaded
        /// event.
        /// </summary>
        bool bIsload = false;

        public View_AddBranch()
        {
            InitializeComponent();

            Loaded -= View_AddBranch_Loaded;
            Loaded += View_AddBranch_Loaded;
        }

        /// <summary>
        /// The record being edited is held as the detail grid's DataContext, and the getter casts
        /// it back to Branch.
        /// </summary>
        Branch CurrentBranch
        {
            get { return (Branch)Grid_Detail.DataContext; }
            set { Grid_Detail.DataContext = value; }
        }

        void View_AddBranch_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            CurrentBranch = new Branch()
                {
                    BranchCode = StringAutoHelper.GetNewCode<BranchInfo>(m => m.BranchCode),
                    BranchName = String.Empty,
                    Note = String.Empty,
                };

            Button_Exit.Click -= Button_Exit_Click;
            Button_Exit.Click += Button_Exit_Click;

            Button_Add.Click -= Button_Add_Click;
            Button_Add.Click += Button_Add_Click;

            TextBox_BranchCode.Focus();
        }

        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // The code is copied to a local so the query expression below captures a plain string.
            Branch instance = CurrentBranch;
            String sBrachCode = instance.BranchCode;
            // The order of the checks decides which message appears and which box gets focus when
            // several fields are wrong.
            if (String.IsNullOrEmpty(instance.BranchCode))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập mã khu vực");
                TextBox_BranchCode.Focus();
            }
            else if (String.IsNullOrEmpty(instance.BranchName))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập tên khu vực");
                TextBox_BranchName.Focus();
            }
            else if (DataContextHelper.ExecExpression((WelviNixDataContext dc) => dc.BranchInfos.Any(b => b.BranchCode == sBrachCode)))
            {
                MessageBoxHelper.ShowMessageBox("Mã khu vực đã tồn tại");
                TextBox_BranchCode.Focus();
            }
            else if (DataContextHelper.InsertGenericEntity(instance))
            {
                ActionWhenClose(true);
                ViewManager.ClosePopup(this);
            }

        }

        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ActionWhenClose(false);
            ViewManager.ClosePopup(this);
        }

        #region ActionWhenClose
        /// <summary>
        /// Receives true after a successful insert and false when the user exits.
        /// </summary>
        public Action<bool> ActionWhenClose;
        #endregion // ActionWhenClose
    }
}
