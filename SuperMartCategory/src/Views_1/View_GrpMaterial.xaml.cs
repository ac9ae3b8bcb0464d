/*
 * Category screen for material groups. It implements the IViewCategory_1 callbacks, which the
 * ViewCategory_1_2 helper created on first load calls to list, fetch, create, insert, update and
 * delete GrpMaterial rows, with message-box feedback. Loading registers required-field validation,
 * hides the command bar on client installs, and fills the type-goods combo from the shared cache
 * through a filtering helper. The type-goods field is required only when the config shows it. Two
 * buttons add a type of goods through a popup or delete the selected type, and each refreshes the
 * combo.
 */
using System;
using System.Linq;
using System.Windows;
using WelviNix;
using System.Linq.Expressions;
using System.Diagnostics;
using SuperMartShared.DatatCache;
using StringAuto;
using Viewer;
using SuperMartShared.Utilities;
using System.Windows.Controls;
using Controls.ComboBoxHelper;
using Utilities.Validation;
using SuperMartCategory.Views_Others;
using VMUserControls;
using SuperMartConfig;
using DBMLHelper;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_GrpMaterial.xaml
    /// </summary>
    public partial class View_GrpMaterial : VMUserControl, IViewCategory_1<GrpMaterial, GrpMaterialInfo>
    {
        private bool bIsload = false;
        private ComboBoxFilterSupport<TypeGoodInfo> cboHelper_TypeGood = null;
        /// <summary>
        /// Condition_Apply returns this validator's IsValid, so the fields registered in
        /// SetupValidator decide whether saving is allowed.
        /// </summary>
        private Validator validator = new Validator();

        /// <summary>
        /// Write-only. True hides the detail grid and the command bar together.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {

                Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public View_GrpMaterial()
        {
            InitializeComponent();

            this.Loaded -= View_GrpMaterial_Loaded;
            this.Loaded += View_GrpMaterial_Loaded;
        }

        void View_GrpMaterial_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload) return;
            bIsload = true;

            this.ViewLoadAction(() =>
            {
                this.SetupValidator();
                // Connects the summary list, detail grid and command bar to this view's callbacks,
                // keyed by GrpMaterialId.
                var helper = new ViewCategory_1_2<GrpMaterial, GrpMaterialInfo>(this, this, ListView_Sumary, Grid_Detail, Command_Category_View, g => g.GrpMaterialId);

                helper.UI_FirstControl = ComboBox_TypeGoods;

                // On client installs the command bar stays hidden regardless of IsReadOnly.
                if (Config.Instance.IsClient)
                    this.Command_Category_View.Visibility = Visibility.Collapsed;

                this.LoadData4ComboBox();
            });
        }

        private void LoadData4ComboBox()
        {
            // Resets the cache first so types added or deleted through the buttons below appear in
            // the list.
            DatatCaches.ResetTypeGood();
            var TypeGoodInfos = DatatCaches.Shared_TypeGoodInfos;

            // The selection is remembered before the source is replaced and restored by
            // TypeGoodsId rather than by object reference.
            var selectvalue = ComboBox_TypeGoods.SelectedItem as TypeGoodInfo;

            // The filter helper is created once. Later reloads only replace its Source.
            if (cboHelper_TypeGood == null)
                cboHelper_TypeGood = new ComboBoxFilterSupport<TypeGoodInfo>(ComboBox_TypeGoods, TypeGoodInfos, u => u.TypeGoodsName, null, "TypeGoodsName", Enum_ComboBoxFilterType.StartsWith);

            cboHelper_TypeGood.Source = TypeGoodInfos;
            if (selectvalue != null)
            {
                ComboBox_TypeGoods.SelectedValue = selectvalue.TypeGoodsId;
            }
            ComboBox_TypeGoods.ItemsSource = TypeGoodInfos; 
        }

        private void SetupValidator()
        {
            this.validator.AddRequiredValidator(TextBox_GrpMaterialCode, TextBox_GrpMaterialName);

            // When the type-goods field is hidden it is not validated. Funtion_GetNewData then
            // fills TypeGoodsId from the first cached type instead.
            if (!VMConfig.CategoryGrpMaterialConfigInstane.CheckShowTypeGoods)
            {
                TextBlock_TypeGoods.Visibility = Visibility.Collapsed;
                DockPanel_TypeGoods.Visibility = Visibility.Collapsed;
            }
            else
                this.validator.AddRequiredValidator(ComboBox_TypeGoods);

        }

        #region IViewCategory_1

        public bool Condition_Apply(GrpMaterialInfo data)
        {
            return this.validator.IsValid;
        }

        public bool Condition_Delete(GrpMaterialInfo data)
        {
            return true;
        }

        public bool Condition_Edit(GrpMaterialInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(GrpMaterial data)
        {
            // Returns null, not false, when the user declines, which keeps a cancelled delete
            // apart from a failed one.
            if (!MessageBoxHelper.QuesionWhenDelete("Nhóm hàng", data.GrpMaterialName))
                return null;

            return DataContextHelper.DeleteGenericEntity<GrpMaterial>(b => b.GrpMaterialId == data.GrpMaterialId);

        }

        public long? FuntionData_InsertData(GrpMaterial data)
        {
            string sGrpMaterialCode = this.TextBox_GrpMaterialCode.Text;

            // Uniqueness is checked against the text box value, not data.GrpMaterialCode. The
            // check runs only on insert, so updates are not checked for duplicate codes.
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.GrpMaterialInfos.Any(b => b.GrpMaterialCode == sGrpMaterialCode)))
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }

            // A failed insert yields null. Otherwise the id read back from data after the insert
            // is widened to long, so id 7 becomes 7L.
            var id = !DataContextHelper.InsertGenericEntity(data) ? null : (int?)data.GrpMaterialId;

            return id == null ? (long?)null : (long?)id;
        }

        public long? FuntionData_UpdateData(GrpMaterial data)
        {
            // Same result shape as insert: null on failure, otherwise the entity's id as a long.
            var id = !DataContextHelper.UpdateGenericEntity(data) ? null : (int?)data.GrpMaterialId;

            return id == null ? (long?)null : (long?)id;
        }

        public GrpMaterial Funtion_GetData(GrpMaterialInfo info)
        {
            // Debug.Assert only fires in debug builds. In release a null info throws on the next
            // line.
            Debug.Assert(info != null);

            // Copies the id into a local so the query expression captures a plain value.
            var nId = info.GrpMaterialId;

            return DataContextHelper.GetGenericEntity<GrpMaterial>(b => b.GrpMaterialId == nId);
        }

        public GrpMaterialInfo Funtion_GetDataInfo(GrpMaterial data)
        {
            Debug.Assert(data != null);

            var nId = data.GrpMaterialId;

            return DataContextHelper.GetGenericEntity<GrpMaterialInfo>(b => b.GrpMaterialId == nId);
        }

        public GrpMaterialInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<GrpMaterialInfo>();
        }

        public GrpMaterial Funtion_GetNewData()
        {
            var Data = new GrpMaterial() { GrpMaterialCode = StringAutoHelper.GetNewCode<GrpMaterial>(m => m.GrpMaterialCode, null, 4), Note = string.Empty };

            if (!VMConfig.CategoryGrpMaterialConfigInstane.CheckShowTypeGoods)
            {
                // If the cache is empty, a message box is shown and TypeGoodsId keeps its default
                // value.
                var firstTypeGood = DatatCaches.Shared_TypeGoodInfos.FirstOrDefault();
                if (firstTypeGood != null)
                    Data.TypeGoodsId = firstTypeGood.TypeGoodsId;
                else
                    MessageBoxHelper.ShowMessageBox("Thông báo cho Hoàng Phúc giải quyết");

            }
            return Data;
        }

        public void ShowResult_DeleteData(GrpMaterial data, bool result)
        {
            ViewManager.ShowResult_Delete("Nhóm hàng", data.GrpMaterialName, result);
        }

        public void ShowResult_InsertData(GrpMaterial data, bool result)
        {
            ViewManager.ShowResult_Insert("Nhóm hàng", data.GrpMaterialName, result);
        }

        public void ShowResult_UpdateData(GrpMaterial data, bool result)
        {
            ViewManager.ShowResult_Update("Nhóm hàng", data.GrpMaterialName, result);
        }

        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var view = new View_AddTypeGoods();
            ViewManager.ShowPopup(view);
            bool Isupdate = false;

            // The callback is attached after ShowPopup. The combo is reloaded only when the popup
            // reports a change.
            view.ActionWhenClose = isupdate =>
            {
                Isupdate = isupdate;

                if (Isupdate)
                    this.LoadData4ComboBox();
            };
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Does nothing without a selection. The combo is reloaded only after a successful
            // delete.
            var TypeGoodSelect = (TypeGoodInfo)this.ComboBox_TypeGoods.SelectedItem;

            if (TypeGoodSelect == null)
                return;

            // Deletes by TypeGoodsId immediately, with no confirmation prompt.
            if (DataContextHelper.DeleteGenericEntity<TypeGoodInfo>(u => u.TypeGoodsId == TypeGoodSelect.TypeGoodsId))
            {
                this.LoadData4ComboBox();
            }
        }
    }
}
