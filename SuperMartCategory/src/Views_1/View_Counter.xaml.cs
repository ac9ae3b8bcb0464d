/*
 * Edits counters, each tied to a branch picked in ComboBox_Branch, through a summary list and
 * detail grid driven by a ViewCategory_1_2 controller that calls back into the IViewCategory_1
 * members here. On the first Loaded event, setup runs inside ViewerHelper.ViewLoadAction in this
 * order: validator rules, the controller, client visibility and then the branch combo. The combo
 * is filled from the shared branch cache and filled again after a branch is added through a popup
 * or the selected branch is deleted, using the two button handlers at the end. New counter codes
 * come from StringAutoHelper.GetNewCode.
 */
using Assergs.Windows.Controls;
using Controls.ComboBoxHelper;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using StringAuto;
using SuperMartCategory.Views_Others;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using Viewer;
using Utilities.Validation;
using VMUserControls;
using Viewer.UserControls;
using Expression = System.Linq.Expressions.Expression;
using XceedGrid;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Counter.xaml
    /// </summary>
    public partial class View_Counter : VMUserControl, IViewCategory_1<Counter, CounterInfo>
    {
        #region Constructor
        public View_Counter( )
        {
            InitializeComponent( );

            Loaded += View_Counter_Loaded;
        }
        #endregion

        #region Variables
        /// <summary>
        /// Makes View_Counter_Loaded run its setup only once, even though Loaded can fire again.
        /// </summary>
        private bool bIsload = false;
        /// <summary>
        /// Created on the first LoadData4ComboBox call. Later calls reuse it and only replace its
        /// Source.
        /// </summary>
        private ComboBoxFilterSupport<BranchInfo> cboHelper_Branch = null;
        #endregion

        #region IView Members
        public bool IsReadOnly
        {
            set
            {
                Grid_Detail.Visibility =
                Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        #endregion

        #region Event handlers
        void View_Counter_Loaded( object sender, RoutedEventArgs e )
        {
            if( bIsload )
                return;
            bIsload = true;

            // Everything below runs inside ViewLoadAction, and the branch combo is loaded only
            // after the controller exists.
            ViewerHelper.ViewLoadAction( this, ( ) =>
            {
                SetupValidator( );

                new ViewCategory_1_2<Counter, CounterInfo>( this, this, ListView_Sumary, Grid_Detail, Command_Category_View, ( info ) => info.CounterId )
                {
                    UI_FirstControl = ComboBox_Branch
                };

                if( SuperMartConfig.Config.Instance.IsClient )
                    Command_Category_View.Visibility = System.Windows.Visibility.Collapsed;

                // Loading data into combobox...
                LoadData4ComboBox( );
            } );
        }

        private void LoadData4ComboBox( )
        {
            // ResetBranch runs before Shared_BranchInfos is read on every call, including the
            // reloads after a branch is added or deleted.
            DatatCaches.ResetBranch( );
            var branchInfos = DatatCaches.Shared_BranchInfos;

            // The current selection is taken before the items are replaced, then restored by
            // BranchId through SelectedValue when there was one.
            var br = ComboBox_Branch.SelectedItem as BranchInfo;

            // The filter helper is built only on the first call, with BranchName as both the
            // display selector and the named property.
            if( cboHelper_Branch == null )
                cboHelper_Branch = new ComboBoxFilterSupport<BranchInfo>
                                        ( ComboBox_Branch, branchInfos, u => u.BranchName, null,
                                          "BranchName" );
            cboHelper_Branch.Source = branchInfos;

            if( br != null )
                ComboBox_Branch.SelectedValue = br.BranchId;

            // ItemsSource is assigned on every call, after the helper's Source has been replaced.
            ComboBox_Branch.ItemsSource =
            branchInfos;
        }
        #endregion

        #region Funtions
        private void SetupValidator( )
        {
            // A branch must be selected, and both the code and the name text boxes must be filled
            // in.
            validator.AddRequiredValidator( ComboBox_Branch );
            validator.AddRequiredValidator( TextBox_CounterCode, TextBox_CounterName );
        }

        #endregion

        #region IViewCategory_1<Counter,CounterInfo> Members

        public bool Condition_Apply( CounterInfo data )
        {
            return validator.IsValid;
        }

        public bool Condition_Delete( CounterInfo data )
        {
            return true;
        }

        public bool Condition_Edit( CounterInfo data )
        {
            return true;
        }

        /// <summary>
        /// Null means the user declined the confirmation; true or false is the delete result.
        /// </summary>
        public bool? FuntionData_DeleteData( Counter data )
        {
            if( !MessageBoxHelper.QuesionWhenDelete( "quầy", data.CounterName ) )
                return null;

            return DataContextHelper.DeleteGenericEntity<Counter>( u => u.CounterId == data.CounterId );
        }

        public long? FuntionData_InsertData( Counter data )
        {
            // Preferrent condition
            var sCounterCode = TextBox_CounterCode.Text;
            // The duplicate check uses the code typed in TextBox_CounterCode and searches
            // CounterInfos. A match shows a message and returns null without inserting.
            if( DataContextHelper.ExecExpression<WelviNixDataContext, bool>( dc => dc.CounterInfos.Any( b => b.CounterCode == sCounterCode ) ) )
            {
                MessageBoxHelper.ShowMessageBox( "Code is existed" );
                return null;
            }

            // Execute the insert.
            return DataContextHelper.InsertGenericEntity<Counter>( data ) == false ? null : (int?)data.CounterId;
        }

        public long? FuntionData_UpdateData( Counter data )
        {
            return DataContextHelper.UpdateGenericEntity<Counter>( data ) == false ? null : (int?)data.CounterId;
        }

        /// <summary>
        /// The id is copied into a local so that the query expression captures only the number.
        /// </summary>
        public Counter Funtion_GetData( CounterInfo info )
        {
            Debug.Assert( info != null );
            var nId = info.CounterId;
            return DataContextHelper.GetGenericEntity<Counter>( u => u.CounterId == nId );
        }

        public CounterInfo Funtion_GetDataInfo( Counter data )
        {
            Debug.Assert( data != null );
            var nId = data.CounterId;
            return DataContextHelper.GetGenericEntity<CounterInfo>( u => u.CounterId == nId );
        }

        public CounterInfo[] Funtion_GetDataInfos( )
        {
            return DataContextHelper.GetGenericEntities<CounterInfo>( );
        }

        public Counter Funtion_GetNewData( )
        {
            // Unlike card types, the code comes entirely from GetNewCode over the existing
            // CounterCode values.
            return new Counter( )
                {
                    CounterCode = StringAutoHelper.GetNewCode<Counter>( m => m.CounterCode ),
                    Note = string.Empty
                };
        }

        /// <summary>
        /// The counter name is read directly from data, with no check for a null record.
        /// </summary>
        public void ShowResult_DeleteData( Counter data, bool result )
        {
            ViewManager.ShowResult_Delete( "quầy", data.CounterName, result );
        }

        public void ShowResult_InsertData( Counter data, bool result )
        {
            ViewManager.ShowResult_Insert( "quầy", data.CounterName, result );
        }

        public void ShowResult_UpdateData( Counter data, bool result )
        {
            ViewManager.ShowResult_Update( "quầy", data.CounterName, result );
        }

        #endregion

        #region Properties
        private Validator validator = new Validator( );
        #endregion

        /// <summary>
        /// Opens the add-branch popup. Its close callback reports whether a branch was saved, and
        /// the combo is reloaded only in that case.
        /// </summary>
        private void Button_Click( object sender, RoutedEventArgs e )
        {
            var wd = new View_AddBranch( );

            ViewManager.ShowPopup( wd );

            bool Isupdate = false;
            wd.ActionWhenClose = isupdate =>
                                     {
                                         Isupdate = isupdate;
                                         if( Isupdate )
                                             LoadData4ComboBox( );
                                     };
        }

        /// <summary>
        /// Deletes the branch currently selected in the combo by BranchId. Nothing happens when no
        /// branch is selected, and the combo is reloaded only when the delete returns true.
        /// </summary>
        private void Button_Click_1( object sender, RoutedEventArgs e )
        {
            var BranchSelect = ComboBox_Branch.SelectedItem as BranchInfo;
            if( BranchSelect != null )
                if( DataContextHelper.DeleteGenericEntity<BranchInfo>( u => u.BranchId == BranchSelect.BranchId ) )
                    LoadData4ComboBox( );
        }
    }
}
