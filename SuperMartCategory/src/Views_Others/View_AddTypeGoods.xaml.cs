using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Controls.ComboBoxHelper;
using DBMLHelper;
using Microsoft.Win32;
using StringAuto;
using WelviNix;
using SuperMartShared.DatatCache;
using SuperMartShared.Utilities;
using Viewer;

namespace SuperMartCategory.Views_Others
{
    /// <summary>
    /// Interaction logic for View_AddTypeGoods.xaml
    /// </summary>
    public partial class View_AddTypeGoods : VMUserControls.VMUserControl, IView
    {
        /// <summary>
        /// Called with true after a successful insert and with false on Exit, with no null check,
        /// so the caller must set it before either button is clicked.
        /// </summary>
        public System.Action<bool> ActionWhenClose;
        #region Property
        /// <summary>
        /// Limits the Loaded setup to a single run.
        /// </summary>
        private bool bIsload = false;
        #endregion

        #region Public Methods
        public View_AddTypeGoods()
        {
            this.InitializeComponent();
            this.Loaded -= View_AddTypeGoods_Loaded;
            this.Loaded += View_AddTypeGoods_Loaded;
        }
        #endregion
        #region Private Properties

        /// <summary>
        /// The record being edited is the Grid_Detail DataContext; the getter casts it back to
        /// TypeGood.
        /// </summary>
        private TypeGood CurrentTypeGood
        {
            get
            {
                return (TypeGood)Grid_Detail.DataContext;
            }
            set
            {
                Grid_Detail.DataContext = value;
            }
        }
        /// <summary>
        /// Null when nothing is selected; Add uses it only to require a selection.
        /// </summary>
        private TradeGoodInfo CurrentTradeGood
        {
            get
            {
                return (TradeGoodInfo)ComboBox_TradeGoods.SelectedItem;
            }
        }
        #endregion
        private void View_AddTypeGoods_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;
            bIsload = true;
            this.ViewLoadAction(
                () =>
                {
                    // The code is generated from existing TypeGoodInfo codes. The name and note
                    // start as empty strings, so an untouched name fails the IsNullOrEmpty check
                    // in Add.
                    CurrentTypeGood = new TypeGood()
                    {
                        TypeGoodsCode = StringAutoHelper.GetNewCode<TypeGoodInfo>(m => m.TypeGoodsCode),
                        TypeGoodsName = string.Empty,
                        Note = string.Empty
                    };
                    LoadData4ComboBox();
                    // Removing before adding keeps one handler per button.
                    this.Button_Add.Click -= Button_Add_Click;
                    this.Button_Add.Click += Button_Add_Click;

                    this.Button_Exit.Click -= Button_Exit_Click;
                    this.Button_Exit.Click += Button_Exit_Click;
                    this.ComboBox_TradeGoods.Focus();
                });
        }

        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ActionWhenClose(false);
            ViewManager.ClosePopup(this);
        }

        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            var data = CurrentTypeGood;
            // Each check shows a message, focuses the offending control and returns on the first
            // failure.
            var sTypeGoodsCode = data.TypeGoodsCode;
            if (string.IsNullOrEmpty(data.TypeGoodsCode))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập mã loại hàng");
                TextBox_TypeGoodsCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(data.TypeGoodsName))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập tên loại hàng");
                TextBox_TypeGoodsName.Focus();
                return;
            }
            // Rejects a code already present in TypeGoodInfos.
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.TypeGoodInfos.Any(b => b.TypeGoodsCode == sTypeGoodsCode)))
            {
                MessageBoxHelper.ShowMessageBox("Mã loại hàng đã tồn tại");
                TextBox_TypeGoodsCode.Focus();
                return;
            }
            if (CurrentTradeGood == null)
            {
                MessageBoxHelper.ShowMessageBox("Chọn ngành hàng");
                ComboBox_TradeGoods.Focus();
                return;
            }
            // If the insert fails, the popup stays open and ActionWhenClose is not called.
            if (DataContextHelper.InsertGenericEntity<TypeGood>(data))
            {
                ActionWhenClose(true);
                ViewManager.ClosePopup(this);
            }
        }
        /// <summary>
        /// Mirrors View_TypeGoods.LoadData4ComboBox: it resets the cache, reuses the lazily created
        /// filter helper and reselects the prior trade good by TradeGoodsId.
        /// </summary>
        private void LoadData4ComboBox()
        {
            DatatCaches.ResetTradeGood();
            var dKhohangs = DatatCaches.Shared_TradeGoodInfos;

            var k = ComboBox_TradeGoods.SelectedItem as TradeGoodInfo;
            if (cboHelper_TradeGood == null)
                cboHelper_TradeGood = new ComboBoxFilterSupport<TradeGoodInfo>(ComboBox_TradeGoods, dKhohangs, u => u.TradeGoodsName);
            cboHelper_TradeGood.Source = dKhohangs;

            if (k != null)
            {
                ComboBox_TradeGoods.SelectedValue = k.TradeGoodsId;
            }
            ComboBox_TradeGoods.ItemsSource = dKhohangs;
        }

        /// <summary>
        /// Without a selection nothing happens; the combo box is reloaded only when the delete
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
        #region Construction
        private Controls.ComboBoxHelper.ComboBoxFilterSupport<WelviNix.TradeGoodInfo> cboHelper_TradeGood = null;

        #endregion

        /// <summary>
        /// Opens a nested popup for adding a trade good and reloads the combo box only when that
        /// popup reports a change.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var view = new View_AddTradeGoods();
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
