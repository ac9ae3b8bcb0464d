/*
 * Provides a WPF screen for building a stock-change request: a header bound to Grid_RequireStock,
 * one detail line being edited in Grid_RequireDetail, and the stored detail lines shown in
 * ListView_RequireDetail. On its first Loaded event it wires up commands, the stock combo filter
 * and input events, then starts a blank request. Adding the first line stores the header as well,
 * and each stored line is then added to the list as a clone. Selecting a list row copies its
 * fields into the editing detail, and an edit writes back to the database and then to that row.
 * The request number is rebuilt whenever the date picker or stock combo loses focus, and the find
 * popup reloads a stored request through Find_RequireChangeStock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ExpressionHelper;
using XceedGrid;
using MultiLangHelper;
using Controls;
using Controls.ControlsHelper;
using Viewer;
using System.Linq.Expressions;
using DBMLHelper;
using WelviNix;
using System.Collections.ObjectModel;
using Utilities;
using Utilities.CommandBinding;
using Xceed.Wpf.DataGrid;
using System.Windows.Data;
using CloneHelper;
using SuperMartConfig;
using Controls.ComboBoxHelper;
using Xceed.Wpf.Controls;
using Utilities.Validation;
using Controls.ListViewHelper;

namespace SuperMartManager
{
    /// <summary>
    /// Interaction logic for RequireChangeStockView.xaml
    /// </summary>
    public partial class RequireChangeStockView : VMUserControls.VMUserControl, Viewer.IView
    {
        /// <summary>
        /// Backing field for listRequireDetail; the getter creates it when it is null and the
        /// setter replaces it.
        /// </summary>
        ObservableCollection<RequireChangeDetail> _listRequireDetail;

        public RequireChangeStockView()
        {
            InitializeComponent();
            // Removing before adding keeps the handler from being attached twice if the
            // constructor's wiring runs again on the same instance.
            Loaded -= RequireChangeStockView_Loaded;
            Loaded += RequireChangeStockView_Loaded;
        }

        #region ViewModel

        /// <summary>
        /// The header lives only as the DataContext of Grid_RequireStock; the getter casts it, so
        /// it returns null before NewRequireStock succeeds and throws InvalidCastException if
        /// another object type is set there.
        /// </summary>
        private RequireChangeStock Current_RequireStock
        {
            get
            {
                return (RequireChangeStock)Grid_RequireStock.DataContext;
            }
            set
            {
                Grid_RequireStock.DataContext = value;
            }
        }

        /// <summary>
        /// The detail being edited, kept as the DataContext of Grid_RequireDetail. The setter also
        /// hooks PropertyChanged so TotalPrice follows Price and Quantity, removing first to avoid
        /// a double subscription; value must not be null because it is dereferenced.
        /// </summary>
        private RequireChangeDetail Current_RequireDetail
        {
            get
            {
                return (RequireChangeDetail)Grid_RequireDetail.DataContext;
            }
            set
            {
                Grid_RequireDetail.DataContext = value;
                value.PropertyChanged -= value_PropertyChanged;
                value.PropertyChanged += value_PropertyChanged;
            }
        }

        /// <summary>
        /// The row selected in the list, which is a separate object from Current_RequireDetail.
        /// Null means no row is selected; that enables Add and disables Edit and Delete.
        /// </summary>
        private RequireChangeDetail Current_RequireDetailOnList
        {
            get
            {
                return (RequireChangeDetail)ListView_RequireDetail.SelectedItem;
            }
            set
            {
                ListView_RequireDetail.SelectedItem = value;
            }
        }

        /// <summary>
        /// Keeps TotalPrice equal to Quantity times Price. For example, Quantity 2.5 and Price 4000
        /// give 10000. The double quantity is cast to decimal, which throws OverflowException for
        /// values outside decimal's range.
        /// </summary>
        void value_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var re = (RequireChangeDetail)sender;

            // Property names are taken from lambda expressions rather than literal strings, so
            // they follow a rename of Price or Quantity.
            if (
                e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<RequireChangeDetail, decimal>(o => o.Price ) ||
                e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<RequireChangeDetail, double>(o => o.Quantity))
            {
                re.TotalPrice = (decimal)re.Quantity * re.Price;
            }
        }

        /// <summary>
        /// The getter lazily creates an empty collection bound straight to the list. The setter
        /// wraps the new collection in an Xceed DataGridCollectionViewSource before binding. Either
        /// way the list's ItemsSource is rebound to the current collection.
        /// </summary>
        private ObservableCollection<RequireChangeDetail> listRequireDetail
        {
            get
            {
                if (_listRequireDetail == null)
                {
                    _listRequireDetail = new ObservableCollection<RequireChangeDetail>();
                    ListView_RequireDetail.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Source = _listRequireDetail });
                }
                return _listRequireDetail;
            }
            set
            {
                _listRequireDetail = value;
                var source = new Xceed.Wpf.DataGrid.DataGridCollectionViewSource() { Source = _listRequireDetail };
                ListView_RequireDetail.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Source = source });
            }
        }

        private MaterialInfo Current_Material
        {
            get
            {
                return MaterialControl_RequireDetail.Current_MaterialInfo;
            }
        }

        public StockInfo Current_Stock
        {
            get
            {
                // Returns null when nothing is selected; the cast requires the selected item to be
                // a StockInfo.
                return (StockInfo)ComboBox_Stock.SelectedItem;
            }
        }

        public DateTime Current_Date
        {
            get
            {
                // Reading Value on an empty SelectedDate throws InvalidOperationException, so
                // callers need a date to be picked first.
                return datePicker_Date.SelectedDate.Value;
            }
        }

        #endregion

        private bool isload = false;
        /// <summary>
        /// Loaded can fire again when the control is re-added to the visual tree; isload makes the
        /// command, filter and event setup run once.
        /// </summary>
        private void RequireChangeStockView_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;
            //
            SetupCommandBinding();
            //
            new ComboBoxFilterSupport<StockInfo>(ComboBox_Stock, SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos, u => u.StockName, null, "StockName");
            //
            SetupEvent();
            // Runs last so the event wiring is in place; if no date is picked yet it only shows a
            // message and leaves the header null.
            NewRequireStock();
        }

        #region Command

        private void SetupCommandBinding()
        {
            CommandBindingHelper.AssignCondition(this, Buton_Add,
                          ExecutedCommand_AddMaterial, CanExecuteCommand_AddMaterial);
            CommandBindingHelper.AssignCondition(this, Buton_Del,
                          ExecutedCommand_DeleteMaterial, CanExecuteCommand_DeleteMaterial);
            CommandBindingHelper.AssignCondition(this, Buton_Edit,
                          ExecutedCommand_Edit, CanExecuteCommand_Edit);
            // Actions are passed in pairs with their can-execute handlers: open the find popup,
            // start a new request, a null action whose button is disabled, update the header,
            // delete the header, an empty action, and close the view. Update and delete are
            // enabled only once the header has a nonzero stored id; the empty action is enabled
            // only while the list has lines.
            RequireStockCommand.InitCommand(
                () =>
                {
                    var findwindow = new FindRequireChangeStock(this);
                    ViewManager.ShowPopup(findwindow);
                },
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e),
                () => NewRequireStock(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e),
                null,
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false),
                () => UpdateBill(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_RequireStock != null && Current_RequireStock.RequireChangeStockId != 0),
                () => DeleteBill(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_RequireStock != null && Current_RequireStock.RequireChangeStockId != 0),
                () => { },
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_RequireStock != null && listRequireDetail != null && listRequireDetail.Count() > 0),
                () => SuperMartShared.Utilities.ViewerHelper.CloseFunction(this),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e));
        }

        private void ExecutedCommand_AddMaterial(object sender, ExecutedRoutedEventArgs e)
        {
            Action_AddNewMaterial();
        }

        /// <summary>
        /// Add requires a chosen material, a positive quantity, no selected list row, a chosen
        /// stock and a non-empty request number. The number is filled only by the focus-loss
        /// handlers, so a fresh header keeps Add disabled until then.
        /// </summary>
        private void CanExecuteCommand_AddMaterial(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                Current_Material != null &&
                Current_RequireDetail != null &&
                Current_RequireDetail.Quantity > 0 &&
                Current_RequireDetailOnList == null &&
                Current_Stock != null &&
                Current_RequireStock != null &&
                Current_RequireStock.RequireNum != string.Empty
                );
        }

        private void ExecutedCommand_DeleteMaterial(object sender, ExecutedRoutedEventArgs e)
        {
            Action_DeleteMaterial();
        }

        /// <summary>
        /// Deleting a line needs a stored header (id above zero) and a selected list row.
        /// </summary>
        private void CanExecuteCommand_DeleteMaterial(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                Current_RequireStock != null &&
                Current_RequireStock.RequireChangeStockId > 0 &&
                Current_RequireDetailOnList != null);
        }

        private void ExecutedCommand_Edit(object sender, ExecutedRoutedEventArgs e)
        {
            UpdateMaterial();
        }

        /// <summary>
        /// Same rule as delete: editing applies only to a row already in the list of a stored
        /// header.
        /// </summary>
        private void CanExecuteCommand_Edit(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                Current_RequireStock != null &&
                Current_RequireStock.RequireChangeStockId > 0 &&
                Current_RequireDetailOnList != null);
        }

        #endregion

        #region Business

        private Validator validator = new Validator();
        private void SetupValidator()
        {
            validator.AddRequiredValidator(ComboBox_Stock);
        }

        /// <summary>
        /// Replaces the editing detail with a blank one and clears the list selection, which is the
        /// state Add requires.
        /// </summary>
        private void NewRequireDetail()
        {
            Current_RequireDetail = new RequireChangeDetail
                                        {
                                            ItemCode = string.Empty,
                                            ItemName = string.Empty,
                                            Quantity = 0,
                                        };
            Current_RequireDetailOnList = null;
            ControlQueueHelper.Focus(MaterialControl_RequireDetail);
        }

        /// <summary>
        /// A null or empty number is ignored. The header and its lines are loaded by RequireNum and
        /// then by header id, and the editor is reset so no row is selected.
        /// </summary>
        public void Find_RequireChangeStock(string _RequireNum)
        {
            if (!string.IsNullOrEmpty(_RequireNum))
            {
                Expression<Func<RequireChangeStock, bool>> expr = r => r.RequireNum == _RequireNum;
                var found = DataContextHelper.GetGenericEntity<RequireChangeStock>(expr);
                // The header and the detail list are replaced only when a stored request matches.
                if (found != null && found.RequireChangeStockId > 0)
                {
                    Current_RequireStock = found;
                    listRequireDetail = new ObservableCollection<RequireChangeDetail>(
                        DataContextHelper.GetGenericEntitiesWithExp<RequireChangeDetail>
                        (rd => rd.RequireChangeStockId == Current_RequireStock.RequireChangeStockId)
                        );
                    NewRequireDetail();
                }

            }
        }

        /// <summary>
        /// The header is inserted lazily, only when it has no id yet and the list is empty, so a
        /// request with no lines is never stored here. If that insert fails the line is not added.
        /// </summary>
        private void Action_AddNewMaterial()
        {
            if (Current_Material == null)
                return;
            if (Current_RequireStock.RequireChangeStockId == 0 && listRequireDetail.Count == 0)
            {
                if (DataContextHelper.InsertGenericEntity(Current_RequireStock))
                {
                    MessageBoxHelper.ShowMessageBox_InsertSucc(this, "Yêu cầu chuyền kho");
                }
                else
                {
                    MessageBoxHelper.ShowMessageBox_InsertFail(this, "Yêu cầu chuyền kho");
                    return;
                }
            }
            // Copies the header id read after the insert above, which links the new line to its
            // header.
            Current_RequireDetail.RequireChangeStockId = Current_RequireStock.RequireChangeStockId;
            Current_RequireDetail.CreateTime = DateTime.Now;

            if (DataContextHelper.InsertGenericEntity(Current_RequireDetail))
            {
                MessageBoxHelper.ShowMessageBox_InsertSucc("Yêu cầu chuyển kho");
                // A clone goes into the list because NewRequireDetail replaces the editing object
                // right after; EnsureDisplayItem then looks the row up by the id just stored and
                // brings it into view.
                listRequireDetail.Add(CloneHelper.CloneHelper<RequireChangeDetail>.Clone(Current_RequireDetail));
                ListViewHelper.EnsureDisplayItem<RequireChangeDetail>(ListView_RequireDetail,
                    (l) => l.RequireChangeDetailId == Current_RequireDetail.RequireChangeDetailId);
                NewRequireDetail();
            }
            else
            {
                MessageBoxHelper.ShowMessageBox_InsertFail("Yêu cầu chuyển kho");
            }
        }

        /// <summary>
        /// Stamps the current user's login id and time, then updates the header matched by its id.
        /// On success only the editing detail is reset; the list is kept.
        /// </summary>
        private void UpdateBill()
        {
            Current_RequireStock.UpdateLastByUser = SuperMartShared.SharedData.SharedData.CurrentUser.LoginId;
            Current_RequireStock.UpdateLastTime = DateTime.Now;
            if (DataContextHelper.UpdateGenericEntity(Current_RequireStock, true, r => r.RequireChangeStockId == Current_RequireStock.RequireChangeStockId))
            {
                MessageBoxHelper.ShowMessageBox_UpdateSucc("Yêu cầu chuyển kho");
                NewRequireDetail();
            }
            else
            {
                MessageBoxHelper.ShowMessageBox_UpdateFail("Yêu cầu chuyển kho");
            }
        }

        /// <summary>
        /// The deleting user is saved onto the line by an update before the row is deleted. If that
        /// update fails nothing is deleted and no message is shown.
        /// </summary>
        private void Action_DeleteMaterial()
        {
            Current_RequireDetail.DeleteByUser = SuperMartShared.SharedData.SharedData.CurrentUser.LoginId;
            if (DataContextHelper.UpdateGenericEntity(Current_RequireDetail, true, r => r.RequireChangeDetailId == Current_RequireDetail.RequireChangeDetailId))
            {
                // The delete matches the selected row's id, and the same row object is then
                // removed from the list.
                if (DataContextHelper.DeleteGenericEntity<RequireChangeDetail>(rd => rd.RequireChangeDetailId == Current_RequireDetailOnList.RequireChangeDetailId))
                {
                    MessageBoxHelper.ShowMessageBox_DeleteSucc("Yêu cầu chuyển kho");
                    listRequireDetail.Remove(Current_RequireDetailOnList);
                    NewRequireDetail();
                }
                else MessageBoxHelper.ShowMessageBox_DeleteFail("Yêu cầu chuyển kho");
            }
        }

        /// <summary>
        /// Deletion runs in order: stamp and update the header, delete all its lines, then delete
        /// the header. Each step runs only if the one before succeeded, and a failing delete shows
        /// a failure message. A failing first update shows nothing.
        /// </summary>
        private void DeleteBill()
        {
            Current_RequireStock.DeleteByUser = SuperMartShared.SharedData.SharedData.CurrentUser.LoginId;
            if (DataContextHelper.UpdateGenericEntity(Current_RequireStock, true, r => r.RequireChangeStockId == Current_RequireStock.RequireChangeStockId))
            {
                if (DataContextHelper.DeleteGenericEntities<RequireChangeDetail>(r => r.RequireChangeStockId == Current_RequireStock.RequireChangeStockId))
                {
                    if (DataContextHelper.DeleteGenericEntity<RequireChangeStock>(r => r.RequireChangeStockId == Current_RequireStock.RequireChangeStockId))
                    {
                        MessageBoxHelper.ShowMessageBox_DeleteSucc("Yêu cầu chuyển kho");
                        NewRequireStock();
                    }
                    else MessageBoxHelper.ShowMessageBox_DeleteFail("Yêu cầu chuyển kho");
                }
                else MessageBoxHelper.ShowMessageBox_DeleteFail("Yêu cầu chuyển kho");

            }
        }

        /// <summary>
        /// A date is required because it seeds EntDate. The new header starts with StockId 0 and an
        /// empty RequireNum, so Add stays disabled until a stock and date produce a number.
        /// </summary>
        private void NewRequireStock()
        {
            if (!datePicker_Date.SelectedDate.HasValue)
            {
                MessageBox.Show(LangHelper.GetString("Bạn phải nhập ngày"));
                datePicker_Date.Focus();
                return;
            }
            System.Diagnostics.Debug.Assert(datePicker_Date.SelectedDate != null);
            Current_RequireStock = new RequireChangeStock
                                       {
                                           EntDate = datePicker_Date.SelectedDate.Value,
                                           PersonRequire = string.Empty,
                                           RequireNum = string.Empty,
                                           Note = string.Empty,
                                           StockId = 0,
                                           Status = false,
                                           UserName = SuperMartShared.SharedData.SharedData.CurrentUser.UserName,
                                       };
            NewRequireDetail();
            // A new empty collection replaces the old list, so lines of the previous request
            // disappear from the view.
            listRequireDetail = new ObservableCollection<RequireChangeDetail>();
            datePicker_Date.Focus();
        }

        /// <summary>
        /// Stamps the user and time, updates the line by its id, then copies the saved fields onto
        /// the selected list row so the list shows the change without reloading.
        /// </summary>
        private void UpdateMaterial()
        {
            Current_RequireDetail.UpdateLastByUser = SuperMartShared.SharedData.SharedData.CurrentUser.LoginId;
            Current_RequireDetail.UpdateLastTime = DateTime.Now;
            if (DataContextHelper.UpdateGenericEntity(Current_RequireDetail, true, rd => rd.RequireChangeDetailId == Current_RequireDetail.RequireChangeDetailId))
            {
                Current_RequireDetail.CopyDBMLEntityFields(Current_RequireDetailOnList);
                NewRequireDetail();
            }
            else MessageBoxHelper.ShowMessageBox_UpdateFail("Yêu cầu chuyển kho");
        }

        #endregion

        #region Events

        /// <summary>
        /// Each ControlQueueHelper links a control to the next in the entry order: date, stock,
        /// person, note, then material. Where a condition is given, focus moves on only when it
        /// holds, such as a date being picked or a stock being chosen.
        /// </summary>
        private void SetupEvent()
        {
            new ControlQueueHelper(() => datePicker_Date.SelectedDate != null, datePicker_Date, ComboBox_Stock);
            new ControlQueueHelper(TextBox_Note, MaterialControl_RequireDetail);
            new ControlQueueHelper(() => Current_Stock != null, ComboBox_Stock, TextBox_PersonRequire);
            new ControlQueueHelper(() => !string.IsNullOrEmpty(TextBox_PersonRequire.Text), TextBox_PersonRequire, TextBox_Note);

            datePicker_Date.LostFocus -= datePicker_Date_LostFocus;
            datePicker_Date.LostFocus += datePicker_Date_LostFocus;

            ComboBox_Stock.LostFocus -= ComboBox_Stock_LostFocus;
            ComboBox_Stock.LostFocus += ComboBox_Stock_LostFocus;

            Buton_AddNew.Click -= Buton_AddNew_Click;
            Buton_AddNew.Click += Buton_AddNew_Click;

            TextBox_Quantity.KeyUp -= TextBox_Quantity_KeyUp;
            TextBox_Quantity.KeyUp += TextBox_Quantity_KeyUp;

            MaterialControl_RequireDetail.SelectionChanged -= MaterialControl_RequireDetail_SelectionChanged;
            MaterialControl_RequireDetail.SelectionChanged += MaterialControl_RequireDetail_SelectionChanged;


            ListView_RequireDetail.SelectionChanged -= ListView_RequireDetail_SelectionChanged;
            ListView_RequireDetail.SelectionChanged += ListView_RequireDetail_SelectionChanged;


            MaterialControl_RequireDetail.KeyUp -= MaterialControl_RequireDetail_KeyUp;
            MaterialControl_RequireDetail.KeyUp += MaterialControl_RequireDetail_KeyUp;
        }

        /// <summary>
        /// Acts only on Enter with a material that has a positive id.
        /// </summary>
        void MaterialControl_RequireDetail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && Current_Material != null && Current_Material.MaterialId > 0)
            {
                // With scan codes on, Enter on a material adds it at once with the current
                // quantity when adding is allowed. Otherwise focus moves to the quantity box.
                if (Config.Instance.IsUseScanCode && Buton_Add.IsEnabled)
                    Action_AddNewMaterial();
                else
                    TextBox_Quantity.Focus();
            }
        }
        /// <summary>
        /// Copies the selected row into the editing detail so the form shows it for Edit or Delete;
        /// when the selection clears, the form is left as it was.
        /// </summary>
        void ListView_RequireDetail_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            if (Current_RequireDetailOnList != null)
                Current_RequireDetailOnList.CopyDBMLEntityFields(Current_RequireDetail);
        }

        /// <summary>
        /// Fills price and grouping fields from the chosen material. Setting Price raises
        /// PropertyChanged, which recomputes TotalPrice through value_PropertyChanged.
        /// </summary>
        void MaterialControl_RequireDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_Material != null && Current_RequireDetail != null)
            {
                Current_RequireDetail.Price = Current_Material.PriceBeforeVAT;
                Current_RequireDetail.ItemGrp = Current_Material.GrpMaterialId;
                Current_RequireDetail.ItemTrade = Current_Material.TradeGoodsId;
                Current_RequireDetail.ItemType = Current_Material.TypeGoodsId;
            }
        }

        /// <summary>
        /// Rebuilds the request number from the chosen stock and date. If either is missing the
        /// number is cleared, which disables Add.
        /// </summary>
        void ComboBox_Stock_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Current_RequireStock == null) return;
            var EntDate = datePicker_Date.SelectedDate;
            if (Current_Stock != null && EntDate.HasValue)
                Current_RequireStock.RequireNum = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.RequireNum(Current_Stock, EntDate.Value);
            else
                Current_RequireStock.RequireNum = string.Empty;
        }

        /// <summary>
        /// Starts a blank line and clears the list selection, switching the form from editing a row
        /// back to adding one.
        /// </summary>
        void Buton_AddNew_Click(object sender, RoutedEventArgs e)
        {
            NewRequireDetail();
            ControlQueueHelper.Focus(MaterialControl_RequireDetail);
        }

        /// <summary>
        /// Enter with a positive quantity adds the line when Add is enabled, otherwise edits the
        /// selected row. The two are exclusive because Add needs no row selected while Edit needs
        /// one.
        /// </summary>
        void TextBox_Quantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && Current_RequireDetail != null && Current_RequireDetail.Quantity > 0)
            {
                if (Buton_Add.IsEnabled)
                    Action_AddNewMaterial();
                else if (Buton_Edit.IsEnabled)
                    UpdateMaterial();
            }
        }

        /// <summary>
        /// Same rule as the stock combo's focus loss, so changing either the date or the stock
        /// rebuilds the number.
        /// </summary>
        void datePicker_Date_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Current_RequireStock == null) return;
            var EntDate = datePicker_Date.SelectedDate;
            if (Current_Stock != null && EntDate.HasValue)
                Current_RequireStock.RequireNum = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.RequireNum(Current_Stock, EntDate.Value);
            else
                Current_RequireStock.RequireNum = string.Empty;

        }
        #endregion
    }
}
