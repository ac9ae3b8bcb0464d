/*
 * Builds an internal stock transfer that moves items from a source warehouse to a target
 * warehouse. On load it fills the source combo box, starts a blank transfer header and wires key
 * handlers and command bindings. Choosing a source reloads the stock-on-hand list in the
 * background and rebuilds the target list without that source. Enter on a stock-on-hand row
 * appends a detail line, and Enter or Delete on the detail grid edits or removes lines, each
 * followed by recomputing the header total. A transfer can also be reopened by number or built
 * from a transfer request, and the header, the detail collection and the request flags are shared
 * state that NewBill, DisplayChangeStock and LoadRequireStock reset together.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Controls.ControlsHelper;
using Controls.ComboBoxHelper;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using WelviNix;
using WelviNix.Data;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using SuperMartShared.Converters;
using SuperMartShared.Utilities;
using ThreadHelper;
using Utilities.CommandBinding;
using VMUserControls;
using Viewer;
using Xceed.Wpf.DataGrid;


#endregion

namespace SuperMartManager
{
    /// <summary>
    ///     Interaction logic for StockChange_Xceed.xaml
    /// </summary>
    public partial class StockChange_Xceed : VMUserControl, IView
    {
        #region Khởi tạo

        /// <summary>
        /// Backing field for listChangeDetail; the getter creates and binds it on first use.
        /// </summary>
        private ObservableCollection<ChangeDetailG> _listChangeDetail;
        /// <summary>
        /// Lets the Loaded handler run its setup once, since WPF can raise Loaded again when the
        /// control is re-added to the visual tree.
        /// </summary>
        private bool isload = false;
        private ComboBoxFilterSupport<StockInfo> cboFilterStockSource = null;
        private ComboBoxFilterSupport<StockInfo> cboFilterStockTarget = null;
        /// <summary>
        /// When true, the Loaded handler skips NewBill, so a transfer assigned before load is not
        /// replaced by a blank one.
        /// </summary>
        private bool Load4ShowData = false;

        /// <summary>
        /// True while the current transfer was built from a transfer request; in that mode new
        /// lines stay in memory, and the header and details are inserted only by
        /// ConfirmChangeStock.
        /// </summary>
        private bool IsLoadRequireStock = false;
        /// <summary>
        /// Id of the request that produced the current transfer; 0 means none, and
        /// ConfirmChangeStock marks a request done only when this is above 0.
        /// </summary>
        private long _RequireStockId = 0;
        
        public StockChange_Xceed()
        {
            InitializeComponent();
            // Detaching before attaching keeps the handler subscribed at most once.
            this.Loaded -= new RoutedEventHandler(StockChange_Xceed_Loaded);
            this.Loaded += new RoutedEventHandler(StockChange_Xceed_Loaded);
        }

        public StockInfo Current_StockSourcce
        {
            // Null when nothing is selected; the cast expects the combo items to be StockInfo.
            get { return (StockInfo)this.ComboBox_StockSource.SelectedItem; }
        }

        public StockInfo Current_StockTarget
        {
            get { return (StockInfo)this.ComboBox_StockTaget.SelectedItem; }
        }

        /// <summary>
        /// The transfer header lives as the DataContext of Grid_IOStock, so the header controls
        /// bind straight to its fields.
        /// </summary>
        private ChangeStock Current_ChangeStock
        {
            get { return this.Grid_IOStock.DataContext == null ? null : (ChangeStock)this.Grid_IOStock.DataContext; }
            set
            {
                // Clearing to null first forces the bindings to refresh even when the same object
                // is assigned again.
                Grid_IOStock.DataContext = null;
                Grid_IOStock.DataContext = value;
            }
        }

        private sp_GetNXT2ChangeStockResult CurrentItemOnAddList
        {
            get { return (sp_GetNXT2ChangeStockResult)this.ListView_AddChangeDetail.SelectedItem; }
        }

        private ChangeDetailG CurrentChangeDetail
        {
            get { return (ChangeDetailG)this.ListView_ChangeDetail.SelectedItem; }
        }

        private ObservableCollection<ChangeDetailG> listChangeDetail
        {
            get
            {
                // On first access the collection is created and bound to the grid directly,
                // without a collection view.
                if (this._listChangeDetail == null)
                {
                    this._listChangeDetail = new ObservableCollection<ChangeDetailG>();
                    this.ListView_ChangeDetail
                        .SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = this._listChangeDetail });
                }
                return this._listChangeDetail;
            }
            set
            {
                this._listChangeDetail = value;
                // Assigning a new collection rebinds the grid through a
                // DataGridCollectionViewSource, so replacing the list shows the new lines at once.
                var cs = new DataGridCollectionViewSource { Source = this._listChangeDetail };
                this.ListView_ChangeDetail
                    .SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = cs });
            }
        }

        public DateTime CurrentDate
        {
            // Reading Value on an empty nullable throws InvalidOperationException, so a date must
            // be selected before this is used.
            get { return this.datePicker_Date.SelectedDate.Value; }
        }
        #endregion

        #region Load Window

        private void StockChange_Xceed_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isload) return;
            this.isload = true;
            this.LoadData();
            this.Textbox_User.Text = SharedData.CurrentUser.UserName;
            // Creates a blank header unless the control was opened only to show an existing
            // transfer.
            if (!Load4ShowData)
                this.NewBill();

            // Events are wired before the auto-selection below, so that selection raises
            // SelectionChanged and loads the stock-on-hand list and the target warehouses.
            this.SetupEvent();
            this.SetupCommandBinding();

            // With exactly one source warehouse available it is selected automatically.
            if (this.ComboBox_StockSource.SelectedItem == null && ComboBox_StockSource.Items.Count == 1)
                this.ComboBox_StockSource.SelectedIndex = 0;
            this.datePicker_Date.Focus();
        }

        private void SetupCommandBinding()
        {
            // Confirm runs only when a header exists and the detail grid holds at least one row;
            // after confirming, a blank transfer replaces the current one.
            CommandBindingHelper.AssignCondition(
                            this, Button_Confirm,
                            delegate
                            {
                                this.ConfirmChangeStock();
                                this.NewBill();
                            },
                            delegate(object s, CanExecuteRoutedEventArgs e)
                            {
                                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                                    e, true,
                                    Current_ChangeStock != null && this.ListView_ChangeDetail.Items.Count > 0);
                            });

            // Delete is allowed only for a header already saved, that is one with ChangeStockId
            // above 0; a blank transfer follows.
            CommandBindingHelper.AssignCondition(
                            this, Button_DeleteBill,
                            delegate
                            {
                                this.DeleteBill();
                                this.NewBill();
                            },
                            delegate(object s, CanExecuteRoutedEventArgs e)
                            {
                                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                                    e, true,
                                    Current_ChangeStock != null && Current_ChangeStock.ChangeStockId > 0);
                            });


            
        }

        /// <summary>
        /// Sets StatusSend on the header. In normal mode the header was inserted together with its
        /// first line, so it is only updated here; in request mode the request is marked done, then
        /// the header is inserted and each detail after it.
        /// </summary>
        private void ConfirmChangeStock()
        {
            this.Current_ChangeStock.StatusSend = true;
            if (!this.IsLoadRequireStock)
                DataContextHelper.UpdateGenericEntity(Current_ChangeStock, true, c => c.ChangeStockId == Current_ChangeStock.ChangeStockId);
            else
            {
                //update trạng thái yc chuyển
                if (_RequireStockId > 0)
                {
                    var requirestock =
                        DataContextHelper.GetGenericEntity<RequireChangeStock>(o => o.RequireChangeStockId == _RequireStockId);
                    requirestock.Status = true;
                    DataContextHelper.UpdateGenericEntity(requirestock, true, r => r.RequireChangeStockId == _RequireStockId);
                }
                //insert phiếu chuyển kho nội bộ
                if (DataContextHelper.InsertGenericEntity(Current_ChangeStock))
                {
                    foreach (ChangeDetailG detail in this.listChangeDetail)
                    {
                        // ChangeStockId is read after the header insert, so each detail is linked
                        // to the header just inserted.
                        detail.ChangeStockId = Current_ChangeStock.ChangeStockId;
                        DataContextHelper.InsertGenericEntity(detail);
                    }

                    
                }
            }
            MessageBoxHelper.ShowMessageBox("Đã xác nhận chuyển kho nội bộ");
        }

        private void LoadData()
        {
            // The source list comes from the shared cached warehouse list and is shown and
            // filtered by StockName.
            this.cboFilterStockSource = new ComboBoxFilterSupport<StockInfo>(this.ComboBox_StockSource, DatatCaches.Shared_StockInfos, (s => s.StockName), "StockName");
        }

        #endregion

        #region Action

        private void Action_AddNewMaterial()
        {

            // A target warehouse is needed because every line stores both warehouse ids.
            if (this.Current_StockTarget == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn kho đích");
                this.ComboBox_StockTaget.Focus();
                return;
            }
            // For the first line the header is inserted before the detail is built, so the
            // detail's ChangeStockId refers to a saved header.
            if (this.listChangeDetail == null || this.listChangeDetail.Count == 0)
            {
                DataContextHelper.InsertGenericEntity(Current_ChangeStock);
            }

            #region add new

            // The .Value reads on the group, trade and type ids throw if the selected row has any
            // of them null.
            var detail = new ChangeDetailG
            {
                ItemCode = this.CurrentItemOnAddList.ItemCode,
                ItemName = this.CurrentItemOnAddList.ItemName,
                ItemGrp = this.CurrentItemOnAddList.GrpMaterialId.Value,
                ItemTrade = this.CurrentItemOnAddList.TradeGoodsId.Value,
                ItemType = this.CurrentItemOnAddList.TypeGoodsId.Value,

                ChangeDetailNum = this.IsLoadRequireStock ? Current_ChangeStock.EntNumber + "_" + string.Format("{0:D3}", this.listChangeDetail.Count + 1) : AutoNumberChangeDetail(Current_ChangeStock),
                ChangeStockId = Current_ChangeStock.ChangeStockId,
                ChangeStockNum = Current_ChangeStock.EntNumber,
                CreateTime = DateTime.Now,
                EntDate = Current_ChangeStock.EntDate,
                Price = this.CurrentItemOnAddList.PriceAfterVAT,
                QuantityPlan = (double)this.CurrentItemOnAddList.QuantityChange,
                QuantityReal = 0,
                StockSource = this.Current_StockSourcce.StockId,
                StockTaget = this.Current_StockTarget.StockId,
                Unit = this.CurrentItemOnAddList.ItemUnit,
                TotalPrice = (decimal)this.CurrentItemOnAddList.QuantityChange * this.CurrentItemOnAddList.PriceAfterVAT
            };

            // In request mode the short-circuit skips the insert and keeps the line only in
            // memory; otherwise the line is shown only if the insert returns true.
            if (this.IsLoadRequireStock || DataContextHelper.InsertGenericEntity(detail))
            {
                this.listChangeDetail.Add(detail);
                UpdatePaymentChangeStock();
            }
            #endregion
        }

        /// <summary>
        /// Sets the header total to the sum of the lines' TotalPrice, stamps the last user and
        /// time, and saves the header only outside request mode.
        /// </summary>
        private void UpdatePaymentChangeStock() //update lại hóa đơn
        {
            Debug.Assert(!ReferenceEquals(Current_ChangeStock, null));
            var changestock = this.Current_ChangeStock;
            Current_ChangeStock.TotalMoney = this.listChangeDetail.Sum(c => c.TotalPrice);
            changestock.UpdateLastByUser = SharedData.CurrentUser.LoginId;
            changestock.UpdateLastTime = DateTime.Now;
            if (changestock != null && !this.IsLoadRequireStock)
                DataContextHelper.UpdateGenericEntity(changestock, true, io => io.ChangeStockId == changestock.ChangeStockId);
        }
        private string AutoNumberChangeDetail(ChangeStock _ChangeStock)
        {
            #region AutonumberDetail
            string lastItemCode = string.Empty;


            // Takes the greatest ChangeDetailNum among the saved lines of this header.
            lastItemCode = DataContextHelper.GetMax_Exp<ChangeDetailInfo, string>(i => i != null && _ChangeStock != null && i.ChangeStockId == _ChangeStock.ChangeStockId, i => i == null ? string.Empty : i.ChangeDetailNum);
            int index;
            // With no saved lines numbering starts at 1; otherwise the last three characters are
            // parsed and incremented, so a last number ending "_007" yields "_008".
            if (string.IsNullOrEmpty(lastItemCode))
                index = 1;
            else index = int.Parse(lastItemCode.Substring(lastItemCode.Length - 3, 3)) + 1;

            // D3 pads the index to at least three digits, e.g. 5 becomes "005".
            return _ChangeStock.EntNumber + "_" + string.Format("{0:D3}", index);
            #endregion

        }

        /// <summary>
        /// Removes the selected line after a permission check on the sending user, and refuses once
        /// the transfer has been received. In request mode nothing is removed.
        /// </summary>
        private void Action_DeleteMaterial()
        {
            if (this.CurrentChangeDetail == null) return;
            if (!SharedData.CheckRegular.CheckPowerUser(Current_ChangeStock.UserSendId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này");
                return;
            }
            if (Current_ChangeStock.StatusReceive)
            {
                MessageBoxHelper.ShowMessageBox("Phiếu này đã được xác nhận chuyển hàng. Không thể sửa số lượng!", "ObteDex Warning");
            }
            else if (!this.IsLoadRequireStock)
            {
                // The line is updated with DeleteByUser first, and the delete runs only if that
                // update returns true.
                this.CurrentChangeDetail.DeleteByUser = SharedData.CurrentUser.LoginId;
                if (DataContextHelper.UpdateGenericEntity(this.CurrentChangeDetail, true, c => c.ChangeDetailId == this.CurrentChangeDetail.ChangeDetailId))
                {
                    if (!DataContextHelper.DeleteGenericEntity<ChangeDetailG>(i => i.ChangeDetailId == this.CurrentChangeDetail.ChangeDetailId))
                    {
                        MessageBoxHelper.ShowMessageBox_DeleteFail(this, "Chi tiết phiếu chuyển");
                        return;
                    }
                    else
                    {
                        MessageBoxHelper.ShowMessageBox_DeleteSucc(this, "Chi tiết phiếu chuyển");
                        // The total is recomputed before the line leaves the list; the Delete key
                        // handler calls UpdatePaymentChangeStock again afterwards, so the total
                        // saved last excludes the removed line.
                        this.UpdatePaymentChangeStock();
                        this.listChangeDetail.Remove(this.CurrentChangeDetail);
                    }
                }
            }
        }

        /// <summary>
        /// Refuses a received transfer and asks for confirmation. Outside request mode it stamps
        /// DeleteByUser, saves the header, and deletes the details before the header; in request
        /// mode nothing was inserted, so nothing is written.
        /// </summary>
        private void DeleteBill()
        {
            if (Current_ChangeStock == null) return;
            if (Current_ChangeStock.StatusReceive)
            {
                MessageBoxHelper.ShowMessageBox("Phiếu này đã được xác nhận chuyển hàng. Không thể sửa số lượng!", "ObteDex Warning");
            }
            else
            {
                if (!MessageBoxHelper.QuesionWhenDelete("Hóa đơn số ", Current_ChangeStock.EntNumber))
                    return;
                if (!this.IsLoadRequireStock)
                {
                    Current_ChangeStock.DeleteByUser = SharedData.CurrentUser.LoginId;
                    if (DataContextHelper.UpdateGenericEntity(Current_ChangeStock, true, c => c.ChangeStockId == Current_ChangeStock.ChangeStockId))
                    {
                        DataContextHelper.DeleteGenericEntities<ChangeDetail>(i => i.ChangeStockId == Current_ChangeStock.ChangeStockId);
                        DataContextHelper.DeleteGenericEntity<ChangeStock>(i => i.ChangeStockId == Current_ChangeStock.ChangeStockId);
                    }
                }
            }
            
            
        }

        private void NewBill()
        {
            // EntNumber starts empty and both warehouses start at 0; the number is generated once
            // source and target are chosen while ChangeStockId is still 0.
            this.Current_ChangeStock = new ChangeStock
                                           {
                                               EntDate = DateTime.Now,
                                               EntNumber = string.Empty,
                                               CompanyId = SharedData.CurrentCompany.CompanyId,
                                               Note = string.Empty,
                                               StockSource = 0,
                                               StockTaget = 0,
                                               TotalMoney = 0,
                                               UserSendId = SharedData.CurrentUser.LoginId



                                           };
            this.listChangeDetail = new ObservableCollection<ChangeDetailG>();
            // Leaves request mode, so later additions are saved straight away.
            this.IsLoadRequireStock = false;
            this._RequireStockId = 0;
        }

        private void UpdateMaterial()
        {
            // Returns at once when there are no lines, and refuses edits once the transfer has
            // been received.
            if (this.listChangeDetail == null || this.listChangeDetail.Count == 0) return;
            if (Current_ChangeStock.StatusReceive)
            {
                MessageBoxHelper.ShowMessageBox("Phiếu này đã được xác nhận chuyển hàng. Không thể sửa số lượng!", "ObteDex Warning");
                return;
            }
            
            foreach (var c in this.listChangeDetail)
            {
                // Recomputes each line from its edited quantity, e.g. 3 × 20.00 gives 60.00, then
                // saves that line.
                c.TotalPrice = c.Price * (decimal)c.QuantityPlan;
                DataContextHelper.UpdateGenericEntity(c, true, t => t.ChangeDetailId == c.ChangeDetailId);
            }
        }
        #endregion

        #region Code Event
        private void SetupEvent()
        {
            // Pairs each control with the next one in the order date, source, target, note,
            // stock-on-hand list; the first three pairs pass a condition that the control holds a
            // value.
            new ControlQueueHelper(() => this.datePicker_Date.SelectedDate != null, datePicker_Date, ComboBox_StockSource);
            new ControlQueueHelper(() => Current_StockSourcce != null, ComboBox_StockSource, ComboBox_StockTaget);
            new ControlQueueHelper(() => Current_StockTarget != null, ComboBox_StockTaget, TextBox_Note);
            new ControlQueueHelper(TextBox_Note, this.ListView_AddChangeDetail);

            this.ComboBox_StockSource.SelectionChanged += new SelectionChangedEventHandler(ComboBox_StockSource_SelectionChanged);
            this.ComboBox_StockTaget.SelectionChanged += new SelectionChangedEventHandler(ComboBox_StockTaget_SelectionChanged);
            this.ListView_AddChangeDetail.KeyUp += new KeyEventHandler(ListView_AddChangeDetail_KeyUp);
            this.ListView_ChangeDetail.KeyUp += new KeyEventHandler(ListView_ChangeDetail_KeyUp);
            this.Button_FindChangeStock.Click += new RoutedEventHandler(Button_FindChangeStock_Click);
            this.Button_Exit.Click += new RoutedEventHandler(Button_Exit_Click);            
            this.Button_RequireChangeStock.Click += new RoutedEventHandler(Button_RequireChangeStock_Click);
        }

        void Button_RequireChangeStock_Click(object sender, RoutedEventArgs e)
        {
            // A source warehouse is required because the request viewer is opened for that
            // warehouse's id.
            if (this.Current_StockSourcce == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải chọn kho nguồn");
                this.ComboBox_StockSource.Focus();
                return;
            }
            ViewRequireBill _viewRequireBill = new ViewRequireBill(Current_StockSourcce.StockId);
            // LoadRequireStock is the callback that turns the chosen request into the current
            // transfer.
            _viewRequireBill.Action_LoadOrder = LoadRequireStock;
            ViewManager.ShowPopup(_viewRequireBill, WindowState.Maximized);
        }

        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            // Leaving is blocked while the transfer has lines that have not been confirmed as
            // sent.
            if (!Current_ChangeStock.StatusSend && this.listChangeDetail.Count > 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải xác nhận chuyển kho");
                return;
            }
            ViewerHelper.CloseFunction(this);
        }

        private void Button_FindChangeStock_Click(object sender, RoutedEventArgs e)
        {
            // The find popup receives this view when it is created.
            FindChangeStock_Xceed findChangeStock_Xceed = new FindChangeStock_Xceed(this);
            ViewManager.ShowPopup(findChangeStock_Xceed);
        }

        private void ListView_ChangeDetail_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits the grid edit, recomputes and saves the lines and the header total,
            // then reloads stock on hand so the quantities reflect the change.
            if (e.Key == Key.Return && this.listChangeDetail != null && this.listChangeDetail.Count > 0)
            {
                this.ListView_ChangeDetail.EndEdit();
                this.UpdateMaterial();
                this.UpdatePaymentChangeStock();
                //load lại số lượng thực tế
                this.LoadDataInventoryMaterial();
            }
            // Delete removes the selected line, recomputes the total after removal and reloads
            // stock on hand.
            if (e.Key == Key.Delete && this.listChangeDetail != null && this.listChangeDetail.Count > 0)
            {
                this.Action_DeleteMaterial();
                this.UpdatePaymentChangeStock();
                //load lại số lượng thực tế
                this.LoadDataInventoryMaterial();
            }
        }

        

        

        

        private void ComboBox_StockTaget_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs only for an unsaved header (ChangeStockId 0), so a saved transfer keeps its
            // number; the number is generated from source, target and entry date, and the note
            // names both warehouses.
            if (this.Current_StockSourcce != null && this.Current_StockTarget != null && Current_ChangeStock.ChangeStockId == 0)
            {
                Current_ChangeStock.EntNumber = SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.ChangeStockNum(this.Current_StockSourcce, this.Current_StockTarget, Current_ChangeStock.EntDate);
                Current_ChangeStock.Note = string.Format("Chuyển từ {0} --> {1}", Current_StockSourcce.StockName, Current_StockTarget.StockName);
            }
        }

        private void ListView_AddChangeDetail_KeyUp(object sender, KeyEventArgs e)
        {
            
            // The received check runs for every key, so any key on a received transfer shows the
            // warning.
            if (Current_ChangeStock.StatusReceive)
            {
                MessageBoxHelper.ShowMessageBox("Phiếu này đã được xác nhận chuyển hàng. Không thể thêm mới!", "ObteDex Warning");
                return;
            }
            // Only Enter on a row with a positive QuantityChange adds a line.
            if (e.Key == Key.Return && this.CurrentItemOnAddList != null && this.CurrentItemOnAddList.QuantityChange > 0)
            {
                this.ListView_AddChangeDetail.EndEdit();
                this.Action_AddNewMaterial();
                //load lại số lượng thực tế
                this.LoadDataInventoryMaterial();
            }
        }

        private void ComboBox_StockSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stock on hand is reloaded for the new source, or cleared when none is selected.
            this.LoadDataInventoryMaterial();
            // The target list is rebuilt without the source warehouse, so a transfer cannot target
            // its own source.
            if (this.Current_StockSourcce != null)
                this.cboFilterStockTarget = new ComboBoxFilterSupport<StockInfo>(
                                            this.ComboBox_StockTaget
                                             , DatatCaches.Shared_StockInfos
                                             .Where(s => s.StockId != Current_StockSourcce.StockId), (s => s.StockName), "StockName");
            else this.ComboBox_StockTaget.ItemsSource = null;
        }

        private void LoadDataInventoryMaterial()
        {
            // With no source selected the list is cleared and no query runs.
            if (Current_StockSourcce == null)
            {
                this.ListView_AddChangeDetail.ItemsSource = null;
                return;
            }

            // The range runs from the first day of the selected month to the selected date, so the
            // 17th of a month queries the 1st to the 17th.
            DateTime datefrom = new DateTime(this.datePicker_Date.SelectedDate.Value.Year, this.datePicker_Date.SelectedDate.Value.Month, 1);
            DateTime dateto = this.datePicker_Date.SelectedDate.Value;
            // The date and the stock id are copied into locals on the UI thread, since WPF
            // controls cannot be read from the background thread that runs the query.
            long stockid = Current_StockSourcce.StockId;
            sp_GetNXT2ChangeStockResult[] listData = null;

            Action actload = () =>
            {
                using (var wh = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                {
                    // The data context is disposed as soon as the results are materialized into an
                    // array.
                    listData = wh.sp_GetNXT2ChangeStock(datefrom, dateto, stockid).ToArray();
                }

                // The grid binding is set back on the main thread, because WPF controls can only
                // be changed from their own thread.
                ThreadHelper.Runner.RunInMainThread(() =>
                {
                    var cs = new DataGridCollectionViewSource { Source = listData };
                    this.ListView_AddChangeDetail
                        .SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = cs });
                });

            };
            // The query runs in the background through ThreadHelper.Runner, with
            // ControlLocker_Main passed along.
            ThreadHelper.Runner.RunInBackground(actload, ControlLocker_Main);

        }

        public void FindIOStock(string BillNum)
        {
            // An empty number, or a number with no matching header, leaves the current transfer
            // unchanged.
            if (string.IsNullOrEmpty(BillNum))
                return;
            ChangeStock ioStock = DataContextHelper.GetGenericEntity<ChangeStock>(
                i => i.EntNumber == BillNum,
                new PrefetchPaths().Add<ChangeStock>(i => i.ChangeDetails));
            if (ioStock == null)
                return;
            else
                this.DisplayChangeStock(ioStock);
        }

        private void DisplayChangeStock(ChangeStock ioStock)
        {
            // A reopened transfer leaves request mode, so later edits are saved straight away; its
            // lines are reloaded as ChangeDetailG by header id.
            this.Current_ChangeStock = ioStock;
            this.IsLoadRequireStock = false;
            this._RequireStockId = 0;
            this.listChangeDetail = new ObservableCollection<ChangeDetailG>(DataContextHelper.GetGenericEntitiesWithExp<ChangeDetailG>(c => c.ChangeStockId == ioStock.ChangeStockId));

        }

        /// <summary>
        /// Builds an unsaved header and its lines from a chosen request, taking the selected source
        /// warehouse as the source and the request's warehouse as the target. Lines are numbered
        /// from the entry number, so three request lines get "_001", "_002" and "_003".
        /// </summary>
        private void LoadRequireStock(RequireChangeStockInfo _RequireStockInfo, RequireChangeDetailInfo[] _RequireDetailInfos)
        {
            //Tạo ChangeStock mới

            ChangeStock _ChangeStock = new ChangeStock
            {
                CompanyId = SharedData.CurrentCompany.CompanyId,
                EntDate = this.CurrentDate,
                Note = string.Format("Chuyển từ {0} --> {1}", Current_StockSourcce.StockName, StockConverterId.ConvertIdToName(_RequireStockInfo.StockId)),
                StatusReceive = false,
                StatusSend = false,
                StockSource = Current_StockSourcce.StockId,
                StockTaget = _RequireStockInfo.StockId,
                UserSendId = SharedData.CurrentUser.LoginId
            };
            _ChangeStock.EntNumber =
                            SuperMartShared.CreateNewNumber.CreateNewNumberHelper.Intance.ChangeStockNum(
                                Current_StockSourcce,
                                DatatCaches.Shared_StockInfos.Where(s => s.StockId == _RequireStockInfo.StockId).FirstOrDefault(),
                                this.CurrentDate);
            // The header total is the sum of the request lines' TotalPrice, not a recomputed price
            // times quantity.
            _ChangeStock.TotalMoney = _RequireDetailInfos.Sum(s => s.TotalPrice);
            _ChangeStock.NumOfDetail = true;
            //Tạo ChangeStockDetail mới
            List<ChangeDetailG> Details = new List<ChangeDetailG>();
            foreach (RequireChangeDetailInfo item in _RequireDetailInfos)
            {
                ChangeDetailG _ChangeDetail = new ChangeDetailG
                {
                    ChangeDetailNum = _ChangeStock.EntNumber + "_" + string.Format("{0:D3}", Details.Count + 1),
                    ChangeStockNum = _ChangeStock.EntNumber,
                    ItemCode = item.ItemCode,
                    ItemGrp = item.ItemGrp,
                    ItemName = item.ItemName,
                    EntDate = _ChangeStock.EntDate,
                    ItemTrade = item.ItemTrade,
                    ItemType = item.ItemType,
                    Price = item.Price,
                    QuantityPlan = item.Quantity,
                    QuantityReal = 0,
                    StockSource = _ChangeStock.StockSource,
                    StockTaget = _ChangeStock.StockTaget,
                    TotalPrice = item.TotalPrice,
                    Unit = item.Unit
                };
                Details.Add(_ChangeDetail);
            }
            //Insert , Load
            IsLoadRequireStock = true;
            _RequireStockId = _RequireStockInfo.RequireChangeStockId;
            this.Current_ChangeStock = _ChangeStock;
            this.listChangeDetail = new ObservableCollection<ChangeDetailG>(Details);
        }
        #endregion

    }
}
