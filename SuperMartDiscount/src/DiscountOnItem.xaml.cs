/*
 * Manages per-item discounts in a WPF user control, where a discount is a DisCountOnItem record
 * giving an item, a date range, a minimum quantity, a percent and an amount. The form edits one
 * entity bound to Grid_DiscountOnItem, and the list view shows the collection held by
 * listDisCountOnItem. AddNew expands one chosen scope (material, trade group, type group or
 * supplier) into materials and inserts one discount per material, skipping any whose dates overlap
 * an existing discount. Selecting a row copies it into the form for Edit, and Delete removes the
 * selected rows by id in the background. After each action NewDiscountOnItem resets the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using WelviNix;
using System.Collections.ObjectModel;
using Assergs.Windows;
using Viewer;
using Utilities.CommandBinding;
using System.Text;
using WelviNix.Data;
using DBMLHelper;
using SuperMartShared.Converters;
using Controls.ComboBoxHelper;
using System.Data.Linq.Mapping;
using Controls.ControlsHelper;
using ExpressionHelper;
using Controls.ListViewHelper;
using System.Media;
using System.Windows.Controls;
using System.Windows;
using ThreadHelper;
using CloneHelper;
using SuperMartShared.DatatCache;
using Shared.ControlLocker;

namespace SuperMartDiscount
{
    /// <summary>
    /// Interaction logic for DiscountMoneyOnItem.xaml
    /// </summary>
    public partial class DiscountOnItem : VMUserControls.VMUserControl,IView
    {
        /// <summary>
        /// Backing field for listDisCountOnItem; use the property so the list view gets rebound
        /// whenever the collection is replaced.
        /// </summary>
        private ObservableCollection<DisCountOnItem> _listDisCountOnItem;
        /// <summary>
        /// Set on the first Loaded event so setup runs once even if Loaded fires again.
        /// </summary>
        private bool isload=false;

        #region constructor
        public DiscountOnItem()
        {
            InitializeComponent();
            // Removing before adding keeps the handler from being attached twice.
            this.Loaded -= new System.Windows.RoutedEventHandler(DiscountOnItem_Loaded);
            this.Loaded += new System.Windows.RoutedEventHandler(DiscountOnItem_Loaded);
        }
        #endregion

        #region Properties
        private MaterialInfo Current_MenuItem
        {
            get { return MaterialControl_Sell.Current_MaterialInfo; }
        }
        /// <summary>
        /// The form's working entity, held as the grid's DataContext. The setter clears the
        /// DataContext first so bindings refresh even when the same object is set again, then hooks
        /// PropertyChanged so amount and total recompute as fields change.
        /// </summary>
        private DisCountOnItem Current_DiscountOnItem
        {
            get
            {
                var n = (DisCountOnItem)Grid_DiscountOnItem.DataContext;
                if (n == null)
                {
                    Grid_DiscountOnItem.DataContext = null;
                    Grid_DiscountOnItem.DataContext = n;
                }

                return (DisCountOnItem)Grid_DiscountOnItem.DataContext;

            }
            set
            {
                Grid_DiscountOnItem.DataContext = null;
                Grid_DiscountOnItem.DataContext = value;
                if(value!=null)
                {
                    value.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(DiscountOnItem_PropertyChanged);
                    value.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(DiscountOnItem_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Keeps the amount and the total box in step with price and percent. With Price 15000 and
        /// percent 10, the amount becomes 15000 * 10 / 100 = 1500, and the total box shows 15000 -
        /// 1500 = 13500. The total is only written while a material is selected.
        /// </summary>
        void DiscountOnItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var model = (DisCountOnItem)sender;
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<DisCountOnItem, int>(d=>d.DiscountPerent)
                || e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<DisCountOnItem, decimal>(d=>d.Price)
                )
                model.DiscountMoney = model.Price * model.DiscountPerent / 100;
            if ((e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<DisCountOnItem,decimal>(d=>d.DiscountMoney)
                || model.DiscountMoney > 0) && Current_MenuItem != null)

                TextBox_TotalMoney.Text = (model.Price - model.DiscountMoney).ToString();
        }

        private DisCountOnItem Current_DisCountOnItemOnList
        {
            get
            {
                return (DisCountOnItem)ListView_DiscountOnItem.SelectedItem;
            }
            set
            {
                ListView_DiscountOnItem.SelectedItem = value;
            }
        }
        /// <summary>
        /// The getter creates and binds an empty collection when none exists, so setting it to null
        /// and then adding items still reaches the list view. The setter rebinds ItemsSource to the
        /// new collection.
        /// </summary>
        private ObservableCollection<DisCountOnItem> listDisCountOnItem
        {
            get
            {
                if (_listDisCountOnItem == null)
                {
                    _listDisCountOnItem = new ObservableCollection<DisCountOnItem>();
                    ListView_DiscountOnItem.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding { Source = _listDisCountOnItem });
                }
                return _listDisCountOnItem;
            }
            set
            {
                _listDisCountOnItem = value;
                ListView_DiscountOnItem.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding { Source = _listDisCountOnItem });
            }
        }
        /// <summary>
        /// Returns the same object as Current_MenuItem.
        /// </summary>
        private MaterialInfo Current_Material
        {
            get
            {
                return MaterialControl_Sell.Current_MaterialInfo;
            }
        }
        private TradeGoodInfo Current_TradeGood
        {
            get
            {
                return (TradeGoodInfo)ComboBox_TradeGood.SelectedItem;
            }
        }
        private TypeGoodInfo Current_TypeGood
        {
            get
            {
                return (TypeGoodInfo)ComboBox_TypeGood.SelectedItem;
            }
        }
        private SupplierInfo Current_Supplier
        {
            get { return SupplierControl_Discount.Current_SupplierInfo; }
        }
        #endregion

        #region Helper

        /// <summary>
        /// Order matters here: the combo filters and the list load come first, then key and command
        /// wiring, and then the form is reset with an empty entity.
        /// </summary>
        void DiscountOnItem_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;

            new ComboBoxFilterSupport<TradeGoodInfo>(ComboBox_TradeGood, DatatCaches.Shared_TradeGoodInfos
                , t => t == null ? string.Empty : t.TradeGoodsName, null, "TradeGoodsName", Enum_ComboBoxFilterType.Contains);
            new ComboBoxFilterSupport<TypeGoodInfo>(ComboBox_TypeGood, DatatCaches.Shared_TypeGoodInfos
                , t => t == null ? string.Empty : t.TypeGoodsName, null, "TypeGoodsName", Enum_ComboBoxFilterType.Contains);

            LoadDiscountOnItem();
            SetupEvent();
            CommandBinding();

            SupplierControl_Discount.SelectFirstItemIfJust1Item(false);
            NewDiscountOnItem();
        }

        /// <summary>
        /// Starts a blank discount of 10 percent from today to today with a minimum quantity of 1.
        /// It clears every scope selector and re-enables the ones that row selection disables.
        /// Clearing the list selection puts Add back in play, because Add is only enabled when no
        /// row is selected.
        /// </summary>
        private void NewDiscountOnItem()
        {
            Current_DiscountOnItem = new DisCountOnItem { DiscountPerent=10,FromTime=DateTime.Today,QuantityMin=1, ToTime = DateTime.Today };
            ListView_DiscountOnItem.SelectedItem = null;
            ComboBox_TradeGood.SelectedItem = null;
            ComboBox_TypeGood.SelectedItem = null;
            SupplierControl_Discount.Clear();
            MaterialControl_Sell.Clear();
            ComboBox_TradeGood.IsEnabled = true;
            ComboBox_TypeGood.IsEnabled = true;
            SupplierControl_Discount.IsEnabled = true;
            ControlQueueHelper.Focus(MaterialControl_Sell);
        }

        /// <summary>
        /// The arguments come in execute/can-execute pairs for find, new, add, edit, delete, an
        /// entry with no action, and close. Add needs a scope chosen and no row selected; Edit and
        /// Delete need a row selected.
        /// </summary>
        private void CommandBinding()
        {
            DiscountOnItemCommand.InitCommand(() => FindDiscountOnItem(), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true)
                , () => NewDiscountOnItem(), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true)
                , () => AddNew()
                , (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, (Current_MenuItem != null || Current_TradeGood!=null ||Current_TypeGood!=null || Current_Supplier!=null) && Current_DisCountOnItemOnList==null)
                , () => Edit()
                 , (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_DisCountOnItemOnList != null)
                , () => Delete()
                , (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_DisCountOnItemOnList != null)
                , null
                , (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true)
                , () => SuperMartShared.Utilities.ViewerHelper.CloseFunction(this)
                , (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true));
        }
        public void ExecutedCommand_Add(object sender, ExecutedRoutedEventArgs e)
        {
            AddNew();
        }
        /// <summary>
        /// Same rule as the Add entry in CommandBinding: some scope is chosen and no list row is
        /// selected.
        /// </summary>
        public void CanExecuteCommand_Add(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, (Current_MenuItem != null || Current_TradeGood != null || Current_TypeGood != null || Current_Supplier != null) && Current_DisCountOnItemOnList == null);
        }
        public void ExecutedCommand_Delete(object sender, ExecutedRoutedEventArgs e)
        {
            Delete();
        }
        public void CanExecuteCommand_Delete(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_DisCountOnItemOnList != null);
        }
        public void ExecutedCommand_Edit(object sender, ExecutedRoutedEventArgs e)
        {
            Edit();
        }
        public void CanExecuteCommand_Edit(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_DisCountOnItemOnList != null);
        }

       

        /// <summary>
        /// Flow: check the dates, then reject more than one scope, expand the scope into materials,
        /// and insert one discount per material that has no overlapping discount.
        /// </summary>
        private void AddNew()
        {
            // Both dates must be set; an empty date picker stops the save here.
            if (!datePicker_StartDate.SelectedDate.HasValue || !datePicker_EndDate.SelectedDate.HasValue) return;
            DateTime StartDate=datePicker_StartDate.SelectedDate.Value,EndDate=datePicker_EndDate.SelectedDate.Value;

            List<MaterialInfo> listMaterial = new List<MaterialInfo>();
            var tradegood = Current_TradeGood;
            var typegood = Current_TypeGood;
            var menuItem = Current_MenuItem;
            var Sup = Current_Supplier;
            // True when any two of material, trade group, type group and supplier are chosen. Past
            // this check at most one scope is set, so at most one of the assignments below
            // replaces listMaterial.
            if (menuItem != null && tradegood !=null || menuItem!=null && typegood!=null
                || typegood!=null && tradegood!=null
                || Sup != null && menuItem!=null || Sup != null && tradegood != null || Sup != null && typegood != null)
            {
                
                MessageBoxHelper.ShowMessageBox("Bạn chỉ chọn một trong số ngành hàng hoặc nhóm hàng hoặc hàng hóa hoặc NCC để định nghĩa chiết khấu"
                , "ObteDex thông báo");
                return;
            }

            // Materials are taken from the shared cache for a trade group, a type group or a
            // single material. For a supplier, a stored procedure supplies them instead.
            if (Current_TradeGood != null)
                listMaterial = DatatCaches.Shared_MaterialInfos.Where(m => m != null && m.TradeGoodsId == tradegood.TradeGoodsId).ToList();
            if (Current_TypeGood != null)
                listMaterial = DatatCaches.Shared_MaterialInfos.Where(m => m != null && m.TypeGoodsId == typegood.TypeGoodsId).ToList();
            if (Current_MenuItem != null)
                listMaterial = DatatCaches.Shared_MaterialInfos.Where(m => m != null && m.MaterialId == menuItem.MaterialId).ToList();

            if (Sup != null)
            {
                using (var dtc = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                {
                    var listM = dtc.sp_GetMaterial4Supplier(Sup.SupplierId).ToList();
                    listMaterial = listM.Select(s => Converter2ListMaterial(s)).ToList();
                }
            }

            // An empty result (for example a group with no materials) shows a message and inserts
            // nothing.
            if (listMaterial == null || listMaterial.Count == 0)
            {
                MessageBoxHelper.ShowMessageBox("Không tồn tại hàng hóa ở ngành hàng này", "ObteDex thông báo");
                return;
            }
            // The loop body is marshalled straight back to the UI thread, so the inserts and list
            // updates run on it while ControlLocker_Main is passed to the runner.
            Runner.RunInBackground(() =>
                {
                    Runner.RunInMainThread(() =>
                        {
                            foreach (var m in listMaterial)
                            {
                                //Kiểm tra có hàng hóa nào đang bị chiếc khấu trong khoảng thời gian này hay không
                                var discount = DataContextHelper.GetGenericEntity<DisCountOnItem>(d => d.ItemId == m.MaterialId
                                && (((StartDate.Date <= d.FromTime.Date && EndDate.Date >= d.FromTime.Date)
                                || (StartDate.Date <= d.ToTime.Date && EndDate.Date >= d.ToTime.Date))
                                || (StartDate.Date >= d.FromTime.Date && EndDate.Date <= d.ToTime.Date)));
                                // An overlapping item is reported by code and skipped; the
                                // remaining materials are still processed.
                                if (discount!=null)
                                {
                                    MessageBoxHelper.ShowMessageBox("Mã hàng "+m.MaterialCode+" đã có khuyến mãi trong thời gian này", "ObteDex thông báo");
                                    continue;
                                }

                                // A zero form amount falls back to the percent of each material's
                                // own sell price, so 10 percent of 20000 gives 2000. A nonzero
                                // form amount, such as one the property handler derived from a
                                // selected material's price, is copied unchanged to every item.
                                // Dates, percent and minimum quantity always come from the form.
                                var dis = new DisCountOnItem
                                {
                                    DiscountMoney = Current_DiscountOnItem.DiscountMoney == 0 ? m.SellPrice * Current_DiscountOnItem.DiscountPerent / 100
                                    : Current_DiscountOnItem.DiscountMoney,
                                    DiscountPerent = Current_DiscountOnItem.DiscountPerent,
                                    FromTime = Current_DiscountOnItem.FromTime,
                                    ToTime = Current_DiscountOnItem.ToTime,
                                    ItemCode = m.MaterialCode,
                                    ItemName = m.MaterialName,
                                    ItemId = m.MaterialId,
                                    Price = m.SellPrice,
                                    QuantityMin = Current_DiscountOnItem.QuantityMin,
                                    Unit = m.UnitName
                                };
                                DataContextHelper.InsertGenericEntity(dis);
                                listDisCountOnItem.Add(dis);
                                // Brings into view the list row whose id matches the entity just
                                // inserted.
                                ListViewHelper.EnsureDisplayItem<DisCountOnItem>(ListView_DiscountOnItem, d => d.DisCountOnItemId == dis.DisCountOnItemId);
                            }
                            NewDiscountOnItem();
                        }
                    );

                }, ControlLocker_Main);
        }
        /// <summary>
        /// Maps a stored-procedure row to a MaterialInfo, turning the unit id into a unit name. A
        /// null row yields an entry with id 0 and empty strings.
        /// </summary>
        private MaterialInfo Converter2ListMaterial(sp_GetMaterial4SupplierResult s)
        {
            if (s != null)
                return (new MaterialInfo
                {
                    MaterialCode = s.MaterialCode,
                    MaterialId = s.MaterialId,
                    MaterialName = s.MaterialName,
                    SellPrice = s.SellPrice,
                    UnitName = UnitConverter.ConvertIdToName(s.UnitId)
                });
            else return new MaterialInfo { MaterialCode = string.Empty, MaterialId = 0, MaterialName = string.Empty, UnitName = string.Empty };
        }

        /// <summary>
        /// Ids are collected on the UI thread before the background work starts; a null selection
        /// entry becomes id 0.
        /// </summary>
        private void Delete()
        {

            DisCountOnItem[] DisCountOnItems = ListView_DiscountOnItem.SelectedItems.Cast<DisCountOnItem>().ToArray();
            if (DisCountOnItems == null || DisCountOnItems.Length == 0) return;
            var idDeletes = DisCountOnItems.Select(dis => dis == null ? 0 : dis.DisCountOnItemId).ToArray();

            // Nothing is deleted unless the user confirms the prompt built from the item names.
            if (MesageQuestionWhenDelete(DisCountOnItems))
            {
                TextBlock_Notice.Visibility = Visibility.Visible;
                Runner.RunInBackground(() =>
                {
                    // Any id whose delete returns false sets this flag; the loop still goes on
                    // with the rest.
                    var bIsfail = false;
                    var nCountDelte = 0;
                    foreach (var idDelete in idDeletes)
                    {
                        if (DataContextHelper.DeleteGenericEntities<DisCountOnItem>(d => d.DisCountOnItemId == idDelete))
                        {
                            nCountDelte++;
                            // This removes the listed row with this id.
                            var idRemoved = idDelete;
                            // List removal and the progress text must run on the UI thread because
                            // the collection is bound to the list view.
                            Runner.RunInMainThread(() =>
                            {
                                listDisCountOnItem.Remove(listDisCountOnItem.FirstOrDefault(x => x != null && x.DisCountOnItemId == idRemoved));
                                TextBlock_Notice.Text = string.Format("Đã xóa được {0} dòng.", nCountDelte);
                            });
                        }
                        else
                        {
                            bIsfail = true;
                        }
                    }
                    // Runs after the loop: report any failure, reset the form, and hide the
                    // progress text.
                    Runner.RunInMainThread(() =>
                    {
                        if (bIsfail) MessageBoxHelper.ShowMessageBox("Xóa chiết khấu có cái thất bại", "ObteDex thông báo");
                        NewDiscountOnItem();
                        TextBlock_Notice.Visibility = Visibility.Collapsed;
                        TextBlock_Notice.Text = string.Empty;
                    });
                }, ControlLocker_Main);

            }
        }
        /// <summary>
        /// Builds the confirmation text from at most the first 10 item names, trimming the final ",
        /// ". With 12 selected rows it shows 10 names followed by " ...". An empty array returns
        /// false without asking.
        /// </summary>
        private bool MesageQuestionWhenDelete(DisCountOnItem[] DisCountOnItems)
        {
            var sb = new StringBuilder();
            var count = 0;
            if (DisCountOnItems == null || DisCountOnItems.Length == 0) return false;
            foreach (var item in DisCountOnItems)
            {
                sb.AppendFormat("{0}, ", item.ItemName);
                count++;
                if (count >= 10) break;
            }
            string name = sb.ToString().TrimEnd(' ', ',');
            if (count < DisCountOnItems.Length) name += " ...";
            if (MessageBoxHelper.QuesionWhenDelete("Chiết khấu dịch vụ", name)) return true;
            return false;
        }
        /// <summary>
        /// Writes the form entity to the database, matched by its id. It then copies the fields
        /// onto the selected list object so the row shows the new values without a reload, and
        /// resets the form.
        /// </summary>
        private void Edit()
        {
            DataContextHelper.UpdateGenericEntity(Current_DiscountOnItem, true,
                    d => d.DisCountOnItemId == Current_DiscountOnItem.DisCountOnItemId);
            CloneHelper.CloneHelper.CopyDBMLEntityFields(Current_DiscountOnItem, Current_DisCountOnItemOnList);
            NewDiscountOnItem();
        }



        private void LoadDiscountOnItem()
        {
            // The checkbox is read here on the UI thread, since the background query cannot touch
            // controls.
            bool justGetEnable=CheckBox_JustDisplayItemEnable.IsChecked ==true;
            
            Runner.RunInBackground(() =>
                {
                    // Unchecked returns every discount; checked keeps only those whose end date is
                    // today or later.
                    var data = DataContextHelper.GetGenericEntitiesWithExp<DisCountOnItem>(d =>justGetEnable==false || d.ToTime >= DateTime.Today).ToList();

                    Runner.RunInMainThread(() =>
                        {
                            // Replacing the collection through the property rebinds the list view.
                            listDisCountOnItem = new ObservableCollection<DisCountOnItem>(data);
                        }
                    );
                }, ControlLocker_Grid_DiscountOnItem,ControlLocker_ListView_DiscountOnItem);
        }


        /// <summary>
        /// Enter moves focus from start date to end date, then to minimum quantity, percent and
        /// amount. Enter in the amount box runs AddNew when the Add button is enabled.
        /// </summary>
        private void SetupEvent()
        {
            datePicker_StartDate.KeyUp-=new KeyEventHandler(datePicker_StartDate_KeyUp);
            datePicker_StartDate.KeyUp += new KeyEventHandler(datePicker_StartDate_KeyUp);
            datePicker_EndDate.KeyUp-=new KeyEventHandler(datePicker_EndDate_KeyUp);
            datePicker_EndDate.KeyUp += new KeyEventHandler(datePicker_EndDate_KeyUp);

            ListView_DiscountOnItem.SelectionChanged-=new SelectionChangedEventHandler(ListView_DiscountOnItem_SelectionChanged);
            ListView_DiscountOnItem.SelectionChanged += new SelectionChangedEventHandler(ListView_DiscountOnItem_SelectionChanged);

            TextBox_QuantityMin.KeyUp -= new KeyEventHandler(TextBox_QuantityMin_KeyUp);
            TextBox_QuantityMin.KeyUp += new KeyEventHandler(TextBox_QuantityMin_KeyUp);
            TextBox_DiscountPercent.KeyUp -= new KeyEventHandler(TextBox_DiscountPercent_KeyUp);
            TextBox_DiscountPercent.KeyUp += new KeyEventHandler(TextBox_DiscountPercent_KeyUp);
            TextBox_DiscountMoney.KeyUp-=new KeyEventHandler(TextBox_DiscountMoney_KeyUp);
            TextBox_DiscountMoney.KeyUp += new KeyEventHandler(TextBox_DiscountMoney_KeyUp);
            // Given the material control, the start date picker, and the condition that a material
            // is selected.
            new ControlQueueHelper(() => Current_MenuItem != null, MaterialControl_Sell, datePicker_StartDate);
        }


        /// <summary>
        /// Both date pickers must hold a date, since .Value on an empty one throws. This runs on
        /// the calling thread, unlike LoadDiscountOnItem. It uses the same date overlap test as
        /// AddNew and, when a material is chosen, filters by its code.
        /// </summary>
        private void FindDiscountOnItem()
        {
            var StartDate = datePicker_StartDate.SelectedDate.Value;
            var EndDate = datePicker_EndDate.SelectedDate.Value;
            listDisCountOnItem = null;
            var ItemCode = Current_Material == null ? string.Empty : Current_Material.MaterialCode;
            var data = DataContextHelper.GetGenericEntitiesWithExp<DisCountOnItem>(d =>
                (string.IsNullOrEmpty(ItemCode) || d.ItemCode == ItemCode)
                && (((StartDate.Date <= d.FromTime.Date && EndDate.Date >= d.FromTime.Date)
                || (StartDate.Date <= d.ToTime.Date && EndDate.Date >= d.ToTime.Date))
                || (StartDate.Date >= d.FromTime.Date && EndDate.Date <= d.ToTime.Date))
            ).ToList();
            // With a supplier chosen, only discounts whose item code is among that supplier's
            // materials are added to the list, which was emptied above. No message is shown if
            // none match.
            if(Current_Supplier!=null && data.Count!=0)
            {
                using (var dtc = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                {
                    var listM = dtc.sp_GetMaterial4Supplier(Current_Supplier.SupplierId).ToList();
                    foreach (var dis in data)
                        if (listM.Any(d => d.MaterialCode ==dis.ItemCode)) listDisCountOnItem.Add(dis);
                }
            }
            else
            {
                // When nothing is found, a message is shown and the normal list is loaded again.
                if (data.Count == 0 || data == null)
                {
                    MessageBoxHelper.ShowMessageBox("Không tìm thấy", "ObteDex thông báo");
                    LoadDiscountOnItem();

                }
                else listDisCountOnItem = new ObservableCollection<DisCountOnItem>(data);
            }
        }

        private void TextBox_DiscountMoney_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter here saves only while the Add command is enabled, which excludes the case
            // where a row is selected for editing.
            if (e.Key == Key.Return && DiscountOnItemCommand.Button_Add_IsEnable) AddNew();
        }

        private void TextBox_DiscountPercent_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) TextBox_DiscountMoney.Focus();
        }
        private void TextBox_QuantityMin_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) TextBox_DiscountPercent.Focus();
        }

        /// <summary>
        /// Copies the selected row into the form entity, so typing changes only the form until Edit
        /// saves it. The group, type and supplier selectors are locked because editing targets one
        /// existing row. A cleared selection leaves the form as it is.
        /// </summary>
        private void ListView_DiscountOnItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_DisCountOnItemOnList == null) return;
            CloneHelper.CloneHelper.CopyDBMLEntityFields(Current_DisCountOnItemOnList, Current_DiscountOnItem);
            
            ComboBox_TradeGood.IsEnabled = false;
            ComboBox_TypeGood.IsEnabled = false;
            SupplierControl_Discount.IsEnabled = false;
        }



        private void datePicker_EndDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) TextBox_QuantityMin.Focus();
        }

        private void datePicker_StartDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) datePicker_EndDate.Focus();
        }
        /// <summary>
        /// Fills the form from the chosen material. Setting Price raises PropertyChanged, which
        /// recomputes the amount and total through DiscountOnItem_PropertyChanged.
        /// </summary>
        private void ComboBox_MaterialCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MaterialInfo menuItem = Current_MenuItem;
            DisCountOnItem discount = Current_DiscountOnItem;
            if(menuItem!=null)
            {
                discount.ItemCode = menuItem.MaterialCode;
                discount.ItemName = menuItem.MaterialName;
                discount.ItemId = menuItem.MaterialId;
                discount.Unit = UnitConverter.ConvertIdToName(menuItem.UnitId);
                discount.Price = menuItem.SellPrice;
            }
            
        }

        #endregion
    }
}
