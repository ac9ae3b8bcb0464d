/*
 * Shows a popup form that creates a single GrpMaterial and requires a type-goods entry to be
 * chosen in a filterable combo box. On the first Loaded event it binds a new GrpMaterial to the
 * detail grid. Inside ViewLoadAction it then wires the Add and Exit buttons and fills the combo
 * box. Add checks, in this order, the code, the name, the type-goods selection and the uniqueness
 * of the code, and then inserts. Two extra handlers manage the type-goods list: one opens
 * View_AddTypeGoods and reloads on success, and the other deletes the selected entry and reloads.
 * LoadData4ComboBox rebuilds the list from the shared cache and keeps the earlier selection.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Controls.ComboBoxHelper;
using DBMLHelper;
using WelviNix;
using SuperMartShared.Utilities;
using StringAuto;
using Viewer;
using VMUserControls;
using System.Linq.Expressions;
using System.Data.Linq;

namespace SuperMartCategory.Views_Others
{
    /// <summary>
    /// Interaction logic for View_AddGrpMaterial.xaml
    /// </summary>
    public partial class View_AddGrpMaterial : VMUserControl,  IView
    {
        /// <summary>
        /// Ensures the Loaded setup runs only once for this control.
        /// </summary>
        bool bIsload = false;

        public View_AddGrpMaterial()
        {
            InitializeComponent();

            Loaded -= View_AddGrpMaterial_Loaded;
            Loaded += View_AddGrpMaterial_Loaded;
        }

        #region Current

        GrpMaterial CurrentGrpMaterial
        {
            get { return (GrpMaterial)Grid_Detail.DataContext; }
            set { Grid_Detail.DataContext = value; } 
        }

        /// <summary>
        /// Returns null when nothing is selected, and that null blocks Add.
        /// </summary>
        TypeGoodInfo CurrentTypeGood
        {
            get { return (TypeGoodInfo)ComboBox_TypeGoods.SelectedItem; }
        }
        #endregion //Current

        void View_AddGrpMaterial_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            // The record is bound before ViewLoadAction runs, while the button wiring and the
            // combo loading happen inside it.
            CurrentGrpMaterial = new GrpMaterial()
            {
                GrpMaterialCode = StringAutoHelper.GetNewCode<GrpMaterialInfo>(m => m.GrpMaterialCode),
                GrpMaterialName = String.Empty,
                Note = String.Empty,
            };

            ViewerHelper.ViewLoadAction(this, () =>
            {

                Button_Add.Click -= Button_Add_Click;
                Button_Add.Click += Button_Add_Click;

                Button_Exit.Click -= Button_Exit_Click;
                Button_Exit.Click += Button_Exit_Click;

                LoadData4ComboBox();
            });
        }

        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ActionWhenClose(false);
            ViewManager.ClosePopup(this);
        }

        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            
            GrpMaterial instance = CurrentGrpMaterial;
            // The code is copied to a local so the query expression captures a plain string.
            String sGrpMaterialCode = instance.GrpMaterialCode;
            if (String.IsNullOrEmpty(instance.GrpMaterialCode))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập mã nhóm hàng");
                TextBox_GrpMaterialCode.Focus();
            }
            else if (String.IsNullOrEmpty(instance.GrpMaterialName))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập tên nhóm hàng");
                TextBox_GrpMaterialName.Focus();
            }
            else if (CurrentTypeGood == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn loại hàng hóa");
                ComboBox_TypeGoods.Focus();
            }
            else if (DataContextHelper.ExecExpression((WelviNixDataContext dc) => dc.GrpMaterialInfos.Any(b => b.GrpMaterialCode == sGrpMaterialCode)))
            {
                MessageBoxHelper.ShowMessageBox("Mã nhóm hàng đã tồn tại");
                TextBox_GrpMaterialCode.Focus();
            }
            else if (DataContextHelper.InsertGenericEntity(instance))
            {
                ActionWhenClose(true);
                ViewManager.ClosePopup(this);
            }

        }

        private void LoadData4ComboBox()
        {
            // The cache is reset each time the list loads, including after the add and delete
            // buttons, before Shared_TypeGoodInfos is read.
            SuperMartShared.DatatCache.DatatCaches.ResetTypeGood();
            var ltTypeGoodInfos = SuperMartShared.DatatCache.DatatCaches.Shared_TypeGoodInfos;
            // The current selection is taken before the source is replaced, so it can be restored
            // afterwards.
            var selTypeGood = ComboBox_TypeGoods.SelectedItem as TypeGoodInfo;
            // The filter helper is built only on the first load, matches any part of
            // TypeGoodsName, and later loads only replace its Source.
            if (cboHelper_TypeGood == null)
                cboHelper_TypeGood = new ComboBoxFilterSupport<TypeGoodInfo>(ComboBox_TypeGoods, ltTypeGoodInfos, u => u.TypeGoodsName, null, "TypeGoodsName", Enum_ComboBoxFilterType.Or_AnySearchMatching);
            cboHelper_TypeGood.Source = ltTypeGoodInfos;
            if (selTypeGood != null)
            {
                // Reselects by TypeGoodsId rather than by the old item object.
                ComboBox_TypeGoods.SelectedValue = selTypeGood.TypeGoodsId;
            }
            ComboBox_TypeGoods.ItemsSource = ltTypeGoodInfos;
        }

        #region ActionWhenClose
        public Action<bool> ActionWhenClose;
        #endregion // ActionWhenClose

        /// <summary>
        /// Stays null until the first LoadData4ComboBox call and is reused after that.
        /// </summary>
        ComboBoxFilterSupport<TypeGoodInfo> cboHelper_TypeGood = null;

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            View_AddTypeGoods addTypeGood = new View_AddTypeGoods();

            ViewManager.ShowPopup(addTypeGood);

            // The local only records the flag passed back when the add-type-goods popup closes.
            bool Isupdate = false;
            addTypeGood.ActionWhenClose = (isupdate) =>
            {
                Isupdate = isupdate;
                // Reloads the combo box only when the popup reports that an entry was added.
                if(Isupdate)LoadData4ComboBox();
            };
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // If nothing is selected the cast gives null, and the handler does nothing.
            var TypeGoodSelect = (TypeGoodInfo)ComboBox_TypeGoods.SelectedItem;
            if (TypeGoodSelect != null)
            {
                // Reloads only when the delete succeeds, so a failed delete leaves the list as it
                // is.
                if (DataContextHelper.DeleteGenericEntity<TypeGoodInfo>(u => u.TypeGoodsId == TypeGoodSelect.TypeGoodsId))
                LoadData4ComboBox();
            }
        }
    }
}
