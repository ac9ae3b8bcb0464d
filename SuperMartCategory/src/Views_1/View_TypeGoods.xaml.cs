/*
 * Provides the screen for browsing, creating, editing and deleting TypeGood records, each linked
 * to a TradeGoodInfo picked from a filterable combo box. On the first Loaded event it registers
 * required-field validators. It then builds a ViewCategory_1_2 from this control, the summary
 * list, the detail grid, the command bar and a TypeGoodsId selector, and fills the combo box. The
 * IViewCategory_1 members give that helper its data access, its apply/edit/delete checks and its
 * result messages. Two button handlers add a trade good through a popup or delete the selected
 * one, and each reloads the combo box afterwards.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Controls.ComboBoxHelper;
using DBMLHelper;
using Microsoft.Win32;
using StringAuto;
using SuperMartConfig;
using WelviNix;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using Utilities.Validation;
using Viewer;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_TypeGoods.xaml
    /// </summary>
    public partial class View_TypeGoods : VMUserControls.VMUserControl, IViewCategory_1<TypeGood, TypeGoodInfo>
    {
        #region Property
        /// <summary>
        /// Makes the Loaded setup run once, since WPF raises Loaded again whenever the control
        /// re-enters the visual tree.
        /// </summary>
        private bool bIsload = false;
        #endregion

        #region Public Methods
        public View_TypeGoods()
        {
            this.InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription.
            this.Loaded -= View_TypeGoods_Loaded;
            this.Loaded += View_TypeGoods_Loaded;
        }

        /// <summary>
        /// Write-only: true collapses both the detail grid and the command bar, and false makes
        /// both visible.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                this.Grid_Detail.Visibility = this.Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        #endregion
        private void View_TypeGoods_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;
            bIsload = true;
            this.ViewLoadAction(
                () =>
                {
                    // Registering validators here means Condition_Apply's validator.IsValid covers
                    // the trade good combo box and the code and name text boxes.
                    SetupValidator();

                    var helper = new ViewCategory_1_2<TypeGood, TypeGoodInfo>(this, this, ListView_Sumary, this.Grid_Detail, Command_Category_View, t => t.TypeGoodsId);
                    helper.UI_FirstControl = ComboBox_TradeGoods;

                    // On client configurations the command bar is hidden at load, but a later
                    // IsReadOnly = false sets it visible again.
                    if (Config.Instance.IsClient)
                        Command_Category_View.Visibility = Visibility.Collapsed;
                    LoadData4ComboBox();
                });
        }
        /// <summary>
        /// Resets the trade good cache and rereads the shared list, then hands it to both the
        /// filter helper and the combo box. The current selection is captured before the source
        /// changes and is reapplied through SelectedValue using its TradeGoodsId.
        /// </summary>
        private void LoadData4ComboBox()
        {
            DatatCaches.ResetTradeGood();
            var dKhohangs = DatatCaches.Shared_TradeGoodInfos;

            var k = ComboBox_TradeGoods.SelectedItem as TradeGoodInfo;
            // The filter helper is created on the first call only; later calls just replace its
            // Source.
            if (cboHelper_TradeGood == null)
                cboHelper_TradeGood = new ComboBoxFilterSupport<TradeGoodInfo>(ComboBox_TradeGoods, dKhohangs, u => u.TradeGoodsName);
            cboHelper_TradeGood.Source = dKhohangs;

            if (k != null)
            {
                ComboBox_TradeGoods.SelectedValue = k.TradeGoodsId;
            }
            ComboBox_TradeGoods.ItemsSource = dKhohangs;
        }
        private void SetupValidator()
        {
            validator.AddRequiredValidator<ComboBox>(ComboBox_TradeGoods);
            validator.AddRequiredValidator<TextBox>(TextBox_TypeGoodsCode, TextBox_TypeGoodsName);
        }
        #region Construction
        private Controls.ComboBoxHelper.ComboBoxFilterSupport<WelviNix.TradeGoodInfo> cboHelper_TradeGood = null;

        #endregion

        #region Implementation of IViewCategory_1<TypeGood, TypeGoodInfo>

        /// <summary>
        /// Filled by SetupValidator and read by Condition_Apply.
        /// </summary>
        private Validator validator = new Validator();


        /// <summary>
        /// Apply is allowed only when every registered required validator passes; the data argument
        /// is not inspected.
        /// </summary>
        public bool Condition_Apply(TypeGoodInfo data)
        {
            return validator.IsValid;
        }

        public bool Condition_Delete(TypeGoodInfo data)
        {
            return true;
        }

        public bool Condition_Edit(TypeGoodInfo data)
        {
            return true;
        }

        /// <summary>
        /// Returns null when the user declines the confirmation, so no delete is attempted.
        /// Otherwise it returns true or false from DeleteGenericEntity, matched on TypeGoodsId.
        /// </summary>
        public bool? FuntionData_DeleteData(TypeGood data)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Loại hàng", data.TypeGoodsName))
                return null;

            return DataContextHelper.DeleteGenericEntity<TypeGood>(b => b.TypeGoodsId == data.TypeGoodsId);
        }

        /// <summary>
        /// The duplicate check uses the code typed in the text box rather than data.TypeGoodsCode.
        /// An existing code shows a message and returns null; otherwise it returns the new
        /// TypeGoodsId on a successful insert, or null on failure.
        /// </summary>
        public long? FuntionData_InsertData(TypeGood data)
        {
            var sTypeGoodsCode = this.TextBox_TypeGoodsCode.Text;
            if (DataContextHelper.ExecExpression<WelviNix.WelviNixDataContext, bool>(
                dc => dc.TypeGoodInfos.Any(b => b.TypeGoodsCode == sTypeGoodsCode))
                )
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }
            else
                return DataContextHelper.InsertGenericEntity<TypeGood>(data) ? (int?)data.TypeGoodsId : null;
        }

        /// <summary>
        /// Returns the TypeGoodsId on success and null on failure; unlike insert, no duplicate-code
        /// check runs here.
        /// </summary>
        public long? FuntionData_UpdateData(TypeGood data)
        {
            return DataContextHelper.UpdateGenericEntity<TypeGood>(data) ? (int?)data.TypeGoodsId : null;
        }

        /// <summary>
        /// Loads the full entity behind a summary row by id; info must be non-null, which is
        /// asserted in debug builds only.
        /// </summary>
        public TypeGood Funtion_GetData(TypeGoodInfo info)
        {
            Debug.Assert(info != null);
            var nId = info.TypeGoodsId;
            return DataContextHelper.GetGenericEntity<TypeGood>(b => b.TypeGoodsId == nId);
        }

        public TypeGoodInfo Funtion_GetDataInfo(TypeGood data)
        {
            Debug.Assert(data != null);
            var nId = data.TypeGoodsId;
            return DataContextHelper.GetGenericEntity<TypeGoodInfo>(b => b.TypeGoodsId == nId);
        }

        public TypeGoodInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<TypeGoodInfo>();
        }

        /// <summary>
        /// A new record gets the next auto code, computed from existing TypeGood codes, and an
        /// empty Note; other fields keep their defaults.
        /// </summary>
        public TypeGood Funtion_GetNewData()
        {
            return new TypeGood()
            {
                TypeGoodsCode = StringAutoHelper.GetNewCode<TypeGood>(t => t.TypeGoodsCode),
                Note = string.Empty
            };
        }

        public void ShowResult_DeleteData(TypeGood data, bool result)
        {
            ViewManager.ShowResult_Delete("Loại hàng", data.TypeGoodsName, result);
        }

        public void ShowResult_InsertData(TypeGood data, bool result)
        {
            ViewManager.ShowResult_Insert("Loại hàng", data.TypeGoodsName, result);
        }

        public void ShowResult_UpdateData(TypeGood data, bool result)
        {
            ViewManager.ShowResult_Update("Loại hàng", data.TypeGoodsName, result);
        }

        #endregion

        /// <summary>
        /// Does nothing without a selection; the combo box is reloaded only when the delete
        /// succeeds.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            var TradeGoodSelect = (TradeGoodInfo)ComboBox_TradeGoods.SelectedItem;
            if (TradeGoodSelect != null)
            {
                if (DataContextHelper.DeleteGenericEntity<TradeGoodInfo>(u => u.TradeGoodsId == TradeGoodSelect.TradeGoodsId))
                    LoadData4ComboBox();
            }
        }

        /// <summary>
        /// The popup's close callback reloads the combo box only when it reports true.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var view = new Views_Others.View_AddTradeGoods();
            ViewManager.ShowPopup(view);
            var Isupdate = false;
            view.ActionWhenClose = (isupdate) =>
            {
                Isupdate = isupdate;
                if (Isupdate)
                    LoadData4ComboBox();
            };

        }
    }
}
