/*
 * Runs a master–detail editing screen for materials of the one type passed to the constructor. A
 * grid lists the MaterialInfo rows of that type, and a detail grid edits the selected Material. On
 * the first Loaded event it fills the supplier, tax, unit and group combo boxes, then builds a
 * ViewCategory_1_2 that calls back into the IViewCategory_1 members here to fetch, create, insert,
 * update and delete records, with the validator gating Apply. Edits to prices, tax rates or margin
 * are recomputed in Entity_PropertyChanged, and a short list of recently focused price fields
 * decides which way the margin calculation runs. Extra commands move selected materials into a
 * shelf or change their material type, then reload the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ExpressionHelper;
using WelviNix;
using SuperMartShared.DatatCache;
using ThreadHelper;
using Viewer;
using Controls.ComboBoxHelper;
using Shared.ControlLocker;
using System.Diagnostics;
using SuperMartShared.Constants;
using WelviNix.Data;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using Utilities.Validation;
using BarCodeHelper;
using Utilities.CommandBinding;
using Utilities;
using SuperMartConfig;
using VMUserControls;
using SuperMartShared.Utilities;
using System.Data.Linq;
using Xceed.Wpf.DataGrid;
using SuperMartCategory.View_Select;
using SuperMartCategory.Views_Others;
namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Material.xaml
    /// </summary>
    public partial class View_Material_Xceed : VMUserControl, IViewCategory_1<Material, MaterialInfo>
    {
        #region Constructors

        /// <summary>
        /// Holds the material type this screen works on; the constructor replaces the default. It
        /// filters the list, the single-record fetches, the defaults of a new record and the code
        /// checks.
        /// </summary>
        Enum_MaterialType MaterialType = Enum_MaterialType.HangHoa;
        /// <summary>
        /// Created only inside the Loaded sequence. Handlers that read it, such as the group
        /// selection handler, the code lookup and the reloads after the bulk commands, expect
        /// loading to have finished.
        /// </summary>
        ViewCategory_1_2<Material, MaterialInfo> view;
        /// <summary>
        /// Static hook, shared by every instance of this view, called once at the end of the first
        /// Loaded sequence after all setup steps have run.
        /// </summary>
        public static Action<View_Material_Xceed> After_Material_Loaded;
        /// <summary>
        /// Static hook, shared by every instance, called from Entity_PropertyChanged after the
        /// price recalculations for the changed property have been applied.
        /// </summary>
        public static Action<View_Material_Xceed, Material, PropertyChangedEventArgs> After_Material_PropertyChanged;
        /// <summary>
        /// Tracks the current selection of the Filter_Supplier combo box; SetupFilterInfo updates
        /// it on each selection change.
        /// </summary>
        SupplierInfo Filter_SupplierInfo;

        /// <summary>
        /// Only stores the type and hooks Loaded. All data loading waits for Loaded, because it
        /// needs the named controls and the shared caches.
        /// </summary>
        public View_Material_Xceed(Enum_MaterialType materialtype)
        {
            InitializeComponent();

            MaterialType = materialtype;
            // Removing the handler before adding it keeps a single Loaded subscription for this
            // named method.
            this.Loaded -= new RoutedEventHandler(View_Material_Loaded);
            this.Loaded += new RoutedEventHandler(View_Material_Loaded);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only: true collapses both the detail editor and the command bar, so the list can
        /// only be browsed; false shows them again.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected in the list.
        /// </summary>
        MaterialInfo Current_MaterialOnList
        {
            get
            {
                return (MaterialInfo)ListView_Material.SelectedItem;
            }
        }

        /// <summary>
        /// Null when no group is chosen. The cast assumes the combo box items are GrpMaterialInfo,
        /// which LoadData4ComboBox sets up.
        /// </summary>
        public GrpMaterialInfo Current_GrpMaterialInfo
        {
            get
            {
                return (GrpMaterialInfo)ComboBox_GrpMaterial.SelectedItem;
            }
        }

        /// <summary>
        /// Null when no unit is chosen; the items come from the unit cache loaded in
        /// LoadData4ComboBox.
        /// </summary>
        public UnitInfo Current_UnitInfo
        {
            get
            {
                return (UnitInfo)ComboBox_Unit.SelectedItem;
            }
        }

        #endregion

        #region Loaded

        /// <summary>
        /// WPF raises Loaded each time the control re-enters the visual tree. This flag makes the
        /// whole setup below run only on the first load.
        /// </summary>
        bool bWasViewLoaded = false;
        void View_Material_Loaded(object sender, RoutedEventArgs e)
        {
            if (bWasViewLoaded) return;
            bWasViewLoaded = true;
          
            // The work is handed to RunInBackground together with ControlLocker_Main, and its body
            // is passed straight to RunInMainThread because every step sets control properties or
            // item sources.
            ViewerHelper.ViewLoadAction(this, () =>
            {
                ThreadHelper.Runner.RunInBackground(() =>
                {
                    ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        // Only suppliers whose TypeId matches Supplier_Type.Supplier are offered.
                        // The same list feeds the editor's supplier combo box and the filter
                        // panel's supplier combo box.
                        List<SupplierInfo> suppliers = DBMLHelper.DataContextHelper
                            .GetGenericEntitiesWithExp<SupplierInfo>(s => s.TypeId == Supplier_Type.Supplier.TypeId).ToList();

                        new ComboBoxFilterSupport<SupplierInfo>(ComboBox_Supplier,
                         suppliers, u => u.SupplierNameUnsign, null,
                         "SupplierName", Enum_ComboBoxFilterType.ByIndex);

                        new ComboBoxFilterSupport<SupplierInfo>(Filter_Supplier,
                         suppliers.ToArray(), u => u.SupplierNameUnsign, null,
                         "SupplierName", Enum_ComboBoxFilterType.ByIndex);
                        // Each tax combo box gets its own array copy of the tax types, so the two
                        // boxes do not share one source array.
                        List<TaxTypeInfo> c = DBMLHelper.DataContextHelper.GetGenericEntities<TaxTypeInfo>().ToList();

                        ComboBox_VIn.ItemsSource = c.ToArray();
                        ComboBox_VOut.ItemsSource = c.ToArray();                 

                        // The unit and group combo boxes must be filled before the view is built,
                        // so the detail bindings find their items.
                        LoadData4ComboBox();

                        // The lambda m => m.MaterialId gives the view the key it uses to identify
                        // records. UI_FirstControl is set to the code text box.
                        view = new
                            ViewCategory_1_2<Material, MaterialInfo>
                            (this,
                            this,
                            ListView_Material,
                            Grid_Detail,
                            Command_Category_View,
                             m => m.MaterialId,
                            UILocker_Master,
                            UILocker_Detail) { UI_FirstControl = TextBox_MaterialCode };

                        // On a client installation the command bar is hidden, so this screen is
                        // browse-only there.
                        if (SuperMartConfig.Config.Instance.IsClient)
                            Command_Category_View.Visibility = Visibility.Collapsed;
                        if (!SuperMartConfig.VMConfig.CategoryMaterialConfigInstane.ShowAddMaterialImage)
                            StackPanel_MaterialImage.Visibility = Visibility.Collapsed;
                        // When the filter panel fires, its expression is compiled into the view's
                        // filter predicate. A null expression clears the filter, and Refresh
                        // reapplies whichever is set.
                        FilterPanel_Main.ActionFilter = () =>
                        {
                            Expression<Func<MaterialInfo, bool>> fil = FilterPanel_Main.GetExpressionFilter<WelviNix.MaterialInfo>();
                            if (fil != null)
                                view.FilterCondition = fil.Compile();
                            else
                                view.FilterCondition = null;
                            view.Refresh();
                        };
                        // The setup calls that follow need view to exist, so they come after it is
                        // created. The external After_Material_Loaded hook runs last and sees a
                        // fully wired control.
                        view.Entity_PropertyChanged = Entity_PropertyChanged;
                        SetupValidator();
                        SetupCommandBinding();
                        SetupFilterInfo();
                        SetupTemp();
                        SetupGetControlLastLostFocus();
                        Show_Tip_MaterialCode();
                        SetupEvent();
                        SetupChangematerialType();
                        SetupShelf4Config();
                        SetupConfig();

                        if (After_Material_Loaded != null)
                            After_Material_Loaded(this);
                    });
                }, ControlLocker_Main);
            });
        }

        #endregion

        #region Config 

        /// <summary>
        /// Detaching before attaching keeps one subscription to the shared config object, then the
        /// current settings are applied at once.
        /// </summary>
        void SetupConfig()
        {
            SuperMartConfig.Config.Instance.PropertyChanged -= Instance_PropertyChanged;
            SuperMartConfig.Config.Instance.PropertyChanged += Instance_PropertyChanged;
            SetupConfigRun();
        }
        /// <summary>
        /// A configured code length above 4 becomes the text box limit; for example 8 allows at
        /// most 8 characters. A value of 4 or less removes the limit by using int.MaxValue.
        /// </summary>
        void SetupConfigRun()
        {
            try
            {
                if (SuperMartConfig.Config.Instance.Material_MaxLenOfMaterialCode > 4)
                    TextBox_MaterialCode.MaxLength = SuperMartConfig.Config.Instance.Material_MaxLenOfMaterialCode;
                else
                    TextBox_MaterialCode.MaxLength = int.MaxValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Any change on the config object reruns the length setup, whichever property changed.
        /// </summary>
        void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SetupConfigRun();
        }

        #endregion

        #region Shelf For Config

        /// <summary>
        /// Shows or hides four list columns from the material category config. It also adds the
        /// move-to-shelf button to StackPanel_OthersCommand, but only when the config enables it.
        /// </summary>
        void SetupShelf4Config()
        {
            Column_Recipe.Visible =
                SuperMartConfig.VMConfig.CategoryMaterialConfigInstane.IsDisplayRecipeOfItemOnList;
            Column_SheftName.Visible =
                SuperMartConfig.VMConfig.CategoryMaterialConfigInstane.IsDisplayShelfNameOfItemOnList;
            Column_SupplierCode.Visible =
                SuperMartConfig.VMConfig.CategoryMaterialConfigInstane.IsDisplaySupplierCodeOfItemOnList;
            Column_SupplierName.Visible =
                SuperMartConfig.VMConfig.CategoryMaterialConfigInstane.IsDisplaySupplierNameOfItemOnList;
            if (SuperMartConfig.VMConfig.CategoryMaterialConfigInstane.ShowButtonSetMaterial2Shelf)
            {
                Button bt = new Button() { Content = "Chuyển vào kệ", Margin = new Thickness(2), ToolTip = "Hãy chọn các hàng hóa cùng 1 kệ rồi nhấn nút để chọn kệ chuyển vào" };

                // The execute handler moves the selected rows. The can-execute handler passes the
                // selected row count to OnCanExecute_SyncButtonVisibility, so the button's state
                // follows whether any row is selected.
                CommandBindingHelper.AssignCondition(
                        this,
                               bt, (s, e) =>
                               {
                                   SetSelectedMaterial2Shelf();
                               }
                                   , (s, e) =>
                                   {
                                       CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                                                                                              ListView_Material.SelectedItems.Count > 0);
                                   }

                    );
                StackPanel_OthersCommand.Children.Add(bt);
            }
        }

        /// <summary>
        /// Assigns every selected material to one shelf the user picks. Each material gets a new
        /// MaterialShelf row, or its existing row is moved and its note records the move. The list
        /// is reloaded afterwards.
        /// </summary>
        void SetSelectedMaterial2Shelf()
        {
            // This is a deferred query over SelectedItems, so Any, the foreach and Count each
            // re-read the selection when they run.
            IEnumerable<MaterialInfo> materials = ListView_Material.SelectedItems.Cast<MaterialInfo>();
            // A ShelfName that differs from the empty string, including null, counts as already
            // shelved and triggers the Yes/No confirmation; any answer but Yes stops here.
            if (materials.Any(m => m.ShelfName != string.Empty))
            {
                if (MessageBox.Show("Có một số hàng đã nằm trong kệ. Bạn có muốn tiếp tục không?"
                    , "Chú ý", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
            }
            Select_Shelf selectShelf = new Select_Shelf();
            // A positive configured Khu limits the shelves offered to those whose BranchId equals
            // it; zero or less offers all shelves.
            if (Config.Instance.Khu > 0)
                selectShelf.Condition_GetData = sh => sh.BranchId == Config.Instance.Khu;
            ShelfInfo shelf = selectShelf.ShowAndGetSelectedShelf();

            // A null result from the selection dialog means no shelf was chosen; nothing is
            // written and an info message is shown.
            if (shelf == null)
            {
                MessageBoxHelper.ShowMessageBoxInfo("Bạn đã chưa chọn kệ nào để chuyển hàng hóa vào", "Thông báo");
            }
            else
            {
                ThreadHelper.Runner.RunInBackground(() =>
                {
                    using (WelviNixDataContext dc = new WelviNixDataContext(DataConfigurations.SQLServerAddress))
                    {
                        foreach (MaterialInfo m in materials)
                        {
                            // The data context is used only to find an existing MaterialShelf for
                            // the material. Inserts and updates go through DataContextHelper.
                            MaterialShelf ms = dc.MaterialShelfs.FirstOrDefault(mm => mm.MaterialId == m.MaterialId);
                            if (ms == null)
                            {
                                ms = new MaterialShelf()
                                    {
                                        ShelfId = shelf.ShelfId,
                                        MaterialCode = m.MaterialCode,
                                        MaterialId = m.MaterialId,
                                        MaterialName = m.MaterialName,
                                        Note = string.Empty
                                    };
                                DataContextHelper.InsertGenericEntity(ms);

                            }
                            else
                            {
                                // The note keeps the old and new shelf ids, for example 3 -> 7,
                                // before ShelfId is overwritten with the new shelf.
                                ms.Note = string.Format("Chuyền từ {0} -> {1}", ms.ShelfId, shelf.ShelfId);
                                ms.ShelfId = shelf.ShelfId;

                                DataContextHelper.UpdateGenericEntity(ms, true, mm => mm.MaterialShelfId == ms.MaterialShelfId);
                            }

                        }
                        // The count reported comes from materials.Count(), which re-reads the
                        // selection. ReLoadData is then sent to the main thread to refresh the
                        // list.
                        MessageBoxHelper.ShowMessageBoxInfo(
                            string.Format("{0} hàng hóa đã được chuyển vào kệ {1}", materials.Count(), shelf.ShelfName),
                            "Thông báo");
                        ThreadHelper.Runner.RunInMainThread(view.ReLoadData);
                    }
                }, ControlLocker_Main);
            }
        }
        #endregion

        #region Load Data 4 Combobox
        /// <summary>
        /// Each filter helper is created once on the first call; later calls only swap its Source
        /// array.
        /// </summary>
        ComboBoxFilterSupport<UnitInfo> cboHelper_Unit = null;
        ComboBoxFilterSupport<GrpMaterialInfo> cboHelper_GrpMaterial = null;

        /// <summary>
        /// Refreshes the unit and group lists from freshly reset caches while keeping the user's
        /// current choices. It runs during load and after a unit or group is added or deleted.
        /// </summary>
        void LoadData4ComboBox()
        {
            DatatCaches.ResetUnit();
            UnitInfo[] units = DatatCaches.Shared_UnitInfos;
            // The current unit is captured before the source changes and is reselected by UnitId,
            // since the reset cache holds new objects.
            UnitInfo unit = ComboBox_Unit.SelectedItem as UnitInfo;
            if (cboHelper_Unit == null)
                cboHelper_Unit = new ComboBoxFilterSupport<UnitInfo>(ComboBox_Unit, units, u => u.UnitName,
                                                                     null, "UnitName", Enum_ComboBoxFilterType.ByIndex);
            cboHelper_Unit.Source = units;
            if (unit != null)
            {
                ComboBox_Unit.SelectedValue = unit.UnitId;
            }
            // The editor combo box and the filter panel's unit box both get the same refreshed
            // array.
            ComboBox_Unit.ItemsSource = units;
            Filter_Unit.ItemsSource = units;

            DatatCaches.ResetGrpMaterial();
            GrpMaterialInfo[] grps = DatatCaches.Shared_GrpMaterialInfos;
            // Same capture-and-restore by id as for units, here for the material group.
            GrpMaterialInfo grp = ComboBox_GrpMaterial.SelectedItem as GrpMaterialInfo;
            if (cboHelper_GrpMaterial == null)
                cboHelper_GrpMaterial = new ComboBoxFilterSupport<GrpMaterialInfo>(ComboBox_GrpMaterial, grps, u => u.GrpMaterialName,
                                                                                   null, "GrpMaterialName", Enum_ComboBoxFilterType.ByIndex);
            cboHelper_GrpMaterial.Source = grps;
            if (grp != null)
            {
                ComboBox_GrpMaterial.SelectedValue = grp.GrpMaterialId;
            }
            ComboBox_GrpMaterial.ItemsSource = grps;
            Filter_GrpMaterial.ItemsSource = grps;
        }

        #endregion

        #region ComboBox_MaterialType

        /// <summary>
        /// Offers every Enum_MaterialType value in ComboBox_MaterialType and wires the change-type
        /// button to UpdateMaterialType.
        /// </summary>
        void SetupChangematerialType()
        {
            Enum_MaterialType[] materialtypes = ((Enum_MaterialType[])Enum.GetValues(typeof(Enum_MaterialType))).Cast<Enum_MaterialType>().ToArray();
            ComboBox_MaterialType.ItemsSource = materialtypes;
            Button_ChangeMaterialType.Click -= new RoutedEventHandler((s, e) => UpdateMaterialType()); Button_ChangeMaterialType.Click += new RoutedEventHandler((s, e) => UpdateMaterialType());
        }

        #endregion

        #region Event

        /// <summary>
        /// Tracks group selections for the default of new records and runs a code lookup when the
        /// code box loses focus.
        /// </summary>
        void SetupEvent()
        {
            ComboBox_GrpMaterial.SelectionChanged -= new SelectionChangedEventHandler(ComboBox_GrpMaterial_SelectionChanged);
            ComboBox_GrpMaterial.SelectionChanged += new SelectionChangedEventHandler(ComboBox_GrpMaterial_SelectionChanged);

            TextBox_MaterialCode.LostFocus -= new RoutedEventHandler((s, e) => LoadItemIfExist()); TextBox_MaterialCode.LostFocus += new RoutedEventHandler((s, e) => LoadItemIfExist());

        }
        /// <summary>
        /// The last group id the user picked; Funtion_GetNewData uses it as the default group, so
        /// consecutive new materials keep the same group.
        /// </summary>
        long nLastGrpMaterial = 0;
        void ComboBox_GrpMaterial_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised while the view is setting binding sources are ignored, so
            // only the user's own picks update the remembered group. A null selection leaves the
            // old id in place.
            if (!view.SetBiningItemSourceAtTheMoment)
            {
                GrpMaterialInfo grp = (GrpMaterialInfo)ComboBox_GrpMaterial.SelectedItem;
                if (grp != null)
                {
                    nLastGrpMaterial = grp.GrpMaterialId;
                }
            }
        }

        /// <summary>
        /// Looks for a listed material whose code equals the trimmed text. For exactly 12
        /// characters it also accepts a code that starts with the text, for example a 13-digit
        /// barcode whose first 12 digits were typed.
        /// </summary>
        void LoadItemIfExist()
        {
            string sCode = TextBox_MaterialCode.Text.Trim();
            // The lookup is skipped when the code box is read-only or the view is in edit mode.
            if (TextBox_MaterialCode.IsReadOnly || view.EditMode)
                return;
            MaterialInfo[] ms = ListView_Material.Items.Cast<MaterialInfo>().ToArray();

            MaterialInfo m = ms.FirstOrDefault(
                    mm =>
                    mm.MaterialCode.Equals(sCode) ||
                    ((sCode.Length == 12) && mm.MaterialCode.StartsWith(sCode))
                    );
        }

        /// <summary>
        /// Keeps Filter_SupplierInfo in step with the filter supplier combo box on each selection
        /// change.
        /// </summary>
        void SetupFilterInfo()
        {
            Filter_Supplier.SelectionChanged -= (s, e) => Filter_SupplierInfo = (SupplierInfo)Filter_Supplier.SelectedItem;
            Filter_Supplier.SelectionChanged += (s, e) => Filter_SupplierInfo = (SupplierInfo)Filter_Supplier.SelectedItem;
        }
        /// <summary>
        /// Keeps the price fields of the edited material consistent. Each branch compares the
        /// changed property name, taken from a lambda so renames stay type-checked, and rewrites
        /// the dependent values. The touched-field list decides whether a margin edit drives the
        /// sell price or a sell price edit drives the margin.
        /// </summary>
        void Entity_PropertyChanged(Material sender, PropertyChangedEventArgs e)
        {
            #region Thay đổi gì thì nhớ tính Lại giá

            // The tax rate is a whole percent. With PriceBeforeVAT 100 and VIn 10 the factor is
            // 10/100 + 1 = 1.10, so PriceAfterVAT becomes 110; dividing by 100M keeps the result
            // decimal.
            if (e.PropertyName ==
                ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.PriceBeforeVAT)
                ||
                e.PropertyName ==
                ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VIn)
                )
                sender.PriceAfterVAT = sender.PriceBeforeVAT * Convert.ToDecimal(sender.VIn / 100M + 1);

            // Wholesale price follows the same rule with the output rate: WholePriceBeforeVAT 200
            // and VOut 5 give WholePrice 210.
            if (e.PropertyName ==
                ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.WholePriceBeforeVAT)
                ||
                e.PropertyName ==
                ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VOut)
                )
                sender.WholePrice = sender.WholePriceBeforeVAT * Convert.ToDecimal(sender.VOut / 100M + 1);

            // The sell price before VAT is rebuilt from the margin only when the changed field is
            // one the user has recently focused. Values set by code do not restart the chain, and
            // a margin that was just derived from the sell price is not applied back.
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.PriceBeforeVAT) && UIElement_JustLostFocus.Contains(TextBox_PriceBeforeVAT) ||
                e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VOut) && UIElement_JustLostFocus.Contains(ComboBox_VOut) ||
                e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.TiLeLai) && UIElement_JustLostFocus.Contains(TextBox_TiLeLai)
                )
            {
                // Example: PriceBeforeVAT 100 and TiLeLai 20 give SellPriceBeforeVAT 100 × 1.20 =
                // 120.
                sender.SellPriceBeforeVAT = sender.PriceBeforeVAT * Convert.ToDecimal(sender.TiLeLai / 100M + 1);
            }
            // Sell price adds the output tax: SellPriceBeforeVAT 120 with VOut 10 gives SellPrice
            // 132. A VOut change recomputes it directly.
            if (e.PropertyName ==
               ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.SellPriceBeforeVAT)
               ||
               e.PropertyName ==
               ExpressionHelper.ExpressionHelper.GetPropertyName<Material, int>(m => m.VOut)
               )
                sender.SellPrice = sender.SellPriceBeforeVAT * Convert.ToDecimal(sender.VOut / 100M + 1);

            // This is the reverse direction: a sell price typed by the user recomputes the margin
            // instead of the other way round.
            if (e.PropertyName ==
               ExpressionHelper.ExpressionHelper.GetPropertyName<Material, decimal>(m => m.SellPrice) &&
               UIElement_JustLostFocus.Contains(TextBox_SellPrice))
            {
                // The margin box is removed from the touched list first, so the margin assigned
                // below does not count as a user edit and does not recompute the sell price again.
                if (UIElement_JustLostFocus.Contains(TextBox_TiLeLai))
                    UIElement_JustLostFocus.Remove(TextBox_TiLeLai);
                // The margin is measured against the price after VAT. SellPrice 132 and
                // PriceAfterVAT 110 give 132 × 100 / 110 − 100 = 20. A zero PriceAfterVAT leaves
                // the margin unchanged and avoids a division by zero.
                if (sender.PriceAfterVAT != 0)
                    sender.TiLeLai = (int)Math.Round(sender.SellPrice * 100 / sender.PriceAfterVAT - 100);
            }
            #endregion

            // The external hook runs after this view's own recalculation for the same event.
            if (After_Material_PropertyChanged != null)
            {
                After_Material_PropertyChanged(this, sender, e);
            }
        }

        /// <summary>
        /// Records focus on the five price-related fields into UIElement_JustLostFocus, which
        /// Entity_PropertyChanged reads to know which fields the user touched.
        /// </summary>
        void SetupGetControlLastLostFocus()
        {
            // Both LostFocus and GotFocus add to the list, so a field counts as touched as soon as
            // it is entered.
            TextBox_TiLeLai.LostFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai)); TextBox_TiLeLai.LostFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai));
            ComboBox_VOut.LostFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(ComboBox_VOut)); ComboBox_VOut.LostFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(ComboBox_VOut));
            TextBox_PriceAfterVAT.LostFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT)); TextBox_PriceAfterVAT.LostFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT));
            TextBox_SellPrice.LostFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice)); TextBox_SellPrice.LostFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice));
            TextBox_PriceBeforeVAT.LostFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT)); TextBox_PriceBeforeVAT.LostFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT));

            TextBox_TiLeLai.GotFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai)); TextBox_TiLeLai.GotFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_TiLeLai));
            ComboBox_VOut.GotFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(ComboBox_VOut)); ComboBox_VOut.GotFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(ComboBox_VOut));
            TextBox_PriceAfterVAT.GotFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT)); TextBox_PriceAfterVAT.GotFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceAfterVAT));
            TextBox_SellPrice.GotFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice)); TextBox_SellPrice.GotFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_SellPrice));
            TextBox_PriceBeforeVAT.GotFocus -= new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT)); TextBox_PriceBeforeVAT.GotFocus += new RoutedEventHandler((s, e) => AddUIElement_JustLostFocus(TextBox_PriceBeforeVAT));
        }

        /// <summary>
        /// Keeps at most two entries, and a control already present is not added again. When two
        /// are held, the second is replaced and the first stays: [TiLeLai, VOut] plus SellPrice
        /// becomes [TiLeLai, SellPrice].
        /// </summary>
        void AddUIElement_JustLostFocus(UIElement ui)
        {
            if (UIElement_JustLostFocus.Contains(ui))
                return;
            if (UIElement_JustLostFocus.Count == 2)
                UIElement_JustLostFocus.RemoveAt(1);
            UIElement_JustLostFocus.Add(ui);
        }
        /// <summary>
        /// Touched price fields in the order recorded, capped at two by AddUIElement_JustLostFocus;
        /// only Entity_PropertyChanged reads it, and it can remove TextBox_TiLeLai.
        /// </summary>
        List<UIElement> UIElement_JustLostFocus = new List<UIElement>();

        /// <summary>
        /// Uses a named handler, so the detach before attach matches the earlier subscription.
        /// </summary>
        void SetupTemp()
        {
            TextBox_Supplier.TextChanged -= new TextChangedEventHandler(TextBox_Supplier_TextChanged); TextBox_Supplier.TextChanged += new TextChangedEventHandler(TextBox_Supplier_TextChanged);
        }

        /// <summary>
        /// When the supplier text changes, a saved material (id above 0) has its supplier combo box
        /// set from the supplier id derived from the material id. A null or unsaved material clears
        /// the combo box, but only when the box is disabled.
        /// </summary>
        void TextBox_Supplier_TextChanged(object sender, TextChangedEventArgs e)
        {
            Material m = (Material)TextBox_Supplier.DataContext;
            if (m != null && m.MaterialId > 0)
                ComboBox_Supplier.SelectedValue = SuperMartShared.Converters.MaterialIdToSuplierIdConverter.MaterialIdToSuplierId(m.MaterialId);
            else if (!ComboBox_Supplier.IsEnabled)
                ComboBox_Supplier.SelectedIndex = -1;
        }

        #endregion

        #region CommandBinding
        /// <summary>
        /// Nothing is bound here; the list commands come from ViewCategory_1_2 and the shelf
        /// button.
        /// </summary>
        void SetupCommandBinding()
        {
        }

        #endregion

        #region Update MaterialType

        /// <summary>
        /// Moves every selected material to the type chosen in ComboBox_MaterialType through the
        /// sp_ChangeMaterialType procedure, keyed by material code, and then reloads the list.
        /// </summary>
        void UpdateMaterialType()
        {

            // The chosen type is required; with no selection the user is told and nothing runs.
            if (ComboBox_MaterialType.SelectedItem == null)
            {
                MessageBox.Show("Bạn chưa chọn loại hàng hóa");
                return;
            }
            // The value is read from SelectionBoxItem, the item shown in the closed box, and
            // converted to the int stored in MaterialType.
            int itemtype = (int)(Enum_MaterialType)ComboBox_MaterialType.SelectionBoxItem;
            // The selection is copied into an array before the background run, so later changes to
            // the selection do not affect the batch.
            MaterialInfo[] MaterialInfos = ListView_Material.SelectedItems.Cast<MaterialInfo>().ToArray();
            if (MaterialInfos == null || MaterialInfos.Length == 0)
            {
                MessageBox.Show("Bạn chưa chọn hàng hóa nào");
                return;
            }
            try
            {
                ThreadHelper.Runner.RunInBackground(() =>
                    
                {
                    // Each selected row's MaterialType is also set in memory before its procedure
                    // call, so the rows show the new type until the reload.
                    using (SuperMartProcDataContext dc = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                    {
                        foreach (MaterialInfo m in MaterialInfos)
                        {
                            m.MaterialType = itemtype;
                            dc.sp_ChangeMaterialType(m.MaterialCode, itemtype);
                        }
                    }
                    MessageBoxHelper.ShowMessageBox("Chuyển loại hàng hóa thành công");
                    // The list reload is sent back to the main thread.
                    ThreadHelper.Runner.RunInMainThread(view.ReLoadData);

                }, ControlLocker_Main);

            }
            catch (Exception ex)
            {

                // Shows the exception message after the fixed text.
                MessageBoxHelper.ShowMessageBox("Không chuyển được loại hàng hóa này\n" + ex.Message);
            }
         }
        #endregion

        #region Validation

        /// <summary>
        /// Unit, group, input tax, output tax and supplier combo boxes, plus the code and name text
        /// boxes, must all be filled before Apply is allowed.
        /// </summary>
        void SetupValidator()
        {
            validator.AddRequiredValidator<ComboBox>(ComboBox_Unit, ComboBox_GrpMaterial, ComboBox_VIn
                , ComboBox_VOut
                , ComboBox_Supplier
                );
            validator.AddRequiredValidator<TextBox>(
                TextBox_MaterialCode
                , TextBox_MaterialName
                );
        }
        /// <summary>
        /// Filled by SetupValidator; Condition_Apply reads its IsValid.
        /// </summary>
        Validator validator = new Validator();

        #endregion

        #region IView

        #region Function

        /// <summary>
        /// Apply is allowed only when every required field set up in SetupValidator is filled; the
        /// row itself is not inspected.
        /// </summary>
        public bool Condition_Apply(MaterialInfo data)
        {
            return validator.IsValid;
        }

        /// <summary>
        /// Delete is never blocked at this stage; FuntionData_DeleteData does the real checks.
        /// </summary>
        public bool Condition_Delete(MaterialInfo data)
        {
            return true;
        }

        /// <summary>
        /// Edit is never blocked for any row.
        /// </summary>
        public bool Condition_Edit(MaterialInfo data)
        {
            return true;
        }
        /// <summary>
        /// Returns null when the user declines the confirmation, when the code appears in any
        /// IODetail or BuildDetail row, or when deleting the supplier links fails. Otherwise it
        /// returns the result of deleting the material.
        /// </summary>
        public bool? FuntionData_DeleteData(Material data)
        {
            var DemoMaterialCode= data;
            if (!MessageBoxHelper.QuesionWhenDelete("hàng", data.MaterialName))
                return null;
            if (DataContextHelper.CheckExistData<WelviNix.IODetail>(iod => iod.ItemCode == data.MaterialCode) || DataContextHelper.CheckExistData<WelviNix.BuildDetail>(bd => bd.ItemCode == data.MaterialCode))
            {
                MessageBoxHelper.ShowMessageBoxInfo(string.Format("Hàng hóa {0} đã được sử dụng, bạn không thể xóa", DemoMaterialCode.MaterialName), "ObteDex thông báo");
                return null;
            }
            // Supplier links are deleted before the material; the material is deleted only after
            // that call returns true.
            if (DataContextHelper.DeleteGenericEntities<MaterialSupplier>(m => m.MaterialId == data.MaterialId))
                return DataContextHelper.DeleteGenericEntity<Material>(b => b.MaterialId == data.MaterialId);
            return null;
        }

        /// <summary>
        /// Hàm này sẽ thêm hàng hóa và thêm cả Hàng hóa - nhà cung cấp
        /// </summary>
        public long? FuntionData_InsertData(Material data)
        {
            // The typed code is checked for duplicates first, before CheckMaterialCode can rewrite
            // it.
            string sMaterialCode = TextBox_MaterialCode.Text;
            if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(
                dc => dc.MaterialInfos.Any(b => b.MaterialCode == sMaterialCode)))
            {
                MessageBoxHelper.ShowMessageBox("Mã hàng hóa đã tồn tại");
                return null;
            }
            // CheckMaterialCode may replace data.MaterialCode with a reformatted EAN-13 code, so
            // the new code is checked for duplicates again when it differs.
            if (!CheckMaterialCode(data))
                return null;
            string sCheckedCode = data.MaterialCode;
            if (sCheckedCode != sMaterialCode && DataContextHelper.ExecExpression<WelviNixDataContext, bool>(
                dc => dc.MaterialInfos.Any(b => b.MaterialCode == sCheckedCode)))
            {
                MessageBoxHelper.ShowMessageBox("Mã hàng hóa đã tồn tại");
                return null;
            }

            // The supplier is read before inserting. The required-field validator on the supplier
            // combo box is what keeps this selection set.
            long nLastSupplierId = ((SupplierInfo)ComboBox_Supplier.SelectedItem).SupplierId;

            // The supplier link is written only after the material insert succeeds and takes the
            // MaterialId from the inserted entity; the link insert result is not checked.
            if (DataContextHelper.InsertGenericEntity(data))
            {
                DataContextHelper.InsertGenericEntity(new MaterialSupplier()
                {
                    MaterialCode = data.MaterialCode
                    ,
                    MaterialName = data.MaterialName
                    ,
                    MaterialId = data.MaterialId
                    ,
                    SupplierId =
                        nLastSupplierId
                });
            }
            else
                return null;
            // The id is returned as long?.
            return data.MaterialId;
        }

        /// <summary>
        /// Hàm này sẽ cập nhật hàng hóa và cả hàng hóa - nhà cung cấp
        /// </summary>
        public long? FuntionData_UpdateData(Material data)
        {
            // With no supplier selected the links are left as they are. Otherwise the first
            // existing link is updated, or a new one is created, before the material row itself is
            // saved.
            if (ComboBox_Supplier.SelectedItem != null)
            {
                MaterialSupplier mSupplier = data.MaterialSuppliers.FirstOrDefault();
                if (mSupplier != null)
                {
                    mSupplier.MaterialCode = data.MaterialCode;
                    mSupplier.MaterialName = data.MaterialName;
                    mSupplier.SupplierId = ((SupplierInfo)ComboBox_Supplier.SelectedItem).SupplierId;
                    // A failed link update returns null before the material is saved.
                    if (!DataContextHelper.UpdateGenericEntity(mSupplier, true, m => m.MaterialSupId == mSupplier.MaterialSupId))
                        return null;
                }
                else
                {
                    DataContextHelper.InsertGenericEntity(new MaterialSupplier()
                    {
                        MaterialCode = data.MaterialCode
                    ,
                        MaterialName = data.MaterialName
                    ,
                        MaterialId = data.MaterialId
                    ,
                        SupplierId =
                           ((SupplierInfo)ComboBox_Supplier.SelectedItem).SupplierId
                    });
                }
            }
            // Returns null when the material update fails, otherwise the material id.
            return DataContextHelper.UpdateGenericEntity(data, true, m => m.MaterialId == data.MaterialId) == false ? null : (int?)data.MaterialId;
        }

        /// <summary>
        /// Loads one Material by id, and only if it has this view's type. Its shelf and supplier
        /// collections are prefetched, which FuntionData_UpdateData relies on when it reads
        /// MaterialSuppliers.
        /// </summary>
        public Material Funtion_GetData(MaterialInfo info)
        {
            Debug.Assert(info != null);
            long nId = info.MaterialId;
            return
                 DataContextHelper.GetGenericEntity<Material>(
                     b => b.MaterialId == nId &&
                          b.MaterialType == (int)MaterialType,
                           new PrefetchPaths()
                           .Add<Material>(m => m.MaterialShelfs)
                           .Add<Material>(m => m.MaterialSuppliers)
                     ); //Lấy thông tin
        }


        /// <summary>
        /// Loads the list row for a saved material, restricted to this view's type, with its shelf
        /// and supplier info prefetched.
        /// </summary>
        public MaterialInfo Funtion_GetDataInfo(Material data)
        {
            Debug.Assert(data != null);
            long nId = data.MaterialId;
            return
                 DataContextHelper.GetGenericEntity<MaterialInfo>(
                     b => b.MaterialId == nId &&
                          b.MaterialType == (int)MaterialType,
                          new PrefetchPaths()
                          .Add<MaterialInfo>(m => m.MaterialShelfInfos)
                          .Add<MaterialInfo>(m=>m.MaterialSupplierInfos)
                     ); //Lấy thông tin
        }

        /// <summary>
        /// The list comes from the shared in-memory cache, filtered to this view's type, not from a
        /// fresh query.
        /// </summary>
        public MaterialInfo[] Funtion_GetDataInfos()
        {
            return DatatCaches.Shared_MaterialInfos.Where(m=>m.MaterialType == (int)MaterialType).ToArray();
        }

        /// <summary>
        /// Builds a blank material of this view's type: all prices, rates and stock limits zero,
        /// text fields empty, and the group set to the one the user last picked.
        /// </summary>
        public Material Funtion_GetNewData()
        {
            Material m = new Material()
            {
                MaterialCode = string.Empty
            ,
                Note = string.Empty
            ,
                 Account = MaterialType == Enum_MaterialType.ComBo ? "1571":"1561"
             ,
                PriceAfterVAT = 0M
            ,
                PriceBeforeVAT = 0M
            , TiLeLai = 0

            ,
                SellPrice = 0M
            ,
                SellPriceBeforeVAT = 0M
            ,
                WholePrice = 0M
            ,
                WholePriceBeforeVAT = 0M
            ,
                InventoryMin = 0
            ,
                InventoryMax = 0
            ,
                VIn = 0
            ,
                VOut = 0
            ,
                MaterialType = (int)MaterialType
            ,
                Recipe = string.Empty
            ,
                GrpMaterialId = nLastGrpMaterial
            };
            // The image is an empty byte array rather than null.
            m.MaterialImage = new Binary(new byte[0]);
            return m;
        }

        /// <summary>
        /// These three report the outcome through ViewManager, naming the record by its
        /// MaterialName.
        /// </summary>
        public void ShowResult_DeleteData(Material data, bool result)
        {
            ViewManager.ShowResult_Delete("hàng", data.MaterialName, result);
        }

        public void ShowResult_InsertData(Material data, bool result)
        {
            ViewManager.ShowResult_Insert("hàng", data.MaterialName, result);
        }

        public void ShowResult_UpdateData(Material data, bool result)
        {
            ViewManager.ShowResult_Update("hàng", data.MaterialName, result);
        }
        #endregion

        #endregion
        /// <summary>
        /// Only the open-code type shows a tip, naming the required prefix; other types leave the
        /// tip text unchanged.
        /// </summary>
        void Show_Tip_MaterialCode()
        {
            switch (MaterialType)
            {
                case Enum_MaterialType.HangMoHangHoa:
                    TextBlock_Tip_MaterialCode.Text = "Mã hàng hóa dạng mã mở phải bắt đầu bằng " + SuperMartShared.Constants.MaterialCodeConstant.HangMo;
                    break;
            }
        }
        /// <summary>
        /// Returns false only when an open-code item lacks the required prefix or a barcode cannot
        /// be reformatted. Answering No to the reformat prompt keeps the code as typed and returns
        /// true.
        /// </summary>
        bool CheckMaterialCode(Material data)
        {
            switch (MaterialType)
            {
                case Enum_MaterialType.HangMoHangHoa:
                    if (!SuperMartShared.Constants.MaterialCodeConstant.IsHangMo(data.MaterialCode))
                    {
                        MessageBoxHelper.ShowMessageBox("Mã hàng hóa dạng mã mở phải bắt đầu bằng " + SuperMartShared.Constants.MaterialCodeConstant.HangMo);
                        return false;
                    }
                    break;
            }
            // The EAN-13 check runs only when enabled in config and only for codes of 12 or 13
            // characters.
            if (SuperMartConfig.VMConfig.CategoryMaterialConfigInstane.CheckBarcode13)
                if (data.MaterialCode.Length == 12 || data.MaterialCode.Length == 13)
                {
                    if (!BarCodeConverter.IsValid_EAN_13(data.MaterialCode))
                    {
                        if (MessageBox.Show("Mã hàng hóa không đúng chuẩn Barcode EAN_13. Bạn có muốn chương trình tự định dạng lại"
                            , "Chú ý", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                        {
                            string input = string.Empty;
                            string output = string.Empty;
                            // A 13-character code keeps its first 12 characters and a 12-character
                            // code is used whole; the 12-character body goes to Get_EAN_13.
                            if (data.MaterialCode.Length > 12)
                                input = data.MaterialCode.Substring(0, 12);
                            else if (data.MaterialCode.Length == 12)
                                input = data.MaterialCode;
                            else if (data.MaterialCode.Length < 12)
                                input = data.MaterialCode + new string('0', 12 - data.MaterialCode.Length);
                            output = BarCodeConverter.Get_EAN_13(input);
                            // The generated code is validated again; only a valid result replaces
                            // data.MaterialCode.
                            if (!BarCodeConverter.IsValid_EAN_13(output))
                            {
                                MessageBoxHelper.ShowMessageBox("Mã hàng hóa này không định dạng được");
                                return false;
                            }
                            data.MaterialCode = output;
                        }
                    }
                }
            return true;
        }
        #region Button Click

        /// <summary>
        /// Deletes the selected unit by id and refreshes the unit lists only when the delete
        /// reports success.
        /// </summary>
        void Button_Unit_Delete_Click(object sender, RoutedEventArgs e)
        {
            if (ComboBox_Unit.SelectedItem == null)
                return;
            UnitInfo UnitSelect = (UnitInfo)ComboBox_Unit.SelectedItem;
            if (UnitSelect != null)
            {
                if (DataContextHelper.DeleteGenericEntity<Unit>(u => u.UnitId == UnitSelect.UnitId))
                    LoadData4ComboBox();

            }

        }

        /// <summary>
        /// Opens the add-unit popup; when it closes with true, the unit and group lists are
        /// reloaded so the new unit appears.
        /// </summary>
        private void Button_Unit_Add_Click(object sender, RoutedEventArgs e)
        {
            View_AddUnit view_AddNew_Unit;
            view_AddNew_Unit = new View_AddUnit();
            ViewManager.ShowPopup(view_AddNew_Unit);
            bool Isupdate = false;
            view_AddNew_Unit.ActionWhenClose = (isupdate) =>
            {
                Isupdate = isupdate;
                if (Isupdate)
                    LoadData4ComboBox();
            };
        }

        /// <summary>
        /// Deletes the selected group by id and refreshes the combo boxes only on success.
        /// </summary>
        private void Button_GrpMaterial_Delete_Click(object sender, RoutedEventArgs e)
        {
            if (ComboBox_GrpMaterial.SelectedItem == null)
                return;
            GrpMaterialInfo GrpMaterialSelect = (GrpMaterialInfo)ComboBox_GrpMaterial.SelectedItem;
            if (GrpMaterialSelect != null)
            {
                if (DataContextHelper.DeleteGenericEntity<GrpMaterial>(u => u.GrpMaterialId == GrpMaterialSelect.GrpMaterialId))
                    LoadData4ComboBox();

            }

        }

        /// <summary>
        /// Opens the add-group popup and reloads both combo lists when it closes with true.
        /// </summary>
        private void Button_GrpMaterial_Add_Click(object sender, RoutedEventArgs e)
        {

            View_AddGrpMaterial view_AddNew_GrpMaterial;
            view_AddNew_GrpMaterial = new View_AddGrpMaterial();
            ViewManager.ShowPopup(view_AddNew_GrpMaterial);
            bool Isupdate = false;
            view_AddNew_GrpMaterial.ActionWhenClose = (isupdate) =>
            {
                Isupdate = isupdate;
                if (Isupdate)
                    LoadData4ComboBox();
            };
        }

        /// <summary>
        /// Lets the user pick an image file and stores it in the material bound to the detail grid.
        /// Any failure while loading or converting the file is shown in a message box, and the
        /// image is not changed.
        /// </summary>
        private void Button_AddImage_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "Supported Images|*.bmp;*.gif;*.ico;*.jpg;*.png;*.wdp;*.tiff";

            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Material mOnview = (Material)Grid_Detail.DataContext;
                Debug.Assert(mOnview != null);
                if (mOnview == null)
                {
                    return;
                }
                try
                {
                    mOnview.MaterialImage = (Binary)Utilities.Converters.BinaryToImageConverter.ImageToBitmapImage(System.Drawing.Image.FromFile(openFileDialog1.FileName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        #endregion
    }

}
