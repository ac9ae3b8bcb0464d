/*
 * Lets the user create, edit and retire per-item discounts, where one entry form can fan out into
 * a discount row for every matching material. The control implements IViewCategory, so a
 * ViewCategory built on first load calls its Condition_, FuntionData_, Funtion_ and ShowResult_
 * members to validate, fetch, save and report on DisCountOnItem rows. The trade good, type good
 * and group combos cascade into each other. Together with the supplier picker, they set the filter
 * on the material picker. On insert, those same selections decide which cached materials receive a
 * row. On edit, the selectors are disabled once the record has an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using WelviNix;
using DBMLHelper;
using SuperMartShared.DatatCache;
using SuperMartConfig;
using System.Data.Linq;
using Shared;
using Shared.ControlLocker;
using Viewer;
using Utilities.Validation;
using System.ComponentModel;
using WelviNix.Data;
using Controls;
using ThreadHelper;
using SuperMartShared;
using ExpressionHelper;
using Controls.ComboBoxHelper;
using Assergs.Windows.Controls;
using Viewer.UserControls;
using XceedGrid;
using CloneHelper;
using VMUserControls;
using SuperMartShared.Converters;
using MessageBoxHelper = Viewer.MessageBoxHelper;
using SuperMartShared.Utilities;
namespace SuperMartDiscount
{
    /// <summary>
	/// Interaction logic for DiscountMoneyOnItem_Category.xaml
	/// </summary>
	public partial class DiscountMoneyOnItem_Category : VMUserControl
        , IViewCategory<DisCountOnItem, DisCountOnItemInfo>
    {
        #region Constructors
        public DiscountMoneyOnItem_Category()
        {
            this.InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription to Loaded.
            this.Loaded -= DiscountMoneyOnItem_Category_Loaded;
            this.Loaded += DiscountMoneyOnItem_Category_Loaded;
        }
        #endregion

        #region Field(s)

        /// <summary>
        /// Set on the first Loaded. WPF can raise Loaded again when the control is re-added to a
        /// visual tree, and the setup below must run only once.
        /// </summary>
        bool bIsload = false;
        /// <summary>
        /// Created inside the load callback. It drives the list, the detail grid and the command
        /// bar through this control's IViewCategory members.
        /// </summary>
        ViewCategory<DisCountOnItem, DisCountOnItemInfo> view;
        /// <summary>
        /// Holds the required-field rules. Its IsValid result is what Condition_Apply returns.
        /// </summary>
        Validator validator = new Validator();
        ComboBoxFilterSupport<TradeGoodInfo> cboFilterTradeGood;
        /// <summary>
        /// Replaced by a narrowed instance whenever the trade good combo changes selection; the
        /// group field is replaced the same way when the type changes.
        /// </summary>
        ComboBoxFilterSupport<TypeGoodInfo> cboFilterTypeGood;
        ComboBoxFilterSupport<GrpMaterialInfo> cboFilterGroup;

        #endregion

        #region Customerized on contorl(s)

        MaterialInfo Current_Material
        {
            get
            {
                return this.MaterialControl_Sell.Current_MaterialInfo;
            }
        }

        /// <summary>
        /// Each of these casts the combo's SelectedItem and is null when nothing is selected. The
        /// material filters and the insert logic treat null as no restriction.
        /// </summary>
        TradeGoodInfo Current_TradeGood
        {
            get
            {
                return (TradeGoodInfo)this.ComboBox_TradeGood.SelectedItem;
            }
        }

        TypeGoodInfo Current_TypeGood
        {
            get
            {
                return (TypeGoodInfo)this.ComboBox_TypeGood.SelectedItem;
            } 
        }

        SupplierInfo Current_Supplier
        {
            get
            {
                return this.SupplierControl_Discount.Current_SupplierInfo;
            }
        }

        GrpMaterialInfo Current_GrpMaterial
        {
            get
            {
                return (GrpMaterialInfo)this.ComboBox_GrpMaterial.SelectedItem;
            }
        }

        #endregion

        #region Froms

        public bool IsReadOnly
        {
            set
            {
                // True hides both the detail grid and the command bar; false shows both.
                this.Grid_DiscountOnItem.Visibility = this.Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        #endregion

        #region Controls Handlers

        #region Initializes

        void DiscountMoneyOnItem_Category_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.bIsload) return;
            this.bIsload = true;
            // The combos' SelectionChanged handlers are attached later, in SetupEvent, so filling
            // the combos here triggers none of the cascade logic.
            this.LoadData2ComboBox();
            this.SetupCannotChangeMaterialInfoWhenEdit();
            this.ViewLoadAction(delegate
            {
                this.SetupValidator();
                this.SetupEvent();
                // Initialize view
                this.view = new ViewCategory<DisCountOnItem, DisCountOnItemInfo>(this, this, ListView_Sumary, Grid_DiscountOnItem,
                    Command_Category_View,
                    delegate(DisCountOnItemInfo b)
                    {
                        // Key selector the view uses to identify a row in the list.
                        return b.DisCountOnItemId;
                    },
                    this.UILocker_Master,
                    this.UILocker_Detail)
                {
                    UI_FirstControl = this.ComboBox_TradeGood
                };

                // With client configuration, the command bar is hidden.
                if (Config.Instance.IsClient)                    
                    this.Command_Category_View.Visibility = Visibility.Hidden;

                // Routes entity property changes from the view to Entity_PropertyChanged for the
                // percent recalculation.
                this.view.Entity_PropertyChanged = new Action<DisCountOnItem, PropertyChangedEventArgs>(Entity_PropertyChanged);
            });
        }

        void Entity_PropertyChanged(DisCountOnItem sender, PropertyChangedEventArgs e)
        {
            // Reacts only to DiscountPerent changes. The percent is re-read from the text box
            // rather than from the entity. Non-integer text, or no picked material, leaves both
            // amounts unchanged.
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<DisCountOnItem, int>(m => m.DiscountPerent))
            {
                int p = 0;
                if (Current_Material != null && int.TryParse(this.TextBox_DiscountPercent.Text, out p))
                {
                    // Example: SellPrice 200 with text 15 gives 200 * 15 / 100 = 30 off and
                    // TotalMoney 170. Setting these two properties does not re-enter this branch,
                    // since only DiscountPerent is matched.
                    decimal dm = Current_Material.SellPrice * p / 100;
                    sender.DiscountMoney = dm;
                    sender.TotalMoney = Current_Material.SellPrice - dm;
                }
            }
        }

        /// <summary>
        /// The click and supplier handlers are detached before being attached, so a repeat call
        /// does not double them. The three combo handlers are only added.
        /// </summary>
        void SetupEvent()
        {
            this.CheckBox_IsDisplayItem.Click -= new RoutedEventHandler(CheckBox_IsDisplayItem_Click);
            this.CheckBox_IsDisplayItem.Click += new RoutedEventHandler(CheckBox_IsDisplayItem_Click);
            this.SupplierControl_Discount.SelectionChanged -= new SelectionChangedEventHandler(SupplierControl_Discount_SelectionChanged);
            this.SupplierControl_Discount.SelectionChanged += new SelectionChangedEventHandler(SupplierControl_Discount_SelectionChanged);
            this.ComboBox_TradeGood.SelectionChanged += new SelectionChangedEventHandler(ComboBox_TradeGood_SelectionChanged);
            this.ComboBox_TypeGood.SelectionChanged += new SelectionChangedEventHandler(ComboBox_TypeGood_SelectionChanged);
            this.ComboBox_GrpMaterial.SelectionChanged += new SelectionChangedEventHandler(ComboBox_GrpMaterial_SelectionChanged);
        }

        /// <summary>
        /// A picked group clears the supplier and limits materials to that group, plus any trade
        /// good or type still selected. Clearing the group lets every material through, whatever
        /// the other combos hold. Either way, the picker's source is rebuilt and its selection
        /// cleared.
        /// </summary>
        void ComboBox_GrpMaterial_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_GrpMaterial != null)
            {
                this.SupplierControl_Discount.Clear();
                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                    {
                        return (Current_TradeGood == null || m.TradeGoodsId == Current_TradeGood.TradeGoodsId) && (Current_TypeGood == null || m.TypeGoodsId == Current_TypeGood.TypeGoodsId) &&
                            m.GrpMaterialId == Current_GrpMaterial.GrpMaterialId;
                    };
            }
            else
                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                {
                    return true;
                };
            this.MaterialControl_Sell.ResetItemSource();
            this.MaterialControl_Sell.Clear();
        }

        /// <summary>
        /// Besides setting the material filter, this rebuilds the group combo's filter support so
        /// it lists only groups of the picked type. The Where is deferred and re-reads
        /// Current_TypeGood when enumerated, hence its own null check.
        /// </summary>
        void ComboBox_TypeGood_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_TypeGood != null)
            {
                this.SupplierControl_Discount.Clear();
                this.cboFilterGroup = new ComboBoxFilterSupport<GrpMaterialInfo>(this.ComboBox_GrpMaterial,
                    DatatCaches.Shared_GrpMaterialInfos.Where(g => Current_TypeGood != null && g.TypeGoodsId == Current_TypeGood.TypeGoodsId),
                    t => t.GrpMaterialName, "GrpMaterialName");

                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                   {
                       return (Current_TradeGood == null || m.TradeGoodsId == Current_TradeGood.TradeGoodsId) &&
                           m.TypeGoodsId == Current_TypeGood.TypeGoodsId && (Current_GrpMaterial == null || m.GrpMaterialId == Current_GrpMaterial.GrpMaterialId);
                   };
            }
            else
                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                {
                    return true;
                };
            this.MaterialControl_Sell.ResetItemSource();
            this.MaterialControl_Sell.Clear();
        }

        /// <summary>
        /// Same pattern one level up: a picked trade good narrows the type combo to its types. The
        /// material filter requires that trade good and honours any type or group still selected.
        /// </summary>
        void ComboBox_TradeGood_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_TradeGood != null)
            {
                this.SupplierControl_Discount.Clear();
                this.cboFilterTypeGood = new ComboBoxFilterSupport<TypeGoodInfo>(this.ComboBox_TypeGood,
                    DatatCaches.Shared_TypeGoodInfos.Where(t => Current_TradeGood != null && t.TradeGoodsId == Current_TradeGood.TradeGoodsId),
                    t => t.TypeGoodsName, "TypeGoodsName");

                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                   {
                       return m.TradeGoodsId == Current_TradeGood.TradeGoodsId && (Current_TypeGood == null || m.TypeGoodsId == Current_TypeGood.TypeGoodsId)
                       && (Current_GrpMaterial == null || m.GrpMaterialId == Current_GrpMaterial.GrpMaterialId);
                   };
            }
            else
                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                {
                    return true;
                };
            this.MaterialControl_Sell.ResetItemSource();
            this.MaterialControl_Sell.Clear();
        }

        /// <summary>
        /// A picked supplier nulls all three combos, and the combo handlers in turn clear the
        /// supplier. Nulling the combos raises their SelectionChanged handlers, which reset the
        /// filter to accept all. The supplier filter is assigned after them, so it is the one left
        /// in place.
        /// </summary>
        void SupplierControl_Discount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_Supplier != null)
            {
                this.ComboBox_GrpMaterial.SelectedItem = null;
                this.ComboBox_TradeGood.SelectedItem = null;
                this.ComboBox_TypeGood.SelectedItem = null;
                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                {
                    return m.SupplierId == Current_Supplier.SupplierId;
                };
            }
            else
                this.MaterialControl_Sell.FilterCondition4ItemSource = delegate(MaterialInfo m)
                {
                    return true;
                };
            this.MaterialControl_Sell.ResetItemSource();
            this.MaterialControl_Sell.Clear();
        }

        /// <summary>
        /// Initial filter support: types are filtered by the current trade good and groups by the
        /// current type, with null meaning all.
        /// </summary>
        void LoadData2ComboBox()
        {
            cboFilterTradeGood = new ComboBoxFilterSupport<TradeGoodInfo>(this.ComboBox_TradeGood, DatatCaches.Shared_TradeGoodInfos, t => t.TradeGoodsName, "TradeGoodsName");
            cboFilterTypeGood = new ComboBoxFilterSupport<TypeGoodInfo>(this.ComboBox_TypeGood, DatatCaches.Shared_TypeGoodInfos,
                t => t.TypeGoodsName, c => Current_TradeGood == null || Current_TradeGood.TradeGoodsId == c.TradeGoodsId, "TypeGoodsName");
            cboFilterGroup = new ComboBoxFilterSupport<GrpMaterialInfo>(this.ComboBox_GrpMaterial, DatatCaches.Shared_GrpMaterialInfos,
                t => t.GrpMaterialName, c => Current_TypeGood == null || Current_TypeGood.TypeGoodsId == c.TypeGoodsId, "GrpMaterialName");
        }

        void SetupCannotChangeMaterialInfoWhenEdit()
        {
            // The selection controls are passed to UILocker_Detail.Excluding. Their editability is
            // driven instead by SetupCannotChangeMaterialInfoWhenEdit_SetCanEdit from the
            // DataContext handler below.
            this.UILocker_Detail.Excluding(this.MaterialControl_Sell, this.ComboBox_GrpMaterial, this.ComboBox_TradeGood, this.ComboBox_TypeGood, this.SupplierControl_Discount);
            this.Grid_DiscountOnItem.DataContextChanged += new DependencyPropertyChangedEventHandler(Grid_DiscountOnItem_DataContextChanged);
        }

        /// <summary>
        /// A DataContext with DisCountOnItemId 0 is an unsaved row, so the selectors are unlocked;
        /// a saved row locks them. The entity's PropertyChanged is watched so the lock follows the
        /// id once the row is saved.
        /// </summary>
        void Grid_DiscountOnItem_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DisCountOnItem dis = (DisCountOnItem)Grid_DiscountOnItem.DataContext;
            if (dis != null)
            {
                SetupCannotChangeMaterialInfoWhenEdit_SetCanEdit(dis.DisCountOnItemId == 0);  
                dis.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(DisCountOnItem_Editing_PropertyChanged_4SetupCannotChangeMaterialInfoWhenEdit);
            }
        }

        void SetupCannotChangeMaterialInfoWhenEdit_SetCanEdit(bool bCanEdit)
        {
            this.MaterialControl_Sell.IsReadOnly = !bCanEdit;
            this.SupplierControl_Discount.IsReadOnly = !bCanEdit;
            this.ComboBox_GrpMaterial.IsEnabled = this.ComboBox_TradeGood.IsEnabled = this.ComboBox_TypeGood.IsEnabled = bCanEdit;
        }

        /// <summary>
        /// Re-applies the lock while the entity is still the grid's DataContext. For an entity that
        /// has since been replaced, the handler detaches itself instead, so old rows stop driving
        /// the controls.
        /// </summary>
        void DisCountOnItem_Editing_PropertyChanged_4SetupCannotChangeMaterialInfoWhenEdit(object sender, PropertyChangedEventArgs e)
        {
            DisCountOnItem dis = sender as DisCountOnItem;
            if (dis != null)
            {
                if (dis == (DisCountOnItem)Grid_DiscountOnItem.DataContext)
                {                    
                    SetupCannotChangeMaterialInfoWhenEdit_SetCanEdit(dis.DisCountOnItemId == 0);
                }
                else
                {
                    dis.PropertyChanged -= DisCountOnItem_Editing_PropertyChanged_4SetupCannotChangeMaterialInfoWhenEdit;
                }
            }
        }

        #endregion

        void CheckBox_IsDisplayItem_Click(object sender, RoutedEventArgs e)
        {
            // The query runs off the UI thread under UILocker_Master. The results are bound back
            // on the main thread through a fresh DataGridCollectionViewSource, which replaces the
            // list's previous binding.
            Runner.RunInBackground(delegate
                {
                    DisCountOnItemInfo[] listdata = null;
                    listdata = Funtion_GetDataInfos();
                    Runner.RunInMainThread(delegate
                        {
                            Xceed.Wpf.DataGrid.DataGridCollectionViewSource myCollection;
                            myCollection = new Xceed.Wpf.DataGrid.DataGridCollectionViewSource();
                            myCollection.Source = listdata;
                            ListView_Sumary.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding() { Source = myCollection });
                            ListView_Sumary.Items.Refresh();
                        });
                },
                this.UILocker_Master);            
        }

        #endregion

        #region Validator

        void SetupValidator()
        {
            // These three text boxes must be non-empty for Condition_Apply to pass.
            this.validator.AddRequiredValidator(TextBox_QuantityMin, TextBox_DiscountMoney, TextBox_DiscountPercent);
        }

        #endregion

        #region IViewCategory<DisCountOnItem, DisCountOnItemInfo> Members
        public bool Condition_Apply(DisCountOnItemInfo data)
        {
            return this.validator.IsValid;
        }

        /// <summary>
        /// Deleting and editing are always allowed here; the checks that can refuse sit in
        /// FuntionData_DeleteData and FuntionData_UpdateData.
        /// </summary>
        public bool Condition_Delete(DisCountOnItemInfo data)
        {
            return true;
        }

        public bool Condition_Edit(DisCountOnItemInfo data)
        {
            return true;
        }

        public bool? FuntionData_DeleteData(DisCountOnItem data)
        {
            // Null means the user declined the confirmation and nothing was changed.
            if (!MessageBoxHelper.QuesionWhenDelete("Chiết khấu ", data.ItemCode))
                return null;

            // A discount starting today or earlier is kept and only marked Disable; a future one
            // is removed outright. Example: FromTime today means the row is disabled; FromTime
            // tomorrow means it is deleted.
            if (data.FromTime <= DateTime.Now.Date)
            {
                data.Disable = true;
                return DataContextHelper.UpdateGenericEntity<DisCountOnItem>(data, true, b => b.DisCountOnItemId == data.DisCountOnItemId);
            }
            else
            return DataContextHelper.DeleteGenericEntity<DisCountOnItem>(b => b.DisCountOnItemId == data.DisCountOnItemId);

        }

        public long? FuntionData_InsertData(DisCountOnItem data)
        {
            DisCountOnItem existData;
            List<MaterialInfo> listMaterial = new List<MaterialInfo>();
            // Both dates must be set; an empty date picker stops the save here.
            if (!datePicker_StartDate.SelectedDate.HasValue || !datePicker_EndDate.SelectedDate.HasValue) return null;
            // The overlap search uses the picker dates, while the saved rows take FromTime and
            // ToTime from the entity.
            DateTime StartDate=datePicker_StartDate.SelectedDate.Value, EndDate = datePicker_EndDate.SelectedDate.Value;
            // The selections are captured once into locals, so the lambdas below see fixed values.
            TradeGoodInfo tradegood = Current_TradeGood;
            TypeGoodInfo typegood = Current_TypeGood;
            GrpMaterialInfo GrpMaterial = Current_GrpMaterial;
            MaterialInfo menuItem = Current_Material;
            SupplierInfo Supplier = Current_Supplier;
            // A DiscountMoney of zero or less is rejected only when no trade good, type, group or
            // supplier is chosen. With any of them set, a percent-only discount passes.
            // QuantityMin must be positive in every case; the new-data default of 1.0 passes.
            if (data.DiscountMoney<=0 && Current_TradeGood == null && Current_TypeGood == null && Current_GrpMaterial == null && Current_Supplier == null)
            {
                MessageBoxHelper.ShowMessageBox("Tiền chiết khấu phải lớn hơn 0!", "SuperMart thông báo");
                TextBox_DiscountMoney.Focus();
                return null;
            }
            else if (data.QuantityMin <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Số lượng tối thiểu phải lớn hơn 0!", "SuperMart thông báo");
                TextBox_QuantityMin.Focus();
                return null;
            }

            // FromTime may equal ToTime, giving a one-day discount, but may not follow it. It also
            // may not lie before today's date.
            if (data.FromTime > data.ToTime)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải nhỏ hơn hoặc bằng ngày kết thúc", "SuperMart thông báo");
                return null;
            }
            else if(data.FromTime < DateTime.Now.Date)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải lớn hơn hoặc bằng ngày hiện tại", "SuperMart thông báo");
                return null;
            }
            // Tìm hàng hóa được chiết khấu
            if (tradegood != null)
                listMaterial = DatatCaches.Shared_MaterialInfos.Where(m => m != null && m.TradeGoodsId == tradegood.TradeGoodsId).ToList();
            // Each later selection overwrites the list, so the narrowest choice wins: material
            // over group over type over trade good.
            if (typegood != null)
                listMaterial = DatatCaches.Shared_MaterialInfos.Where(m => m != null && m.TypeGoodsId == typegood.TypeGoodsId).ToList();
            if (GrpMaterial != null)
                listMaterial = DatatCaches.Shared_MaterialInfos.Where(m => m != null && m.GrpMaterialId == GrpMaterial.GrpMaterialId).ToList();
            if (menuItem != null)
                listMaterial = DatatCaches.Shared_MaterialInfos.Where(m => m != null && m.MaterialId == menuItem.MaterialId).ToList();
            // Supplier materials come from the sp_GetMaterial4Supplier stored procedure rather
            // than the cache, and only when no single material is picked.
            if (Supplier != null && menuItem == null)
            {
                using (var db = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                {
                    listMaterial = db.sp_GetMaterial4Supplier(Supplier.SupplierId).ToList().Select(s => Converter2ListMaterial(s)).ToList();
                }
            }
            // An empty match stops the save with a message before any row is written.
            if (listMaterial == null || listMaterial.Count == 0)
            {
                MessageBoxHelper.ShowMessageBox("Không tồn tại hàng hóa!", "SuperMart thông báo");
                return null;
            }
            foreach (var m in listMaterial)
            {
                // Overlap test by date only, against discounts for the same item that are not
                // disabled. It matches when the existing start falls inside the new range, the
                // existing end falls inside it, or the new range lies inside the existing one.
                // Example: new 5–10 against existing 8–15 matches on the start 8; against 1–20 it
                // matches on containment.
                existData = DataContextHelper.GetGenericEntity<DisCountOnItem>(d => (d.Disable != true && d.ItemId == m.MaterialId &&
                    (StartDate.Date <= d.FromTime.Date && EndDate.Date >= d.FromTime.Date ||
                    StartDate.Date <= d.ToTime.Date && EndDate.Date >= d.ToTime.Date ||
                    StartDate.Date >= d.FromTime.Date && EndDate.Date <= d.ToTime.Date)));
                // An overlapping item is reported and skipped; the remaining items are still
                // inserted.
                if (existData != null)
                {
                    MessageBoxHelper.ShowMessageBox( "Mã hàng "+m.MaterialCode + " đã có khuyến mãi trong thời gian này", "SuperMart thông báo");
                    continue;
                }
                    // Each material gets its own row copying the shared terms. A zero
                    // DiscountMoney is derived from the percent of that item's own price, so
                    // SellPrice 25000 at 10 percent gives 2500. A non-zero amount is used as is
                    // for every item.
                    DisCountOnItem dis = new DisCountOnItem()
                    {
                        DiscountMoney = data.DiscountMoney == 0 ? m.SellPrice * data.DiscountPerent / 100 : data.DiscountMoney,
                        DiscountPerent = data.DiscountPerent,
                        FromTime = data.FromTime,
                        ItemCode = m.MaterialCode,
                        ItemName = m.MaterialName,
                        ItemId = m.MaterialId,
                        Price = m.SellPrice,
                        QuantityMin = data.QuantityMin,
                        Unit = m.UnitName,
                        ToTime = data.ToTime,
                        Disable = false,
                        IsActive=true,
                    };

                    DataContextHelper.InsertGenericEntity<DisCountOnItem>(dis);
            }
            // Returns 1 once the loop ends, whether rows were inserted or all were skipped. Null
            // comes only from the checks above.
            return 1;
        }

        /// <summary>
        /// Maps a stored-procedure row to a MaterialInfo, turning the unit id into a name. A null
        /// row becomes an empty material with MaterialId 0.
        /// </summary>
        MaterialInfo Converter2ListMaterial(sp_GetMaterial4SupplierResult s)
        {
            if (s != null)
                return new MaterialInfo()
                {
                    MaterialCode = s.MaterialCode,
                    MaterialId = s.MaterialId,
                    MaterialName = s.MaterialName,
                    SellPrice = s.SellPrice,
                    UnitName = UnitConverter.ConvertIdToName(s.UnitId)
                };
            else
                return new MaterialInfo()
                {
                    MaterialCode = string.Empty,
                    MaterialId = 0,
                    MaterialName = string.Empty,
                    UnitName = string.Empty
                };
        }

        public long? FuntionData_UpdateData(DisCountOnItem data)
        {
            if (data == null) return null;
            #region Check Is Exist BuildMenu

            bool bIsExist = false;
            var nId = data.DisCountOnItemId;
            var stored = DataContextHelper.GetGenericEntity<DisCountOnItem>(b => b.DisCountOnItemId == nId);
            // The edit is blocked if any BuildDetail for this item code carries a discount above
            // zero, but only once the edited or the stored start has passed. The comparison uses
            // the current time, not just the date.
            if (data.FromTime <= DateTime.Now || (stored != null && stored.FromTime <= DateTime.Now))
            {
                bIsExist = DataContextHelper.CheckExistData<BuildDetail>(bd => bd.ItemCode == data.ItemCode && bd.Discount > 0);
                if (bIsExist)
                {
                    MessageBoxHelper.ShowMessageBox("Chiết khấu này có thể đã được sử dụng.\nBạn không thể sửa!", "SuperMart thông báo");
                    return null;
                }
            }
            // Same start and end ordering rule as on insert; unlike insert, a start before today
            // is allowed.
            if (data.FromTime > data.ToTime)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải nhỏ hơn hoặc bằng ngày kết thúc", "SuperMart thông báo");
                return null;
            }
           
            #endregion
            // Returns the row id on success and null when the update fails.
            return DataContextHelper.UpdateGenericEntity<DisCountOnItem>(data)
                ? (int?)data.DisCountOnItemId : null;
        }

        public DisCountOnItem Funtion_GetData(DisCountOnItemInfo info)
        {
            DisCountOnItem data;
            // The caller must pass non-null info; the assert checks this in debug builds only.
            System.Diagnostics.Debug.Assert(info != null);
            long nId = info.DisCountOnItemId;
            data = DataContextHelper.GetGenericEntity<DisCountOnItem>(b => b.DisCountOnItemId == nId);        
            // TotalMoney is filled from Price minus DiscountMoney, e.g. 50 - 5 = 45.
            data.TotalMoney = data.Price - data.DiscountMoney;
            return data;
        }

        public DisCountOnItemInfo Funtion_GetDataInfo(DisCountOnItem data)
        {
            System.Diagnostics.Debug.Assert(data != null);
            long nId = data.DisCountOnItemId;
            return DataContextHelper.GetGenericEntity<DisCountOnItemInfo>(b => b.DisCountOnItemId == nId);
        }
        /// <summary>
        /// Written on the UI thread and read by the query below, which may run on a worker thread.
        /// </summary>
        bool justGetEnable = false;
        public DisCountOnItemInfo[] Funtion_GetDataInfos()
        {
            // Funtion_GetDataInfos can run in the background, as in CheckBox_IsDisplayItem_Click,
            // so the checkbox is read through UIThreadCall.
            Runner.UIThreadCall(delegate { justGetEnable = CheckBox_IsDisplayItem.IsChecked.GetValueOrDefault() == true; });
        // Disabled rows are always hidden. With the box checked, rows whose ToTime is before today
        // are hidden too.
        return DataContextHelper.GetGenericEntitiesWithExp<DisCountOnItemInfo>(d =>(justGetEnable==false ||d.ToTime >= DateTime.Today) && d.Disable == false);
        }

        public DisCountOnItem Funtion_GetNewData()
        {
            // Starting a new record clears every selector so no earlier filter carries over. It
            // also keeps the picker's sell price and VAT fields read-only.
            this.ComboBox_GrpMaterial.SelectedItem = null;
            this.ComboBox_TradeGood.SelectedItem = null;
            this.ComboBox_TypeGood.SelectedItem = null;
            SupplierControl_Discount.Clear();
            MaterialControl_Sell.IsReadOnlySellPrice = true;
            MaterialControl_Sell.IsReadOnlyVATOut = true;

            // Defaults: a one-day range on today, QuantityMin 1.0 so the insert check passes, and
            // zero amounts, which lets insert derive the money from the percent.
            return new DisCountOnItem()
            {
                DiscountPerent = 0,
                FromTime = DateTime.Today,
                QuantityMin = 1.0,
                ToTime = DateTime.Today,

                TotalMoney = 0,
                DiscountMoney = 0,
                DiscountType = 0
            };
        }

        /// <summary>
        /// Each result message uses the item code, or an empty string when data is null.
        /// </summary>
        public void ShowResult_DeleteData(DisCountOnItem data, bool result)
        {
            ViewManager.ShowResult_Delete("Chiết khấu", data == null ? string.Empty : data.ItemCode, result);
        }

        public void ShowResult_InsertData(DisCountOnItem data, bool result)
        {
            ViewManager.ShowResult_Insert("Chiết khấu", data == null ? string.Empty : data.ItemCode, result);
        }

        public void ShowResult_UpdateData(DisCountOnItem data, bool result)
        {
            ViewManager.ShowResult_Update("Chiết khấu", data == null ? string.Empty : data.ItemCode, result);
        }
        #endregion
    }
}
