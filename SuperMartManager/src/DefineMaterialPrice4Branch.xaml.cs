/*
 * Maintains per-branch sell prices for materials: it loads every MaterialPrice4Branch row into a
 * grid, lets the user pick a branch and a material and enter a price, and inserts, updates or
 * deletes rows through DataContextHelper. Edits go to a separate working object held as the
 * DataContext of Grid_MaterialPrice4Branch. Selecting a grid row copies that row's fields into the
 * working object, and a successful update copies them back. Setup runs once on Loaded in a fixed
 * order: combo sources, command bindings, grid data, event wiring, then a blank entry. Every
 * successful insert, update or delete resets the form to a new blank entry.
 */
using Controls.ControlsHelper;
using DBMLHelper;
using WelviNix;
using SuperMartShared;
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using Utilities.CommandBinding;
using Viewer;
using SuperMartShared.DatatCache;
using System.Linq;
using SuperMartShared.Converters;
using CloneHelper;
using System.Windows;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace SuperMartManager
{
    /// <summary>
    /// 物资价格按区域UserControl
    /// </summary>
    public partial class DefineMaterialPrice4Branch : UserControl,IView
    {
        #region 成员字段
        /// <summary>
        /// Backing list for the grid. The ListMateriaPrice4Branch getter creates it lazily and the
        /// setter replaces it, and both bind it as the grid's ItemsSource.
        /// </summary>
        private ObservableCollection<MaterialPrice4Branch> _ListMateriaPrice4Branch;
        /// <summary>
        /// Set on the first Loaded so that setup runs only once, since WPF raises Loaded again
        /// whenever the control is re-added to the visual tree.
        /// </summary>
        private bool Isload = false;
        #endregion
        #region 构造函数
        /// <summary>
        /// DefineMaterialPrice4Branch构造函数
        /// </summary>
        public DefineMaterialPrice4Branch()
        {
            //初始化
            this.InitializeComponent();
            //加载
            this.Loaded -= new System.Windows.RoutedEventHandler(DefineMaterialPrice4Branch_Loaded);
            // Removing the handler before adding it keeps a single subscription even if this code
            // runs more than once.
            this.Loaded += new System.Windows.RoutedEventHandler(DefineMaterialPrice4Branch_Loaded);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 当前选择的区域
        /// </summary>
        private BranchInfo CurrentBranch
        {
            get
            {
                // Null when no area is selected. The cast relies on LoadData4ComboBox filling
                // Filter_Area from the shared BranchInfo cache.
                return (BranchInfo)Filter_Area.SelectedItem;
            }
        }
        /// <summary>
        /// 当时输入的物资
        /// </summary>
        private MaterialInfo CurrentMaterial
        {
            get
            {
                return MaterialControl_Price4Branch.Current_MaterialInfo;
            }
        }
        /// <summary>
        /// 当前操作的物资价格区域
        /// </summary>
        private MaterialPrice4Branch CurrentMateriaPrice4Branch
        {
            get
            {
                // The working copy held as the grid's DataContext. It is a separate instance from
                // the row selected in the list, so list rows change only when
                // EditMaterialPrice4Branch copies fields back.
                return (MaterialPrice4Branch)Grid_MaterialPrice4Branch.DataContext;
            }
            set
            {
                Grid_MaterialPrice4Branch.DataContext = value;
            }
        }
        /// <summary>
        /// 当前选择的物资价格区域
        /// </summary>
        private MaterialPrice4Branch CurrentMateriaPrice4BranchOnList
        {
            get
            {
                return (MaterialPrice4Branch)this.ListView_MaterialPrice4Branch.SelectedItem;
            }
            set
            {
                // Setting this to null clears the selection, which makes the Add command's
                // condition true and the Edit and Delete conditions false.
                this.ListView_MaterialPrice4Branch.SelectedItem = value;
            }
        }
        /// <summary>
        /// 所有的物资价格区域
        /// </summary>
        private ObservableCollection<MaterialPrice4Branch> ListMateriaPrice4Branch
        {
            get
            {
                // The first access creates and binds the collection, so callers never receive
                // null.
                if (_ListMateriaPrice4Branch == null)
                {
                    _ListMateriaPrice4Branch = new ObservableCollection<MaterialPrice4Branch>();
                    this.ListView_MaterialPrice4Branch.SetBinding(ListView.ItemsSourceProperty, new System.Windows.Data.Binding() { Source = _ListMateriaPrice4Branch });
                }
                return _ListMateriaPrice4Branch;
            }
            set
            {
                _ListMateriaPrice4Branch = value;
                // Rebinding is needed so the grid shows the new collection instead of keeping the
                // previous one.
                this.ListView_MaterialPrice4Branch.SetBinding(ListView.ItemsSourceProperty, new System.Windows.Data.Binding() { Source = _ListMateriaPrice4Branch });
            }
        }
        #endregion

        #region 方法
        #region UI
        private void DefineMaterialPrice4Branch_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (Isload) return;
            Isload = true;
            //加载所有下拉控件的数据源
            LoadData4ComboBox();
            //指令设定
            this.CommandBinding();
            //显示物资价格区域数据
            ListMateriaPrice4Branch = new ObservableCollection<MaterialPrice4Branch>(DataContextHelper.GetGenericEntities<MaterialPrice4Branch>());
            // Wires up focus chaining and event handlers. NewsMaterialPrice4Branch then gives the
            // form a blank entry and focuses the area selector.
            SetupUI();
            //新建物资价格区域
            NewsMaterialPrice4Branch();
        }
        /// <summary>
        /// 设置UI，便捷操作
        /// </summary>
        private void SetupUI()
        {
            Func<bool> queue1Condition = delegate()
            {
                // The first condition is true only once an area is chosen. It is passed along with
                // the area selector and the material control.
                if (CurrentBranch == null) return false;
                return true;
            };
            new ControlQueueHelper(queue1Condition, this.Filter_Area, this.MaterialControl_Price4Branch);

            Func<bool> queue2Condition = delegate()
            {
                // The second condition is true only when a material with a non-empty code is
                // entered. It is passed along with the material control and the price box.
                if (CurrentMaterial == null || string.IsNullOrEmpty(CurrentMaterial.MaterialCode)) return false;
                return true;
            };
            new ControlQueueHelper(queue2Condition, this.MaterialControl_Price4Branch, this.TextBox_Price);
            // Each handler here is removed before it is added, so calling SetupUI again does not
            // attach it twice.
            this.TextBox_Price.KeyUp -= new System.Windows.Input.KeyEventHandler(TextBox_Price_KeyUp);
            this.TextBox_Price.KeyUp += new System.Windows.Input.KeyEventHandler(TextBox_Price_KeyUp);

            this.ListView_MaterialPrice4Branch.SelectionChanged -= new Xceed.Wpf.DataGrid.DataGridSelectionChangedEventHandler(ListView_MaterialPrice4Branch_SelectionChanged);
            this.ListView_MaterialPrice4Branch.SelectionChanged += new Xceed.Wpf.DataGrid.DataGridSelectionChangedEventHandler(ListView_MaterialPrice4Branch_SelectionChanged);

            this.MaterialControl_Price4Branch.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(MaterialControl_Price4Branch_SelectionChanged);
            this.MaterialControl_Price4Branch.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(MaterialControl_Price4Branch_SelectionChanged);
        }

        private void ListView_MaterialPrice4Branch_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            // Null after NewsMaterialPrice4Branch clears the selection; in that case the working
            // copy is left unchanged.
            if (CurrentMateriaPrice4BranchOnList != null)
            {
                // Copies the selected row into the working copy instead of editing the row itself,
                // so an edit that is never saved leaves the grid row unchanged.
                CloneHelper.CloneHelper.CopyDBMLEntityFields<MaterialPrice4Branch>(CurrentMateriaPrice4BranchOnList, CurrentMateriaPrice4Branch);
                // Name and unit are looked up from the copied material code, so the form shows
                // them for the selected row.
                CurrentMateriaPrice4Branch.MaterialName = MaterialCode2Name.Code2Name(CurrentMateriaPrice4Branch.MaterialCode);
                CurrentMateriaPrice4Branch.Unit = MaterialCode2Unit.Code2Unit(CurrentMateriaPrice4Branch.MaterialCode);                
            }
        }
        private void TextBox_Price_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Pressing Enter in the price box adds the entry, but only while the Add command is
            // enabled. This matches the Add condition set in CommandBinding.
            if (e.Key == Key.Return && MaterialPrice4BranchCommand.Button_Add_IsEnable) AddMaterialPrice4Branch();
        }
        private void MaterialControl_Price4Branch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Choosing a material with a code pre-fills the working copy's price with that
            // material's sell price, which the user can then overwrite.
            if (this.CurrentMaterial != null && !string.IsNullOrEmpty(CurrentMaterial.MaterialCode)) CurrentMateriaPrice4Branch.SellPrice = CurrentMaterial.SellPrice;
        }
        #endregion
        #region 指令
        /// <summary>
        /// 绑定命令
        /// </summary>
        private void CommandBinding()
        {
            //MaterialPrice4Branch
            MaterialPrice4BranchCommand.InitCommand
                (
                null,
                delegate(object s, CanExecuteRoutedEventArgs e) { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true); },

                delegate() { NewsMaterialPrice4Branch(); },
                delegate(object s, CanExecuteRoutedEventArgs e) { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true); },

                delegate() { AddMaterialPrice4Branch(); },
                delegate(object s, CanExecuteRoutedEventArgs e) { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentMaterial != null && CurrentBranch != null && !string.IsNullOrEmpty(CurrentMaterial.MaterialCode) && CurrentMateriaPrice4BranchOnList == null); },

                delegate() { EditMaterialPrice4Branch(); },
                delegate(object s, CanExecuteRoutedEventArgs e) { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentBranch != null && CurrentMateriaPrice4BranchOnList != null); },

                delegate() { DeleteMaterialPrice4Branch(); },
                delegate(object s, CanExecuteRoutedEventArgs e) { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentBranch != null && CurrentMateriaPrice4BranchOnList != null); },

                null,
                delegate(object s, CanExecuteRoutedEventArgs e) { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,false,true); },

                delegate() { ViewManager.CloseView(this); },
                delegate(object s, CanExecuteRoutedEventArgs e) { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,true,true); }
                );
        }
        #endregion
        #region 数据处理
        /// <summary>
        /// 新建物资价格区域
        /// </summary>
        private void NewsMaterialPrice4Branch()
        {
            // A fresh working copy with branch 0, an empty material code and price 0. Its ID is
            // not set here.
            CurrentMateriaPrice4Branch = new MaterialPrice4Branch
            {
                BranchId = 0,
                MaterialCode = string.Empty,
                SellPrice = 0
            };
            this.MaterialControl_Price4Branch.Clear();
            // Clearing the grid selection switches the commands back to Add mode, and the area
            // selector then receives focus to start the next entry.
            CurrentMateriaPrice4BranchOnList = null;
            ControlQueueHelper.Focus(this.Filter_Area);
        }
        /// <summary>
        /// 新增物资价格区域
        /// </summary>
        private void AddMaterialPrice4Branch()
        {            
            // Rejects a material that is already priced for the chosen branch before any database
            // call is made.
            if (CheckExistMaterialPrice4Branch())
            {
                MessageBoxHelper.ShowMessageBox("Hàng hóa này đã định nghĩa giá theo khu vực này");
                return;
            }

            // On success the same object is added to the list and then replaced by a new blank
            // entry, so the new grid row stops being the form's working copy.
            if (DataContextHelper.InsertGenericEntity<MaterialPrice4Branch>(CurrentMateriaPrice4Branch))
            {                
                ListMateriaPrice4Branch.Add(CurrentMateriaPrice4Branch);
                NewsMaterialPrice4Branch();
            }
            else
            {
                MessageBoxHelper.ShowMessageBox_InsertFail("Giá hàng hóa theo khu vực");
            }
        }
        /// <summary>
        /// 编辑物资价格区域
        /// </summary>
        private void EditMaterialPrice4Branch()
        {
            // The row to update is matched by the working copy's ID, which the selection handler
            // copied from the selected grid row.
            if (DataContextHelper.UpdateGenericEntity<MaterialPrice4Branch>(CurrentMateriaPrice4Branch, true, m => m.ID == CurrentMateriaPrice4Branch.ID))
            {
                // Copies the saved values back into the selected grid row, so the list reflects
                // the update without reloading.
                CloneHelper.CloneHelper.CopyDBMLEntityFields<MaterialPrice4Branch>(CurrentMateriaPrice4Branch, CurrentMateriaPrice4BranchOnList);
                NewsMaterialPrice4Branch();
            }
            else
            {
                MessageBoxHelper.ShowMessageBox_UpdateFail("Giá hàng hóa theo khu vực");
            }
        }
        /// <summary>
        /// 删除物资价格区域
        /// </summary>
        private void DeleteMaterialPrice4Branch()
        {
            // Deletion uses the ID of the row selected in the grid, not the working copy. The row
            // is removed from the list only after the database delete succeeds.
            if (DataContextHelper.DeleteGenericEntity<MaterialPrice4Branch>(m => m.ID == CurrentMateriaPrice4BranchOnList.ID))
            {
                ListMateriaPrice4Branch.Remove(CurrentMateriaPrice4BranchOnList);
                NewsMaterialPrice4Branch();
            }
            else
            {
                MessageBoxHelper.ShowMessageBox_DeleteFail("Giá hàng hóa theo khu vực");
            }
        }
        /// <summary>
        /// 校验是否已经存在该物资区域
        /// </summary>
        /// <returns></returns>
        private bool CheckExistMaterialPrice4Branch()
        {
            // Searches the in-memory list, not the database, for a row with the same material code
            // and branch as the working copy. Example: a row with ID 5, code A and branch 2 blocks
            // adding code A to branch 2, while code A for branch 3 passes.
            MaterialPrice4Branch o = ListMateriaPrice4Branch
                .Where(m => m != null
                    && CurrentMateriaPrice4Branch != null
                    && m.MaterialCode == CurrentMateriaPrice4Branch.MaterialCode
                    && m.BranchId == CurrentMateriaPrice4Branch.BranchId)
                .FirstOrDefault();
            // A match counts as existing only when its ID is nonzero; a matching row with ID 0
            // does not block the insert.
            if (o != null && o.ID != 0) return true;
            else return false;
        }
        #endregion        
        #region 数据处理
        /// <summary>
        /// 加载所有下拉框的数据源
        /// </summary>
        private void LoadData4ComboBox()
        {
            // Area choices come from the shared branch cache, which is what lets CurrentBranch
            // cast the selected item to BranchInfo.
            this.Filter_Area.ItemsSource = DatatCaches.Shared_BranchInfos;

            // Material choices are limited to non-null materials whose type is not MaGop.
            this.MaterialControl_Price4Branch.FilterCondition4ItemSource = m => m != null && m.MaterialType != (int)Enum_MaterialType.MaGop;
        }
        #endregion
        #endregion        
    }
}
