/*
 * Records inventory lines for a stock chosen in the combo box and a month from the date picker,
 * with every line of that stock and month sharing one bill number (INumber), and lets the user
 * edit or delete them. Choosing a stock or month runs FindBillInventory, which loads the matching
 * rows into the grid, or issues a new bill number when there are none. The form entity in
 * Current_Inventory is separate from the grid rows. Selecting a row copies its fields into the
 * form and switches to adjust mode, and NewInventory binds a blank line in create mode. Add, edit
 * and delete write to the database first, then update the grid collection and the quantity and
 * money totals, with routed commands enabling each action from the mode, stock, material and
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using VMControl = VMUserControls;
using XceedGrid;
using SuperMartShared.SharedData;
using WelviNix;
using Xceed.Wpf.DataGrid;
using Microsoft.Win32;
using VMMessageBox = Viewer.MessageBoxHelper;
using System.Collections.ObjectModel;
using ExpressionHelper;
using CloneHelper;
using DBMLHelper;
using Viewer;
using Utilities.Validation;
using Utilities.Converters;
using SuperMartConfig;
using System.ComponentModel;

namespace SuperMartManager
{
    /// <summary>
    /// Interaction logic for InventoryStock.xaml
    /// </summary>
    public partial class InventoryStock : UserControl, IView
    {
        /// <summary>
        /// Backing store for listInventory; read it through that property, which creates and binds
        /// it on first use.
        /// </summary>
        ObservableCollection<Inventory> _listInventory;
        /// <summary>
        /// Set on the first Loaded event so the setup in InventoryStock_Loaded runs once, even if
        /// Loaded is raised again when the control is shown again.
        /// </summary>
        bool isload = false;

        /// <summary>
        /// Holds the required check on the bill number box; its IsValid gates the Add command.
        /// </summary>
        Validator validator = new Validator();
        /// <summary>
        /// Create or adjust mode: NewInventory sets TaoMoi and selecting a grid row sets DieuChinh.
        /// The command conditions and the quantity box's Enter key branch on it.
        /// </summary>
        TrangThaiView Current_trangthai = TrangThaiView.TaoMoi;

        public InventoryStock()
        {
            this.InitializeComponent();

            // Removing before adding keeps the handler attached exactly once.
            Loaded -= InventoryStock_Loaded;
            Loaded += InventoryStock_Loaded;
        }

        /// <summary>
        /// The stock selected in the combo box. Assigning a different stock changes the combo
        /// selection and so raises its SelectionChanged handler.
        /// </summary>
        StockInfo Current_StockInfo
        {
            get
            {
                return (StockInfo)ComboBox_Stock.SelectedItem;
            }
            set
            {
                ComboBox_Stock.SelectedItem = value;
            }
        }

        /// <summary>
        /// Read from the material picker; it is null until a material is chosen.
        /// </summary>
        MaterialInfo Current_MaterialInfo
        {
            get
            {
                return MaterialControl_Inventory.Current_MaterialInfo;
            }
        }

        /// <summary>
        /// The grid's rows. The getter binds the grid directly to a lazily created collection,
        /// while the setter binds through a DataGridCollectionViewSource, so each replacement of
        /// the list rebinds the grid.
        /// </summary>
        ObservableCollection<Inventory> listInventory
        {
            get
            {
                if (_listInventory == null)
                {
                    _listInventory = new ObservableCollection<Inventory>();
                    ListView_Inventory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = _listInventory });
                }
                return _listInventory;
            }
            set
            {
                // Assigning also refreshes the bill number box, so replacing the list with an
                // empty one blanks that box.
                _listInventory = value;

                // Copies each row's loaded group name into IM_GrpMaterialName for display; rows
                // whose GrpMaterial is null keep their current value.
                if (_listInventory != null)
                {
                    foreach (var p in _listInventory)
                    {
                        if (p.GrpMaterial != null)
                        {
                            p.IM_GrpMaterialName = p.GrpMaterial.GrpMaterialName;
                        }
                    }
                }

                // All rows of one bill share INumber, so the first row's number stands for the
                // whole list.
                TextBox_BillNum.Text = (_listInventory == null || _listInventory.Count == 0 ? string.Empty : _listInventory.FirstOrDefault().INumber);;

                Xceed.Wpf.DataGrid.DataGridCollectionViewSource collectionViewSource = new Xceed.Wpf.DataGrid.DataGridCollectionViewSource { Source = _listInventory };

                ListView_Inventory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = collectionViewSource });
            }
        }

        /// <summary>
        /// The entity bound to the detail form, a separate object from the grid row it may have
        /// been copied from.
        /// </summary>
        Inventory Current_Inventory
        {
            get
            {
                return (Inventory)Grid_Inventory_Detail.DataContext;
            }
            set
            {
                // Unhooking the old entity before hooking the new one leaves only the displayed
                // entity recomputing its total.
                Inventory inventory = (Inventory)Grid_Inventory_Detail.DataContext;

                if (inventory != null) inventory.PropertyChanged -= value_PropertyChanged;

                Grid_Inventory_Detail.DataContext = value;

                value.PropertyChanged += new PropertyChangedEventHandler(value_PropertyChanged);                
            }
        }

        /// <summary>
        /// Keeps TotalMoney equal to Price times Quantity while the user types; for example Price
        /// 12.50 and Quantity 4 give 50.00. The double Quantity is cast to decimal before
        /// multiplying.
        /// </summary>
        void value_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Inventory inv = (Inventory)sender;

            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Inventory, decimal>(o => o.Price) ||
                e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<Inventory, double>(o => o.Quantity))
                inv.TotalMoney = inv.Price * (decimal)inv.Quantity;
        }

        /// <summary>
        /// The row selected in the grid; Edit and Delete act on it and require it to be non-null.
        /// </summary>
        Inventory Current_InventoryOnList
        {
            get
            {
                return (Inventory)ListView_Inventory.SelectedItem;
            }
            set
            {
                ListView_Inventory.SelectedItem = value;
            }
        }

        private void InventoryStock_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded is raised again each time the control rejoins the visual tree, so this guard
            // makes the setup one-time.
            if (isload) return;
            isload = true;

            // Wires type-ahead filtering of the stock combo over the cached stock list, matching
            // on StockName.
            new Controls.ComboBoxHelper.ComboBoxFilterSupport<StockInfo>(ComboBox_Stock, SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos, s => s == null ? string.Empty : s.StockName, null, "StockName", Controls.ComboBoxHelper.Enum_ComboBoxFilterType.ByAllInput_And_Prefix);

            // Hides materials whose MaterialType is MaGop from the picker before its item source
            // is rebuilt.
            MaterialControl_Inventory.FilterCondition4ItemSource = m => m != null && m.MaterialType != (int)Enum_MaterialType.MaGop;
            MaterialControl_Inventory.ResetItemSource();

            // Starts on the current month. The picker's PropertyChanged handler is attached only
            // later in SetupEvent, so setting these does not trigger a reload.
            datePicker_Date.Month = DateTime.Now.Month;
            datePicker_Date.Year = DateTime.Now.Year;

            NewInventory();
            SetupEvent();
            SetupValidator();

            datePicker_Date.Focus();
        }

        void SetupValidator()
        {
            // The bill number box must be non-empty for validator.IsValid, which the Add command
            // checks.
            validator.AddRequiredValidator(TextBox_BillNum);

            // Binds the delete-bill button to DelBill with its own enable condition.
            Utilities.CommandBinding.CommandBindingHelper.AssignCondition(this, Button_DelBill, ExecutedCommand_DelBill, CanExecuteCommand_DelBill);

            // Handlers and enable conditions are passed in pairs. The slots given a null handler
            // pass false as the first flag, and the NewInventory, AddNewMaterial, EditMaterial and
            // DelMaterial slots pass true.
            Inventory_Command.InitCommand(null, (s, e) =>
            {
                Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true);
            }, NewInventory, (s, e) =>
            {
                Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true);
            }, AddNewMaterial, (s, e) =>
            {
                // Add needs a stock, a material, a bill number and create mode.
                Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_StockInfo != null && Current_MaterialInfo != null && validator.IsValid && Current_trangthai == TrangThaiView.TaoMoi);
            },
                EditMaterial, (s, e) =>
                {
                    // Edit and Delete both need a selected grid row and adjust mode, that is, a
                    // row picked since the last NewInventory.
                    Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_InventoryOnList != null && Current_trangthai == TrangThaiView.DieuChinh);
                }, DelMaterial, (s, e) =>
                {
                    Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_InventoryOnList != null && Current_trangthai == TrangThaiView.DieuChinh);
                }, null, (s, e) =>
                {
                    Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true);
                }, null, (s, e) =>
                {
                    Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true);
                });
        }

        private void ExecutedCommand_DelBill(object sender, ExecutedRoutedEventArgs e)
        {
            DelBill();
        }

        private void CanExecuteCommand_DelBill(object sender, CanExecuteRoutedEventArgs e)
        {
            // Deleting the bill needs a stock, a shown bill number and at least one loaded row.
            Utilities.CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_StockInfo != null && TextBox_BillNum.Text != string.Empty && listInventory != null && listInventory.Count > 0);
        }
        
        /// <summary>
        /// Saves the form entity as a new row for the chosen material. It fills the stock, material
        /// and date fields on Current_Inventory itself, inserts it, adds a copy to the grid,
        /// refreshes the totals and resets the form for the next line.
        /// </summary>
        void AddNewMaterial()
        {
            MaterialInfo Material = Current_MaterialInfo;
            // InventoryNew is the same object as Current_Inventory, so the assignments below
            // change the bound form entity.
            Inventory InventoryNew = Current_Inventory;
            if (Material == null)
            {
                return;
            }

            // On an empty list this goes through the setter, which rebinds the grid and blanks the
            // bill number box.
            if (listInventory == null || listInventory.Count == 0)
            {
                listInventory = new ObservableCollection<Inventory>();
            }

            // Each material may appear once in the loaded list. A row whose ItemCode equals the
            // chosen material's code stops the add with a message.
            if (listInventory.Any(s => s != null && Current_MaterialInfo != null && s.ItemCode == Current_MaterialInfo.MaterialCode))
            {
                VMMessageBox.ShowMessageBox("Hàng này đã có tồn kho");
                return;
            }

            InventoryNew.StockId = Current_StockInfo.StockId;
            InventoryNew.GrpMaterialId = Material.GrpMaterialId;
            InventoryNew.TypeMaterialId = Material.TypeGoodsId;
            InventoryNew.TradeMaterialId = Material.TradeGoodsId;
            InventoryNew.MaterialType = Material.MaterialType;
            InventoryNew.Account = string.IsNullOrEmpty(Material.Account) ? string.Empty : Material.Account;
            // Replaces the first-of-month EntDate set by NewInventory with the picker's full
            // value.
            InventoryNew.EntDate = datePicker_Date.Value.Value;
            InventoryNew.TotalMoney = Current_Inventory.Price * (decimal)Current_Inventory.Quantity;
            
            // Takes the group name from the cached groups so the new grid row shows it without a
            // reload.
            InventoryNew.IM_GrpMaterialName = SuperMartShared.DatatCache.DatatCaches.Shared_GrpMaterialInfos.Where(g => g.GrpMaterialId == Current_MaterialInfo.GrpMaterialId).FirstOrDefault().GrpMaterialName;

            // The insert happens before the grid is touched. The grid then gets a clone, so the
            // row stays independent of the form entity that NewInventory is about to replace.
            DataContextHelper.InsertGenericEntity(Current_Inventory);
            listInventory.Add(CloneHelper<Inventory>.Clone(Current_Inventory));

            // Scrolls the grid to the row whose InventoryId matches the inserted entity.
            Controls.ListViewHelper.ListViewHelper.EnsureDisplayItem<Inventory>(ListView_Inventory, l => l.InventoryId == Current_Inventory.InventoryId);
            // Totals are summed over the whole list; for example, quantities 2 and 3.5 give 5.5.
            // Money is formatted as currency with the NumberConverter format info.
            TextBox_SumQuantity.Text = listInventory.Sum(s => s.Quantity).ToString();
            TextBox_SumMoney.Text = listInventory.Sum(s => s.TotalMoney).ToString("C", Utilities.Converters.NumberConverter.nfiMortgageEzy);

            NewInventory();
            Controls.ControlsHelper.ControlQueueHelper.Focus(MaterialControl_Inventory);
        }

        /// <summary>
        /// Saves the form's changes to the selected row. It checks the owner's rights, updates the
        /// database by InventoryId and copies the fields onto the grid's row object so the grid
        /// shows them. It then refreshes the totals and resets the form.
        /// </summary>
        void EditMaterial()
        {
            var Current_InventoryEdit = Current_Inventory;
            if (Current_InventoryEdit == null)
            {
                return;
            }
            // Only a user who passes CheckPowerUser for the row's UserId may change it; otherwise
            // a message is shown and nothing is saved.
            if (!SharedData.CheckRegular.CheckPowerUser(Current_InventoryEdit.UserId))
            {
                VMMessageBox.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này");
                return;
            }

            DataContextHelper.UpdateGenericEntity(Current_InventoryEdit, true, io => io.InventoryId == Current_InventoryEdit.InventoryId);
            // The grid row is updated in place rather than replaced in the list.
            CloneHelper.CloneHelper.CopyDBMLEntityFields<Inventory>(Current_InventoryEdit, Current_InventoryOnList);
            Current_InventoryOnList.TotalMoney = Current_InventoryEdit.Price * (decimal)Current_InventoryEdit.Quantity;
            TextBox_SumQuantity.Text = listInventory.Sum(s => s.Quantity).ToString();
            TextBox_SumMoney.Text = listInventory.Sum(s => s.TotalMoney).ToString("C", Utilities.Converters.NumberConverter.nfiMortgageEzy);

            NewInventory();
            Controls.ControlsHelper.ControlQueueHelper.Focus(MaterialControl_Inventory);
        }

        /// <summary>
        /// Removes the selected row from the database and then from the grid, after the same rights
        /// check as EditMaterial. A failed delete shows a message and leaves the grid unchanged.
        /// </summary>
        void DelMaterial()
        {
            if (Current_Inventory == null)
            {
                return;
            }
            if (!SharedData.CheckRegular.CheckPowerUser(Current_Inventory.UserId))
            {
                VMMessageBox.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này");
                return;
            }

            // Deletes by the form entity's InventoryId, which was copied from the selected row.
            if (!DataContextHelper.DeleteGenericEntity<Inventory>(i => i.InventoryId == Current_Inventory.InventoryId))
            {
                VMMessageBox.ShowMessageBox_DeleteFail(this, "Chi tiết phiếu nhập");
                return;
            }
            VMMessageBox.ShowMessageBox_DeleteSucc(this, "Chi tiết phiếu nhập");
            // Capturing the stock and assigning it back after the removal leaves the combo on the
            // same stock.
            var stock = Current_StockInfo;
            listInventory.Remove(Current_InventoryOnList);
            Current_StockInfo = stock;

            TextBox_SumQuantity.Text = listInventory.Sum(s => s.Quantity).ToString();
            TextBox_SumMoney.Text = listInventory.Sum(s => s.TotalMoney).ToString("C", Utilities.Converters.NumberConverter.nfiMortgageEzy);

            NewInventory();
            Controls.ControlsHelper.ControlQueueHelper.Focus(MaterialControl_Inventory);
        }

        /// <summary>
        /// Deletes every stored row carrying the shown bill number, after a rights check and a
        /// confirmation, then starts a new bill.
        /// </summary>
        void DelBill()
        {
            // The rights check covers the owner of every loaded line. The INumber comes from the
            // form's current entry, which mirrors the selected grid row or a new line.
            if (listInventory.Any(i => i != null && !SharedData.CheckRegular.CheckPowerUser(i.UserId)))
            {
                VMMessageBox.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này");
                return;
            }

            if (!VMMessageBox.QuesionWhenDelete("Hóa đơn số ", Current_Inventory.INumber))
            {
                return;
            }

            // The filter is INumber alone, so rows with that number are deleted whatever their
            // stock.
            DataContextHelper.DeleteGenericEntities<Inventory>(i => i.INumber == Current_Inventory.INumber);
            listInventory = new ObservableCollection<Inventory>();
            NewBill();
        }

        /// <summary>
        /// Empties the grid and the form for a new bill and clears the stock, leaving the user to
        /// pick a month and a stock.
        /// </summary>
        void NewBill()
        {
            listInventory = new ObservableCollection<Inventory>();
            NewInventory();
            // NewInventory may have drawn a number for the still-selected stock; it is blanked
            // here before the stock is cleared.
            Current_Inventory.INumber = string.Empty;
            ComboBox_Stock.SelectedItem = null;
            datePicker_Date.Focus();
        }

        /// <summary>
        /// Binds a fresh line for the selected stock and month, with Quantity 1, Price 0, the
        /// current user and the configured company, and returns to create mode.
        /// </summary>
        void NewInventory()
        {
            Current_Inventory = new Inventory() {Account = string.Empty, EntDate = new DateTime(datePicker_Date.Year, datePicker_Date.Month,1),
            ItemCode = string.Empty, ItemName = string.Empty, Unit = string.Empty, Price = 0, Quantity = 1, UserId = SharedData.CurrentUser.LoginId, GrpMaterialId = 0,
            CompanyId = Config.Instance.CongTy, StockId = Current_StockInfo == null ? 0 : Current_StockInfo.StockId};

            // With a stock chosen, a new line either starts a new bill or joins the loaded one.
            if (Current_StockInfo != null && Current_StockInfo.StockId != 0)
            {
                // An empty list gets a number from InventoryNum for this stock and month;
                // otherwise the first row's number is reused so every row shares it.
                if (listInventory == null || listInventory.Count == 0)
                    Current_Inventory.INumber = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.InventoryNum(Current_StockInfo, new DateTime(datePicker_Date.Year, datePicker_Date.Month, 1));
                else Current_Inventory.INumber = listInventory.First().INumber;
                TextBox_BillNum.Text = Current_Inventory.INumber;
            }
            // Clears and unlocks the material picker that a grid selection locks.
            MaterialControl_Inventory.Clear();
            MaterialControl_Inventory.IsReadOnly = false;
            Current_trangthai = TrangThaiView.TaoMoi;
            Controls.ControlsHelper.ControlQueueHelper.Focus(MaterialControl_Inventory);
        }

        void SetupEvent()
        {
            datePicker_Date.PropertyChanged -= datePicker_Date_PropertyChanged;
            datePicker_Date.PropertyChanged += new PropertyChangedEventHandler(datePicker_Date_PropertyChanged);
            ComboBox_Stock.SelectionChanged -= ComboBox_Stock_SelectionChanged;
            ComboBox_Stock.SelectionChanged += new SelectionChangedEventHandler(ComboBox_Stock_SelectionChanged);
            Button_Exit.Click -= Button_Exit_Click;
            Button_Exit.Click += new RoutedEventHandler(Button_Exit_Click);
            Button_Search.Click -= Button_Search_Click;
            Button_Search.Click += new RoutedEventHandler(Button_Search_Click);

            new Controls.ControlsHelper.ControlQueueHelper(datePicker_Date, ComboBox_Stock);

            TextBox_Quantity.KeyUp -= TextBox_Quantity_KeyUp;
            TextBox_Quantity.KeyUp += new KeyEventHandler(TextBox_Quantity_KeyUp);

            ListView_Inventory.SelectionChanged -= ListView_Inventory_SelectionChanged;
            ListView_Inventory.SelectionChanged += new Xceed.Wpf.DataGrid.DataGridSelectionChangedEventHandler(ListView_Inventory_SelectionChanged);

            Button_NewBill.Click -= Button_NewBill_Click;
            Button_NewBill.Click += new RoutedEventHandler(Button_NewBill_Click);

            MaterialControl_Inventory.KeyUp -= MaterialControl_Inventory_KeyUp;
            MaterialControl_Inventory.KeyUp += new KeyEventHandler(MaterialControl_Inventory_KeyUp);
        }

        /// <summary>
        /// Only a non-null stock reloads, so clearing the combo in NewBill leaves the grid alone.
        /// </summary>
        void ComboBox_Stock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_StockInfo != null)
            {
                FindBillInventory();
                Controls.ControlsHelper.ControlQueueHelper.Focus(MaterialControl_Inventory);
            }
        }

        void Button_Search_Click(object sender, RoutedEventArgs e)
        {
            // Searching needs a stock and a positive month and year, which FindBillInventory uses
            // to build a date.
            if (Current_StockInfo != null && datePicker_Date.Year > 0 && datePicker_Date.Month > 0)
            {
                FindBillInventory();
            }
        }

        /// <summary>
        /// Enter on a chosen material adds it at once when the config's IsUseScanCode is set,
        /// keeping the default Quantity 1. Otherwise it moves focus to the quantity box.
        /// </summary>
        void MaterialControl_Inventory_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && Current_MaterialInfo != null && Current_MaterialInfo.MaterialId > 0)
            {
                if (Config.Instance.IsUseScanCode)
                    AddNewMaterial();
                else TextBox_Quantity.Focus();
            }
        }

        /// <summary>
        /// Changing the month or year reloads the rows under the same conditions as the search
        /// button.
        /// </summary>
        void datePicker_Date_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Current_StockInfo != null && datePicker_Date.Year > 0 && datePicker_Date.Month > 0)
            {
                FindBillInventory();
            }
        }

        /// <summary>
        /// Mirrors the grid selection into the form. With no selection a new empty Inventory is
        /// bound. Otherwise the selected row's fields are copied into the existing form entity, so
        /// edits stay off the grid until EditMaterial copies them back, and the material picker is
        /// locked for adjust mode.
        /// </summary>
        void ListView_Inventory_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            if (ListView_Inventory.SelectedItem == null)
            {
                Current_Inventory = new Inventory();
                return;
            }
            CloneHelper.CloneHelper.CopyDBMLEntityFields<Inventory>((Inventory)ListView_Inventory.SelectedItem, Current_Inventory);
            MaterialControl_Inventory.IsReadOnly = true;
            Current_trangthai = TrangThaiView.DieuChinh;
        }

        /// <summary>
        /// Loads the rows for the selected stock and the picker's month and year. If there are any,
        /// it shows the totals and starts a new line on the loaded bill; if there are none, it
        /// shows a message and issues a new bill number.
        /// </summary>
        void FindBillInventory()
        {
            DateTime date = new DateTime(datePicker_Date.Year, datePicker_Date.Month, 1);
            long stockid = Current_StockInfo == null ? 0 : Current_StockInfo.StockId;
            // Clearing the list first empties the grid and the bill box before the query runs.
            listInventory = new ObservableCollection<Inventory>();
            string code = Current_MaterialInfo == null ? string.Empty : Current_MaterialInfo.MaterialCode;
            // Month and year are matched separately, so any day in the month qualifies, and when a
            // material is chosen only its ItemCode is loaded. GrpMaterial is prefetched so the
            // listInventory setter can copy the group name.
            var source = DataContextHelper.GetGenericEntitiesWithExp<Inventory>(
                 i => i.StockId == stockid && i.EntDate.Month == date.Month && i.EntDate.Year == date.Year && (string.IsNullOrEmpty(code) || code == i.ItemCode)
                , new DBMLHelper.Linq2SQL.PrefetchPaths()
                .Add<Inventory>(i => i.GrpMaterial));
            listInventory = new ObservableCollection<Inventory>(source.OrderBy(i => i == null ? string.Empty : i.ItemCode).OrderBy(i => i.GrpMaterialId));

            if (listInventory == null || listInventory.Count == 0)
            {
                VMMessageBox.ShowMessageBox("Không có tồn");
                ComboBox_Stock.SelectedValue = stockid;
                MaterialControl_Inventory.Clear();
                // The number for an empty month comes from InventoryNum for the stock and the
                // first day of the month.
                if (Current_StockInfo != null) Current_Inventory.INumber = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.InventoryNum(Current_StockInfo, date.Date);
                else Current_Inventory.INumber = string.Empty;
                TextBox_BillNum.Text = Current_Inventory.INumber;
            }
            else
            {
                // TotalMoney is recomputed from Price and Quantity for every loaded row before
                // summing.
                foreach (var item in listInventory)
                    item.TotalMoney = item.Price * (decimal)item.Quantity;

                TextBox_SumQuantity.Text = listInventory.Sum(s => s.Quantity).ToString();
                TextBox_SumMoney.Text = listInventory.Sum(s => s.TotalMoney).ToString("C", Utilities.Converters.NumberConverter.nfiMortgageEzy);
                // NewInventory finds the list non-empty and so reuses the first row's INumber for
                // the next line.
                NewInventory();
            }
        }

        private void Button_NewBill_Click(object sender, RoutedEventArgs e)
        {
            NewBill();
        }
       
        #region Inventory
        /// <summary>
        /// Enter in the quantity box runs Add or Edit according to the mode, but only when that
        /// command's button is enabled, so the same conditions as the buttons apply.
        /// </summary>
        void TextBox_Quantity_KeyUp(object sender, KeyEventArgs e)
        {            
            // The else pairs with the inner if, so both branches run only on Enter.
            if (e.Key == Key.Return)
            if(Current_trangthai == TrangThaiView.TaoMoi && Inventory_Command.Button_Add_IsEnable)
                AddNewMaterial();
            else if(Current_trangthai == TrangThaiView.DieuChinh && Inventory_Command.Button_Edit_IsEnable)
                    EditMaterial();
        }
        #endregion
               
        /// <summary>
        /// Closes this view through the shared viewer helper.
        /// </summary>
        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            SuperMartShared.Utilities.ViewerHelper.CloseFunction(this);
        }
    }
}
