/*
 * Edits supermarket materials in a WPF view where one material, identified by group and name, can
 * carry several codes, each stored as its own Material row. LoadData merges rows that share group
 * and name into one list entry whose codes are joined with commas. Selecting an entry copies it
 * into a detached Material shown in the editor, with one code per line. The Add, Edit and Delete
 * commands compare those lines with the stored codes, write through DataContextHelper, then reload
 * the list and reset the editor. Price fields are kept consistent by a PropertyChanged handler
 * that uses recent focus to decide which price drives the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Controls.ControlsHelper;
using DBMLHelper;
using WelviNix;
using Viewer;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Linq;
using CloneHelper;
using Shared.ControlLocker;
using SuperMartShared.Constants;
using Utilities.Validation;
using ThreadHelper;
using Xceed.Wpf.DataGrid;
using XceedGrid;
using Utilities.CommandBinding;
using SuperMartShared.DatatCache;
using System.Windows.Threading;
using Controls.ComboBoxHelper;
using ExpressionHelper;
using PagingFilter.Filter;
using VMUserControls;
using DranoRio;
using BarCodeHelper;
using System.Text.RegularExpressions;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Material_Xceed_MutiCode.xaml
    /// </summary>
    public partial class View_Material_Xceed_MutiCode : VMUserControl, IView
    {
        #region Constructors

        /// <summary>
        /// Codes are separated by line breaks in the code textbox and by commas in the merged list
        /// row. GetCodeString strips commas and spaces from each code, so a stored code cannot
        /// contain the list separator.
        /// </summary>
        private const string SPLIT_CODE_TEXTBOX = "\r\n";
        private const string SPLIT_CODE_GridView = ",";

        /// <summary>
        /// Comes from the constructor and sets the default Account and the MaterialType of each new
        /// material.
        /// </summary>
        private Enum_MaterialType MaterialType;
        /// <summary>
        /// Holds at most two of the price controls, recorded on focus. value_PropertyChanged checks
        /// it to decide whether an edit should recompute the sell price forward or derive TiLeLai
        /// backward.
        /// </summary>
        private List<UIElement> UIElement_JustLostFocus = new List<UIElement>();
        /// <summary>
        /// Set only while TiLeLai is being derived from SellPrice. The TiLeLai change then does not
        /// recompute SellPriceBeforeVAT and loop back into SellPrice.
        /// </summary>
        private bool bSettingTiLeLaiFromSellPrice = false;

        public View_Material_Xceed_MutiCode(Enum_MaterialType materialtype)
        {
            InitializeComponent();
            MaterialType = materialtype;
            // Detaching before attaching keeps the handler registered only once on this instance.
            Loaded -= View_Material_Xceed_MutiCode_Loaded;
            Loaded += View_Material_Xceed_MutiCode_Loaded;

        }

        #endregion Constructors

        #region Properties

        private MaterialInfo Current_MaterialOnList
        {
            get
            {
                return ListView_Material.SelectedItem as MaterialInfo;
            }
        }

        /// <summary>
        /// Lấy đinh tìm Nhóm hàng hiện tại
        /// </summary>
        public GrpMaterialInfo Current_GrpMaterialInfo
        {
            get
            {
                return ComboBox_GrpMaterial.SelectedItem as GrpMaterialInfo;
            }
        }

        /// <summary>
        /// Lấy đinh tìm Đơn vị hiện tại
        /// </summary>
        public UnitInfo Current_UnitInfo
        {
            get
            {
                return ComboBox_Unit.SelectedItem as UnitInfo;
            }
        }

        /// <summary>
        /// The setter also attaches value_PropertyChanged, so the price rules apply to whatever
        /// material is bound. The value must not be null, because the handler is attached to it.
        /// </summary>
        private Material Current_Material
        {
            get
            {
                return Grid_Detail.DataContext as Material;
            }
            set
            {
                Grid_Detail.DataContext = value;
                value.PropertyChanged += value_PropertyChanged;
            }
        }

        private SupplierInfo CurrentSupplier
        {
            get
            {
                return ComboBox_Supplier.SelectedItem as SupplierInfo;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Applies the price rules to the bound material. Each assignment may raise PropertyChanged
        /// again and re-enter this handler, which is how one edit flows down the chain. Example:
        /// PriceBeforeVAT 100 with VIn 10 gives PriceAfterVAT 110. With TiLeLai 20 that gives
        /// SellPriceBeforeVAT 120, and with VOut 10 a SellPrice of 132.
        /// </summary>
        private void value_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var temp = sender as Material;
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.PriceBeforeVAT) || e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VIn))
                temp.PriceAfterVAT = temp.PriceBeforeVAT * (1 + (decimal)temp.VIn / 100);
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.WholePriceBeforeVAT) || e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VOut))
                temp.WholePrice = temp.WholePriceBeforeVAT * (1 + (decimal)temp.VOut / 100);
            // && binds tighter than ||, so each line is its own check of property and focused
            // control. The sell price is recomputed from cost and margin only when the cost, VOut
            // or margin field is among the recently focused controls.
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.PriceBeforeVAT) && UIElement_JustLostFocus.Contains(TextBox_PriceBeforeVAT)
                || e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VOut) && UIElement_JustLostFocus.Contains(ComboBox_VOut)
                || e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.TiLeLai) && UIElement_JustLostFocus.Contains(TextBox_TiLeLai) && !bSettingTiLeLaiFromSellPrice)
            {
                temp.SellPriceBeforeVAT = temp.PriceBeforeVAT * (1 + (decimal)temp.TiLeLai / 100);
            }
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.SellPriceBeforeVAT) || e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VOut))
                temp.SellPrice = temp.SellPriceBeforeVAT * (1 + (decimal)temp.VOut / 100);

            // This is the reverse path: typing a sell price derives the margin against
            // PriceAfterVAT, with a zero base giving 0 instead of dividing by zero. Example:
            // SellPrice 132 and PriceAfterVAT 110 give 132*100/110 - 100 = 20.
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.SellPrice) && UIElement_JustLostFocus.Contains(TextBox_SellPrice))
            {
                bSettingTiLeLaiFromSellPrice = true;
                temp.TiLeLai = temp.PriceAfterVAT == 0 ? 0 : (int)Math.Round(temp.SellPrice * 100 / temp.PriceAfterVAT - 100);
                bSettingTiLeLaiFromSellPrice = false;
            }
        }

        /// <summary>
        /// Both GotFocus and LostFocus record the control, so a price field counts as recently used
        /// as soon as the user enters it, before its binding pushes the new value.
        /// </summary>
        private void SetupGetControlLastLostFocus()
        {
            TextBox_TiLeLai.LostFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai);
            TextBox_TiLeLai.LostFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai);
            ComboBox_VOut.LostFocus -= (s, e) => AddUIElement_JustLostFocus(ComboBox_VOut);
            ComboBox_VOut.LostFocus += (s, e) => AddUIElement_JustLostFocus(ComboBox_VOut);
            TextBox_PriceAfterVAT.LostFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT);
            TextBox_PriceAfterVAT.LostFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT);
            TextBox_SellPrice.LostFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice);
            TextBox_SellPrice.LostFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice);
            TextBox_PriceBeforeVAT.LostFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT);
            TextBox_PriceBeforeVAT.LostFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT);

            TextBox_TiLeLai.GotFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai);
            TextBox_TiLeLai.GotFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai);
            ComboBox_VOut.GotFocus -= (s, e) => AddUIElement_JustLostFocus(ComboBox_VOut);
            ComboBox_VOut.GotFocus += (s, e) => AddUIElement_JustLostFocus(ComboBox_VOut);
            TextBox_PriceAfterVAT.GotFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT);
            TextBox_PriceAfterVAT.GotFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT);
            TextBox_SellPrice.GotFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice);
            TextBox_SellPrice.GotFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice);
            TextBox_PriceBeforeVAT.GotFocus -= (s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT);
            TextBox_PriceBeforeVAT.GotFocus += (s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT);
        }

        /// <summary>
        /// A control already in the list is not added again. When the list is full, the entry at
        /// index 1 is replaced, so the size never exceeds two.
        /// </summary>
        private void AddUIElement_JustLostFocus(UIElement ui)
        {
            if (UIElement_JustLostFocus.Contains(ui)) return;
            if (UIElement_JustLostFocus.Count == 2) UIElement_JustLostFocus.RemoveAt(1);
            UIElement_JustLostFocus.Add(ui);
        }

        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree. This flag keeps the
        /// one-time setup below from running twice and stacking handlers.
        /// </summary>
        bool bWasViewLoaded = false;
        private void View_Material_Xceed_MutiCode_Loaded(object sender, RoutedEventArgs e)
        {
            if (bWasViewLoaded) return;
            bWasViewLoaded = true;

            // Only suppliers of the supplier type are offered. The same list feeds both the editor
            // combo and the filter combo, and both search on the unsigned name with a contains
            // match.
            var suppliers = DataContextHelper.GetGenericEntitiesWithExp<SupplierInfo>(
                s => s.TypeId == Supplier_Type.Supplier.TypeId).ToList();
            var sCboSupportHelper = new Controls.ComboBoxHelper.ComboBoxFilterSupport<SupplierInfo>(
                ComboBox_Supplier, suppliers, u => u.SupplierNameUnsign, null, "SupplierName", Controls.ComboBoxHelper.Enum_ComboBoxFilterType.Contains);
            var sCboFilterSupportHelper = new Controls.ComboBoxHelper.ComboBoxFilterSupport<SupplierInfo>(
                Filter_Supplier, suppliers.ToArray(), u => u.SupplierNameUnsign, null, "SupplierName", Controls.ComboBoxHelper.Enum_ComboBoxFilterType.Contains);

            // Both tax combos show the same tax types, but each gets its own array as its items
            // source.
            var vInOuts = DataContextHelper.GetGenericEntities<TaxTypeInfo>().ToList();
            ComboBox_VIn.ItemsSource = vInOuts.ToArray();
            ComboBox_VOut.ItemsSource = vInOuts.ToArray();

            // Combos are filled before the validator and commands are set up. LoadData runs in the
            // background, so NewMaterial usually binds a blank material before the list arrives.
            LoadData4ComboBox();
            SetupEvent();
            SetupGetControlLastLostFocus();
            SetupCommandBinding();
            SetupValidator();
            LoadData();
            NewMaterial();
            SetupHeight_TextBox_MaterialCode();
        }

        /// <summary>
        /// Runs at Background priority after layout. It fixes the code textbox to its first
        /// measured height, so extra code lines scroll instead of growing the box. The h &gt; 0
        /// check skips the case where the box has no size yet.
        /// </summary>
        private void SetupHeight_TextBox_MaterialCode()
        {
            ThreadHelper.Runner.RunAfterUIAction(TextBox_MaterialCode, () =>
            {
                double h = TextBox_MaterialCode.ActualHeight;
                if (h != Double.NaN && h > 0)
                {
                    TextBox_MaterialCode.Height = h;
                    TextBox_MaterialCode.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
                }

            }, DispatcherPriority.Background);
        }
        /// <summary>
        /// The grouping key for merging list rows: same group id and an exact, case-sensitive name
        /// match.
        /// </summary>
        private bool IsEqual4material(MaterialInfo m1, MaterialInfo m2)
        {
            return m1.GrpMaterialId == m2.GrpMaterialId
                && m1.MaterialName == m2.MaterialName;
        }

        /// <summary>
        /// Resets the material cache and merges its rows on a background thread, then installs the
        /// list and filter on the UI thread. Example: rows (group 3, "Milk", "A1") and (group 3,
        /// "Milk", "B2") become one entry with code "A1,B2", whose other fields come from the first
        /// row. Each row is searched against all merged entries, so the cost grows with the square
        /// of the row count.
        /// </summary>
        private void LoadData()
        {
            ThreadHelper.Runner.RunInBackground(() =>
            {
                var ListData = new List<MaterialInfo>();
                DatatCaches.ResetMaterials();
                var data1 = DatatCaches.Shared_MaterialInfos.ToArray();
                foreach (var m in data1)
                {
                    var temp = ListData.Where(i => IsEqual4material(i, m)).FirstOrDefault();
                    if (temp != null)
                    {
                        temp.MaterialCode = temp.MaterialCode + SPLIT_CODE_GridView + m.MaterialCode;
                    }
                    else
                    {
                        // Only the first row of each group is cloned and added. Later codes are
                        // appended to that clone's MaterialCode.
                        var n = m.CloneWithSerializer();
                        ListData.Add(n);
                    }
                }
                ThreadHelper.Runner.RunInMainThread(() =>
                {
                    ViewPagingFilterHelper.SetupXceedFilter<MaterialInfo>(ListView_Material, () => ListData, FilterPanel_Main);
                });

            }, ControlLocker_Main);
        }

        /// <summary>
        /// Binds a blank material with zeroed prices. The Account depends on whether the view
        /// manages fixed assets. Clearing the list selection last disables Edit and Delete, whose
        /// CanExecute needs a selected row, and enables Add once the form is valid.
        /// </summary>
        private void NewMaterial()
        {
            Current_Material = new Material()
            {
                MaterialCode = string.Empty,
                Note = string.Empty,
                Account = MaterialType == Enum_MaterialType.Tai_san_co_dinh ? "1571" : "1561",
                PriceAfterVAT = 0,
                PriceBeforeVAT = 0,
                TiLeLai = 0,
                SellPrice = 0,
                SellPriceBeforeVAT = 0,
                WholePrice = 0,
                WholePriceBeforeVAT = 0,
                InventoryMin = 0,
                InventoryMax = 0,
                VIn = 0,
                VOut = 0,
                MaterialType = (int)MaterialType,
                Recipe = string.Empty,
                GrpMaterialId = 0
            };
            // An empty image rather than null is given to the editor's bindings.
            Current_Material.MaterialImage = new Binary(new byte[] { });
            ListView_Material.SelectedItem = null;
        }

        /// <summary>
        /// Each combo helper is created once. Later reloads only swap its Source, so the filtering
        /// set up on the combo is not rebuilt.
        /// </summary>
        Controls.ComboBoxHelper.ComboBoxFilterSupport<UnitInfo> cboHelper_Unit = null;
        Controls.ComboBoxHelper.ComboBoxFilterSupport<GrpMaterialInfo> cboHelper_GrpMaterial = null;
        /// <summary>
        /// Reloads units and groups from reset caches. Each combo keeps its current selection by
        /// id, so refreshing after adding or deleting a unit or group does not clear what the user
        /// picked.
        /// </summary>
        private void LoadData4ComboBox()
        {
            DatatCaches.ResetUnit();
            var units = DatatCaches.Shared_UnitInfos;
            var rs = ComboBox_Unit.SelectedItem as UnitInfo;
            if (cboHelper_Unit == null)
                cboHelper_Unit = new Controls.ComboBoxHelper.ComboBoxFilterSupport<UnitInfo>(ComboBox_Unit, units, u => u.UnitName, null, "UnitName", Controls.ComboBoxHelper.Enum_ComboBoxFilterType.Contains);
            cboHelper_Unit.Source = units;
            if (rs != null)
            {
                ComboBox_Unit.SelectedValue = rs.UnitId;
            }
            ComboBox_Unit.ItemsSource = units;
            Filter_Unit.ItemsSource = units;

            DatatCaches.ResetGrpMaterial();
            var grps = DatatCaches.Shared_GrpMaterialInfos;
            var rs2 = ComboBox_GrpMaterial.SelectedItem as GrpMaterialInfo;
            if (cboHelper_GrpMaterial == null)
                cboHelper_GrpMaterial = new Controls.ComboBoxHelper.ComboBoxFilterSupport<GrpMaterialInfo>(ComboBox_GrpMaterial, grps, u => u.GrpMaterialName, null, "GrpMaterialName", Controls.ComboBoxHelper.Enum_ComboBoxFilterType.Contains);
            cboHelper_GrpMaterial.Source = grps;
            if (rs2 != null)
            {
                ComboBox_GrpMaterial.SelectedValue = rs2.GrpMaterialId;
            }
            ComboBox_GrpMaterial.ItemsSource = grps;
            Filter_GrpMaterial.ItemsSource = grps;
        }

        private void SetupEvent()
        {
            ListView_Material.SelectionChanged += ListView_Material_SelectionChanged;
        }

        /// <summary>
        /// Copies the selected list row into a new Material so that typing in the editor does not
        /// change the row shown in the list.
        /// </summary>
        private void ListView_Material_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {

            //Binding all material
            if (Current_MaterialOnList == null)
            {
                NewMaterial();
            }
            else
            {
                var grid = Current_MaterialOnList;
                Current_Material = new Material()
                {
                    Account = grid.Account,
                    GrpMaterialId = grid.GrpMaterialId,
                    InventoryMax = grid.InventoryMax,
                    InventoryMin = grid.InventoryMin,
                    MaterialCode = grid.MaterialCode,
                    MaterialImage = grid.MaterialImage,
                    MaterialName = grid.MaterialName,
                    MaterialType = grid.MaterialType,
                    Note = grid.Note == null ? string.Empty : grid.Note,
                    PriceAfterVAT = grid.PriceAfterVAT,
                    PriceBeforeVAT = grid.PriceBeforeVAT,
                    Recipe = grid.Recipe,
                    SellPrice = grid.SellPrice,
                    SellPriceBeforeVAT = grid.SellPriceBeforeVAT,
                    SupplierId = grid.SupplierId,
                    TiLeLai = grid.TiLeLai,
                    UnitId = grid.UnitId,
                    VIn = grid.VIn,
                    VOut = grid.VOut,
                    WholePrice = grid.WholePrice,
                    WholePriceBeforeVAT = grid.WholePriceBeforeVAT
                };
                // Turns the merged code list into one code per line. Example: "A1,B2" becomes
                // "A1\r\nB2" in the textbox.
                var arr = Current_Material.MaterialCode.Split(SPLIT_CODE_GridView.ToCharArray());
                Current_Material.MaterialCode = arr[0];
                for (int i = 1; i < arr.Length; i++)
                    Current_Material.MaterialCode += SPLIT_CODE_TEXTBOX + arr[i];
            }
        }

        private void SetupCommandBinding()
        {
            // The arguments pair each action with the CanExecute handler that follows it. Add
            // depends on the validator and on no row being selected, Edit and Delete need a
            // selected row, Close is always on, and the two null actions get false flags.
            MaterialCommand.InitCommand(
                null,
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, false),
                () => NewMaterial(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true),
                () => AddNewMaterial(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, (validator.IsValid && Current_MaterialOnList==null)),
                () => EditMaterial(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, (Current_MaterialOnList != null)),
                () => DeleteMaterial(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, (Current_MaterialOnList != null)),
                null,
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, false),
                () => ViewManager.CloseView(this),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true));

        }

        /// <summary>
        /// Compares the codes in the textbox with those stored on the selected row. Codes in both
        /// lists have their database row overwritten from the editor. New codes are inserted unless
        /// another material already uses them, and codes that were removed are deleted. Example:
        /// stored "A1,B2" with textbox "A1\r\nC3" updates A1, inserts C3 if it is free, and deletes
        /// B2.
        /// </summary>
        private void EditMaterial()
        {
            var data = Current_Material;
            var o = Current_MaterialOnList;
            if (data == null || o == null) return;
            var codenew = GetCodeString(TextBox_MaterialCode.Text, SPLIT_CODE_TEXTBOX);
            var codeold = GetCodeString(o.MaterialCode, SPLIT_CODE_GridView);

            for (var i = 0; i < codenew.Length; i++)
            {
                // Matching between the two lists ignores case, while the database lookup below
                // compares with ==.
                if (codeold.Any(s => s.Equals(codenew[i], StringComparison.CurrentCultureIgnoreCase)))
                {
                    var temp = DataContextHelper.GetGenericEntitiesWithExp<Material>(m => m.MaterialCode == codenew[i]).FirstOrDefault();
                    // If a matched code has no row, the whole method returns. Later codes, the
                    // deletions and the reload are then skipped.
                    if (temp == null) return;
                    temp.Account = data.Account;
                    temp.GrpMaterialId = data.GrpMaterialId;
                    temp.InventoryMax = data.InventoryMax;
                    temp.InventoryMin = data.InventoryMin;
                    temp.MaterialImage = data.MaterialImage;
                    temp.MaterialName = data.MaterialName;
                    temp.MaterialType = data.MaterialType;
                    temp.Note = data.Note;
                    temp.PriceAfterVAT = data.PriceAfterVAT;
                    temp.PriceBeforeVAT = data.PriceBeforeVAT;
                    temp.Recipe = data.Recipe;
                    temp.SellPrice = data.SellPrice;
                    temp.SellPriceBeforeVAT = data.SellPriceBeforeVAT;
                    temp.TiLeLai = data.TiLeLai;
                    temp.UnitId = data.UnitId;
                    temp.VIn = data.VIn;
                    temp.VOut = data.VOut;
                    temp.WholePrice = data.WholePrice;
                    temp.WholePriceBeforeVAT = data.WholePriceBeforeVAT;

                    // The supplier link is touched only when the update succeeded and a supplier
                    // is chosen. An existing link for this supplier is saved back; otherwise a new
                    // link is created for it.
                    if (DataContextHelper.UpdateGenericEntity<Material>(temp, true, m => m.MaterialId == temp.MaterialId) && CurrentSupplier != null)
                    {
                        var mSupplier = DatatCaches.Shared_MaterialSuppliers.Where(s => s.SupplierId == CurrentSupplier.SupplierId && s.MaterialId == temp.MaterialId).FirstOrDefault();
                        if (mSupplier != null)
                        {
                            DataContextHelper.UpdateGenericEntity<MaterialSupplier>(mSupplier, true, m => m.MaterialSupId == mSupplier.MaterialSupId);
                        }
                        else
                        {
                            mSupplier = new MaterialSupplier()
                            {
                                MaterialCode = temp.MaterialCode,
                                MaterialName = temp.MaterialName,
                                MaterialId = temp.MaterialId,
                                SupplierId = CurrentSupplier.SupplierId
                            };
                            DataContextHelper.InsertGenericEntity<MaterialSupplier>(mSupplier);
                        }
                    }
                }
                else if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc =>
                               dc.MaterialInfos.Any(b => b.MaterialCode == codenew[i])))
                {
                    Viewer.MessageBoxHelper.ShowMessageBox("Các mã sau đây bị trùng ," + codenew[i]);
                }
                else
                {
                    InsertNewMaterial(data, codenew[i], CurrentSupplier);
                }
            }

            //delete code
            for (var i = 0; i < codeold.Length; i++)
            {
                if (!codenew.Any(s => s.Equals(codeold[i], StringComparison.CurrentCultureIgnoreCase)))
                {
                    DeleteMaterial(codeold[i]);
                }
            }
            LoadData();//refresh Data after insert or update
            NewMaterial();
        }

        /// <summary>
        /// Deletes each line of the textbox after asking for each code. Answering no at any prompt
        /// returns at once, without a reload, even if earlier codes were already deleted. The list
        /// is reloaded only when at least one delete succeeded.
        /// </summary>
        private void DeleteMaterial()
        {
            var codenew = System.Text.RegularExpressions.Regex.Split(TextBox_MaterialCode.Text, SPLIT_CODE_TEXTBOX);
            var flag = false;
            for (var i = 0; i < codenew.Length; i++)
            {
                if (!Viewer.MessageBoxHelper.QuesionWhenDelete("hàng", codenew[i])) return;
                if (DeleteMaterial(codenew[i]))
                {
                    flag = true;
                }
            }
            if (flag)
            {
                LoadData();//refresh Data after insert or update
                NewMaterial();
            }
        }

        /// <summary>
        /// Returns true only when the code was not in use and both deletions reported success. A
        /// code found in IODetail or BuildDetail item codes is only reported to the user.
        /// </summary>
        private bool DeleteMaterial(string p)
        {
            if (DataContextHelper.CheckExistData<IODetail>(iod => iod.ItemCode == p) || DataContextHelper.CheckExistData<BuildDetail>(bd => bd.ItemCode == p))
            {
                Viewer.MessageBoxHelper.ShowMessageBoxInfo(string.Format("Hàng hóa {0} đã được sử dụng, bạn không thể xóa", p), "Vi Mã thông báo");
            }
            else
            {
                // Supplier links for the code are removed first. Because of the short-circuit &&,
                // the material row is deleted only if that call returns true.
                if (DataContextHelper.DeleteGenericEntities<MaterialSupplier>(m => m.MaterialCode == p)
                && DataContextHelper.DeleteGenericEntity<Material>(m => m.MaterialCode == p))
                {
                    return true;
                }
                return false;
            }
            return false;

        }

        /// <summary>
        /// Rejects the whole add when a material with the selected group and the same name already
        /// exists, so additional codes for it must go through Edit. Otherwise each code is inserted
        /// unless it is empty or already stored. Skipped codes are gathered, each with a leading
        /// comma, for one message. Example: codes A1 and B2, with B2 taken, inserts A1 and reports
        /// ",B2".
        /// </summary>
        private void AddNewMaterial()
        {
            var sMaterialCode = GetCodeString(TextBox_MaterialCode.Text, SPLIT_CODE_TEXTBOX);
            var newCode = string.Empty;
            var data = Current_Material;
            var flag = DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc =>
                            dc.MaterialInfos.Any(b => b.GrpMaterialId == Current_GrpMaterialInfo.GrpMaterialId && b.MaterialName == data.MaterialName));
            if (flag)
            {
                Viewer.MessageBoxHelper.ShowMessageBox("Nhóm hàng và tên hàng này đã tồn tại, bạn hãy chọn để chỉnh sửa!");
            }
            else
            {
                for (int i = 0; i < sMaterialCode.Length; i++)
                {
                    if (string.IsNullOrEmpty(sMaterialCode[i])
                            || DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc =>
                               dc.MaterialInfos.Any(b => b.MaterialCode == sMaterialCode[i])))
                    {
                        newCode += "," + sMaterialCode[i];
                    }
                    else
                    {
                        InsertNewMaterial(data, sMaterialCode[i], CurrentSupplier);
                    }
                }
                if (!string.IsNullOrEmpty(newCode)) Viewer.MessageBoxHelper.ShowMessageBox("Các mã sau đây bị trùng " + newCode);
                LoadData();//refresh Data after insert or update
                NewMaterial();
            }
        }

        /// <summary>
        /// Normalises a code list. Null gives an empty array. The text is trimmed and split on the
        /// separator as a regex pattern, blank entries are dropped, each entry is trimmed and
        /// stripped of commas and spaces, and duplicates are removed with a case-sensitive match.
        /// Example: " A1 \r\n\r\nB 2\r\nA1" gives ["A1", "B2"].
        /// </summary>
        private string[] GetCodeString(string sMultiLineCode, string Split)
        {
            if (sMultiLineCode == null) return new string[] { };
            sMultiLineCode = sMultiLineCode.Trim();
            var sMaterialCode = System.Text.RegularExpressions.Regex.Split(sMultiLineCode, Split);
            if (sMaterialCode != null)
            {
                sMaterialCode = sMaterialCode.Where(t => t != null && t.Trim() != string.Empty).ToArray();
                sMaterialCode = sMaterialCode.Select(t => t.Trim()).ToArray();
                var split1 = new string[] { SPLIT_CODE_GridView, " " };
                foreach (var i in split1)
                    sMaterialCode = sMaterialCode.Select(t => t.Replace(i, "")).ToArray();
                // Distinct runs after spaces are removed, so "A 1" and "A1" count as the same
                // code.
                sMaterialCode = sMaterialCode.Distinct().ToArray();
            }
            return sMaterialCode;
        }

        /// <summary>
        /// Creates one Material row for one code from the editor's fields. A supplier link is added
        /// only when the insert reports success and a supplier is given. The link takes its
        /// MaterialId from dataNew after the insert.
        /// </summary>
        private void InsertNewMaterial(Material data, string sMaterialCode, SupplierInfo supplier)
        {
            var dataNew = new Material()
            {
                Account = data.Account,
                GrpMaterialId = data.GrpMaterialId,
                InventoryMax = data.InventoryMax,
                InventoryMin = data.InventoryMin,
                MaterialCode = sMaterialCode,
                MaterialImage = data.MaterialImage,
                MaterialName = data.MaterialName,
                MaterialType = data.MaterialType,
                Note = data.Note,
                PriceAfterVAT = data.PriceAfterVAT,
                PriceBeforeVAT = data.PriceBeforeVAT,
                Recipe = data.Recipe,
                SellPrice = data.SellPrice,
                SellPriceBeforeVAT = data.SellPriceBeforeVAT,
                TiLeLai = data.TiLeLai,
                UnitId = data.UnitId,
                VIn = data.VIn,
                VOut = data.VOut,
                WholePrice = data.WholePrice,
                WholePriceBeforeVAT = data.WholePriceBeforeVAT
            };
            if (DataContextHelper.InsertGenericEntity<Material>(dataNew))
            {
                if (supplier != null && dataNew != null)
                {
                    DataContextHelper.InsertGenericEntity<MaterialSupplier>(new MaterialSupplier()
                    {
                        MaterialCode = dataNew.MaterialCode,
                        MaterialName = dataNew.MaterialName,
                        MaterialId = dataNew.MaterialId,
                        SupplierId = supplier.SupplierId
                    });
                }
            }
        }

        /// <summary>
        /// The Add command's CanExecute reads IsValid, so Add stays disabled until every required
        /// control below has a value.
        /// </summary>
        Validator validator = new Validator();
        private void SetupValidator()
        {
            validator.AddRequiredValidator(ComboBox_Unit, ComboBox_GrpMaterial, ComboBox_VIn, ComboBox_VOut,ComboBox_Supplier);
            validator.AddRequiredValidator(TextBox_MaterialCode, TextBox_MaterialName);
        }

        /// <summary>
        /// Deletes the selected unit by id and reloads the combos only when the delete reports
        /// success. Nothing happens when no unit is selected.
        /// </summary>
        private void Button_Unit_Delete_Click(object sender, RoutedEventArgs e)
        {
            var UnitSelect = ComboBox_Unit.SelectedItem as UnitInfo;
            if (UnitSelect != null)
            {
                if (DataContextHelper.DeleteGenericEntity<Unit>(u => u.UnitId == UnitSelect.UnitId))
                    LoadData4ComboBox();
            }
        }

        /// <summary>
        /// Opens the add-unit popup. The close callback reloads the combos only when the popup
        /// reports that something was saved.
        /// </summary>
        private void Button_Unit_Add_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_Others.View_AddUnit();
            ViewManager.ShowPopup(view);
            var Isupdate = false;
            view.ActionWhenClose = isupdate =>
            {
                Isupdate = isupdate;
                if (Isupdate) LoadData4ComboBox();
            };
        }
        /// <summary>
        /// Works like the unit delete, for the selected material group.
        /// </summary>
        private void Button_GrpMaterial_Delete_Click(object sender, RoutedEventArgs e)
        {
            var GrpMaterialSelect = ComboBox_GrpMaterial.SelectedItem as GrpMaterialInfo;
            if (GrpMaterialSelect != null)
            {
                if (DataContextHelper.DeleteGenericEntity<GrpMaterial>(u => u.GrpMaterialId == GrpMaterialSelect.GrpMaterialId))
                    LoadData4ComboBox();
            }
        }

        /// <summary>
        /// Works like the unit add, using the group popup. The combos are reloaded only when the
        /// popup closes with an update.
        /// </summary>
        private void Button_GrpMaterial_Add_Click(object sender, RoutedEventArgs e)
        {
            var view = new SuperMartCategory.Views_Others.View_AddGrpMaterial();
            ViewManager.ShowPopup(view);
            var Isupdate = false;
            view.ActionWhenClose = isupdate =>
            {
                Isupdate = isupdate;
                if (Isupdate) LoadData4ComboBox();
            };
        }

        #endregion Methods
    }
}
