/*
 * Edits card types through a summary list, a detail grid and a command bar, all handed to a
 * ViewCategory_1_2 controller. The controller calls back through the IViewCategory_1 members on
 * this class to check conditions, load, insert, update and delete records and report results.
 * CardType is the record that gets edited and CardTypeInfo is the list row, and the two are
 * matched by CardTypeId. Setup runs on the first Loaded event only: the validator rules are
 * registered first and then the controller is built.
 */
using Assergs.Windows.Controls;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;
using StringAuto;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using Utilities.Validation;
using VMUserControls;
using Viewer;
using Viewer.UserControls;
using SuperMartShared.Utilities;
using XceedGrid;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_CardType.xaml
    /// </summary>
    public partial class View_CardType : VMUserControl, IViewCategory_1<CardType, CardTypeInfo>
    {
        #region Constructor
        public View_CardType( )
        {
            InitializeComponent( );

            Loaded += View_CardType_Loaded;
        }
        #endregion

        #region Variables
        /// <summary>
        /// Set on the first Loaded event. WPF raises Loaded again each time the control re-enters
        /// the visual tree, and running setup a second time would build a second controller and
        /// register the validators again.
        /// </summary>
        private bool bIsload = false;
        #endregion

        #region IView Members
        /// <summary>
        /// Write-only. Setting true collapses both the detail grid and the command bar, so only the
        /// list stays visible.
        /// </summary>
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
        void View_CardType_Loaded( object sender, RoutedEventArgs e )
        {
            if( bIsload )
                return;
            bIsload = true;

            // Rules are registered before the controller exists, so Condition_Apply already sees
            // them on the first call.
            SetupValidator( );

            // The controller is not stored in a field. It receives this view twice, the list, the
            // detail grid, the command bar and a key selector that identifies rows by CardTypeId.
            new ViewCategory_1_2<CardType, CardTypeInfo>( this, this, ListView_Sumary, Grid_Detail, Command_Category_View, ( info ) => info.CardTypeId )
            {
                UI_FirstControl = TextBox_CardTypeName
            };

            // This runs after the controller is built, so on client installs the command bar is
            // hidden whatever visibility was set before.
            if( SuperMartConfig.Config.Instance.IsClient )
                Command_Category_View.Visibility = System.Windows.Visibility.Collapsed;
        }
        #endregion

        #region Funtions
        private void SetupValidator( )
        {
            validator.AddRequiredValidator( TextBox_CardTypeCode, TextBox_CardTypeName );
        }
        #endregion

        #region IViewCategory_1<CardType,CardTypeInfo> Members

        /// <summary>
        /// Applying is allowed only when both required text boxes pass; the data argument is not
        /// used.
        /// </summary>
        public bool Condition_Apply( CardTypeInfo data )
        {
            return validator.IsValid;
        }

        public bool Condition_Delete( CardTypeInfo data )
        {
            return true;
        }

        public bool Condition_Edit( CardTypeInfo data )
        {
            return true;
        }

        /// <summary>
        /// Returns null when the user declines the confirmation. Otherwise it returns the delete
        /// result, so the three outcomes are cancelled, succeeded and failed.
        /// </summary>
        public bool? FuntionData_DeleteData( CardType data )
        {
            if( !MessageBoxHelper.QuesionWhenDelete( "Loại thẻ", data.CardTypeName ) )
                return null;

            return DataContextHelper.DeleteGenericEntity<CardType>( u => u.CardTypeId == data.CardTypeId );
        }

        public long? FuntionData_InsertData( CardType data )
        {
            // Preferrent condition
            var sCardTypeCode = TextBox_CardTypeCode.Text;
            // Uniqueness is checked against the code currently typed in TextBox_CardTypeCode,
            // searched across CardTypeInfos. On a match a message is shown and null is returned
            // without inserting.
            if( DataContextHelper.ExecExpression<WelviNixDataContext, bool>( dc => dc.CardTypeInfos.Any( b => b.CardTypeCode == sCardTypeCode ) ) )
            {
                MessageBoxHelper.ShowMessageBox( "Code is existed" );
                return null;
            }
            // After a successful insert the id is read back from data. A false insert result gives
            // null.
            return DataContextHelper.InsertGenericEntity<CardType>( data ) == false ? null : (int?)data.CardTypeId;
        }

        public long? FuntionData_UpdateData( CardType data )
        {
            return DataContextHelper.UpdateGenericEntity<CardType>( data ) == false ? null : (int?)data.CardTypeId;
        }

        /// <summary>
        /// The id is copied into a local so that the query expression captures only the number.
        /// </summary>
        public CardType Funtion_GetData( CardTypeInfo info )
        {
            Debug.Assert( info != null );
            var nId = info.CardTypeId;
            return DataContextHelper.GetGenericEntity<CardType>( u => u.CardTypeId == nId );
        }

        public CardTypeInfo Funtion_GetDataInfo( CardType data )
        {
            Debug.Assert( data != null );
            var nId = data.CardTypeId;
            return DataContextHelper.GetGenericEntity<CardTypeInfo>( u => u.CardTypeId == nId );
        }

        public CardTypeInfo[] Funtion_GetDataInfos( )
        {
            return DataContextHelper.GetGenericEntities<CardTypeInfo>( );
        }

        public CardType Funtion_GetNewData( )
        {
            // For example, if the highest trailing number among existing codes is 41, the new code
            // is "9996" followed by 42, giving "999642". Discount starts at 0 and Note starts
            // empty.
            var maxMun = StringAutoHelper.GetMaxNumAtEndTheStringInDB<CardTypeInfo>( m => m.CardTypeCode );
            return new CardType()
                {
                    CardTypeCode = string.Format( "{0}{1}", "9996", maxMun + 1 ),
                    Note = string.Empty,
                    Discount = 0
                };
        }

        /// <summary>
        /// A null record still produces a message, with an empty name.
        /// </summary>
        public void ShowResult_DeleteData( CardType data, bool result )
        {
            ViewManager.ShowResult_Delete( "Loại thẻ", data == null ? string.Empty : data.CardTypeName, result );
        }

        public void ShowResult_InsertData( CardType data, bool result )
        {
            ViewManager.ShowResult_Insert( "Loại thẻ", data == null ? string.Empty : data.CardTypeName, result );
        }

        public void ShowResult_UpdateData( CardType data, bool result )
        {
            ViewManager.ShowResult_Update( "Loại thẻ", data == null ? string.Empty : data.CardTypeName, result );
        }

        #endregion

        #region Properties
        private Validator validator = new Validator( );
        #endregion
    }
}
