using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using CloneHelper;
using Controls.ControlsHelper;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using FileFolder;
using StringAuto;
using SuperMartConfig;
using SuperMartManager.StockInputs;
using SuperMartShared.Constants;
using SuperMartShared.DatatCache;
using SuperMartShared.SharedData;
using SuperMartShared.Utilities;
using Utilities.CommandBinding;
using Viewer;
using VMUserControls;
using WelviNix;
using WelviNix.Data;
using XMLDataSerializer;
using Xceed.Wpf.DataGrid;

namespace SuperMartManager
{
    /// <summary>
    /// Goods-in ("N") or goods-out ("X") slip: its header and lines, and the popups that find a
    /// slip, take the lines of an order, print the slip and its delivery note, and price a line
    /// in foreign currency.
    /// </summary>
    public partial class StockInput : VMUserControl, IView, IStockInput
    {
        bool isload = false;

        /// <summary>
        /// The screen opens to show a slip found after loading (through Action_AfterLoaded), so
        /// no new slip is started on load.
        /// </summary>
        public bool bUse4ShowDataFirst { get; set; }

        /// <summary>
        /// Runs once the screen has loaded.
        /// </summary>
        public Action Action_AfterLoaded;

        public StockInput(string loaiNX)
        {
            InitializeComponent();
            // This is set before SetupConfig, whose file path includes it.
            Current_LoaiNX = loaiNX;
            SetupConfig();
            // Removing the handler first keeps a single handler attached.
            this.Loaded -= StockInput_Loaded;
            this.Loaded += StockInput_Loaded;
        }

        #region Config
        StockInputConfig _ConfigStockInput = null;
        private StockInputConfig ConfigStockInput
        {
            get
            {
                if (_ConfigStockInput == null) _ConfigStockInput = new StockInputConfig();
                return _ConfigStockInput;
            }
            set { _ConfigStockInput = value; }
        }
        string sPath4Config = null;
        private void SetupConfig()
        {
            // Goods-in and goods-out screens each keep the stock last chosen.
            sPath4Config = System.IO.Path.Combine(FileFolder.AppInfo.AppDirectory, string.Format("StockInput_{0}_{1}", Current_LoaiNX, this.Name));
            ConfigStockInput = XMLData<StockInputConfig>.GetEntity(sPath4Config);
            // Removing the handler first keeps a single handler attached.
            this.Unloaded -= StockInput_Unloaded;
            this.Unloaded += StockInput_Unloaded;
        }
        void StockInput_Unloaded(object sender, RoutedEventArgs e)
        {
            // With nothing selected, null is stored, and NewBill then falls back to stock 0.
            ConfigStockInput.ConfigStockId = (long?)ComboBox_Stock.SelectedValue;
            XMLData<StockInputConfig>.SaveEntity(sPath4Config, ConfigStockInput);
        }
        #endregion

        #region IStockInput
        public string Current_LoaiNX { get; private set; }

        public StockInfo Current_StockInfo
        {
            get { return (StockInfo)ComboBox_Stock.SelectedItem; }
        }

        public IOTypeInfo Current_IOTypeInfo
        {
            get { return (IOTypeInfo)ComboBox_IOType.SelectedItem; }
        }

        public DateTime Current_Date
        {
            // Throws when no date is selected.
            get { return datePicker_Date.SelectedDate.Value; }
        }
        #endregion

        #region GETer, SETter
        string sCurrent_LoaiNX
        {
            // Any type other than "N" reads as goods-out.
            get { return Current_LoaiNX == "N" ? "nhập" : "xuất"; }
        }

        IOStock Current_IOStock
        {
            get { return (IOStock)this.Grid_IOStock.DataContext; }
            set
            {
                // Cleared first so assigning the same slip again still refreshes the bindings.
                this.Grid_IOStock.DataContext = null;
                this.Grid_IOStock.DataContext = value;
            }
        }

        IODetail Current_IODetail
        {
            get { return (IODetail)this.Grid_IODetail.DataContext; }
            set
            {
                var old = Current_IODetail;
                if (old != null) old.PropertyChanged -= IODetail_PropertyChanged;
                this.Grid_IODetail.DataContext = null;
                this.Grid_IODetail.DataContext = value;
                // The value must not be null. The old line's handler is removed first so that only
                // the line on the form recomputes its total.
                value.PropertyChanged += IODetail_PropertyChanged;
            }
        }

        IODetail Current_IODetailOnList
        {
            get { return (IODetail)this.ListView_IODetail.SelectedItem; }
        }

        MaterialInfo Current_MaterialInfo
        {
            get { return this.MaterialControl_IODetail.Current_MaterialInfo; }
        }

        /// <summary>
        /// The partner of a saved slip is the slip's; a new slip takes the one picked.
        /// </summary>
        SupplierInfo Current_SupplierInfo
        {
            get
            {
                if (Current_IOStock != null && Current_IOStock.SupplierId > 0)
                    return DatatCaches.Shared_SupplierInfos.FirstOrDefault(s => s.SupplierId == Current_IOStock.SupplierId);
                return this.SupplierControl_IO.Current_SupplierInfo;
            }
        }

        ObservableCollection<IODetail> _listIODetail = new ObservableCollection<IODetail>();
        ObservableCollection<IODetail> listIODetail
        {
            get { return _listIODetail; }
            set
            {
                _listIODetail = value;
                this.ListView_IODetail.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = new DataGridCollectionViewSource() { Source = _listIODetail } });
            }
        }
        #endregion

        #region Load
        void StockInput_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again when the control is re-attached; setup runs once.
            if (isload) return;
            isload = true;

            this.GroupBox_Bill.Header = string.Format("Thông tin phiếu {0} kho", sCurrent_LoaiNX);
            this.GroupBox_BillDetail.Header = string.Format("Chi tiết phiếu {0} kho", sCurrent_LoaiNX);
            this.ComboBox_Stock.ItemsSource = DatatCaches.Shared_StockInfos;
            string loaiNX = Current_LoaiNX;
            // The type is copied to a local, so the query expression compares against a plain
            // value. The same holds for the other ids copied before queries.
            this.ComboBox_IOType.ItemsSource = DataContextHelper.GetGenericEntitiesWithExp<IOTypeInfo>(i => i.Type == loaiNX).ToArray();
            // The first type is preselected so a new slip gets a non-zero IOTypeId.
            if (this.ComboBox_IOType.Items.Count > 0) this.ComboBox_IOType.SelectedIndex = 0;
            // Goods come in from suppliers and go out to customers.
            if (loaiNX == "N")
            {
                this.SupplierControl_IO.SetSupplierTypes(Supplier_Type.Supplier.TypeId);
                this.SupplierControl_IO.SupplierCodeTitle = "Mã NCC";
                this.SupplierControl_IO.SupplierNameTitle = "Tên NCC";
            }
            else
            {
                this.SupplierControl_IO.SetSupplierTypes(Supplier_Type.Customer.TypeId);
                this.SupplierControl_IO.SupplierCodeTitle = "Mã khách hàng";
                this.SupplierControl_IO.SupplierNameTitle = "Tên khách hàng";
            }
            this.Button_OrderBill.Visibility = VMConfig.IOStockConfigInstane.IsShowOrderBill ? Visibility.Visible : Visibility.Collapsed;
            this.Button_Delivery.Visibility = loaiNX == "X" ? Visibility.Visible : Visibility.Collapsed;

            if (!bUse4ShowDataFirst) NewBill();
            SetupCommandBinding();
            SetupEvent();

            // This runs last, after the command bindings and events are in place, so a slip shown
            // from here uses the wired handlers.
            if (Action_AfterLoaded != null) Action_AfterLoaded();
        }

        void SetupCommandBinding()
        {
            // Add applies only to an unsaved line (IODetailId 0) on a slip, with a material
            // chosen.
            CommandBindingHelper.AssignCondition(this, Buton_Add, (s, e) => AddIODetail(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_IOStock != null && Current_IODetail != null && Current_IODetail.IODetailId == 0 && Current_MaterialInfo != null));
            CommandBindingHelper.AssignCondition(this, Buton_Edit, (s, e) => EditIODetail(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Func2Edit_IODetail()));
            CommandBindingHelper.AssignCondition(this, Buton_Del, (s, e) => DeleteIODetail(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_IODetailOnList != null));

            StockInputCommand.InitCommand(() => ViewManager.ShowPopup(new FindIOStock(this)),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true),
                () => NewBill(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true),
                null,
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true),
                () => UpdateBill(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, IsSavedBill),
                () => DeleteBill(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, IsSavedBill),
                () => PrintBill(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, IsSavedBill && listIODetail.Count > 0),
                () => ViewerHelper.CloseFunction(this),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true));
        }

        bool IsSavedBill
        {
            get { return Current_IOStock != null && Current_IOStock.IOStockId != 0; }
        }

        bool Func2Edit_IODetail()
        {
            // Only the saved line the grid has selected can be edited.
            return Current_IODetail != null && Current_IODetailOnList != null &&
                   Current_IODetail.IODetailId > 0 && Current_IODetail.IODetailId == Current_IODetailOnList.IODetailId;
        }

        void SetupEvent()
        {
            new ControlQueueHelper(() => this.datePicker_Date.SelectedDate.HasValue, this.datePicker_Date, this.ComboBox_Stock);
            new ControlQueueHelper(() => Current_StockInfo != null, this.ComboBox_Stock, this.ComboBox_IOType);
            new ControlQueueHelper(() => Current_IOTypeInfo != null, this.ComboBox_IOType, this.SupplierControl_IO);
            new ControlQueueHelper(() => Current_SupplierInfo != null, this.SupplierControl_IO, this.TextBox_Note);
            new ControlQueueHelper(this.TextBox_Note, this.MaterialControl_IODetail);
            new ControlQueueHelper(this.TextBox_Price, this.TextBox_Quantity);

            this.MaterialControl_IODetail.SelectionChanged += MaterialControl_IODetail_SelectionChanged;
            this.MaterialControl_IODetail.KeyUp += MaterialControl_IODetail_KeyUp;
            this.TextBox_Quantity.KeyUp += TextBox_Quantity_KeyUp;
            this.ListView_IODetail.SelectionChanged += ListView_IODetail_SelectionChanged;
            this.ListView_IODetail.KeyUp += ListView_IODetail_KeyUp;
            this.Buton_AddNew.Click += (s, e) => { NewIODetail(); ControlQueueHelper.Focus(MaterialControl_IODetail); };
            this.Button_ForeignCurrency.Click += (s, e) => ViewManager.ShowPopup(new ForeigenExchange.GetVND4IODetail(Current_IODetail));
            this.Button_OrderBill.Click += Button_OrderBill_Click;
            this.Button_Delivery.Click += (s, e) => ViewManager.ShowPopup(new DeliveryIOStock(Current_SupplierInfo), WindowState.Maximized);
        }
        #endregion

        #region Bill
        void NewBill()
        {
            // The stock stays as chosen (or as last saved in the config), and a number is given
            // when the first line is saved.
            long stockId = Current_StockInfo != null ? Current_StockInfo.StockId : (ConfigStockInput.ConfigStockId ?? 0);
            // IOStockId stays 0 until InsertBill, which is what IsSavedBill tests. SupplierId is
            // unset, so Current_SupplierInfo falls back to the picker.
            Current_IOStock = new IOStock()
            {
                EntDate = DateTime.Now.Date,
                CompanyId = SharedData.CurrentCompany.CompanyId,
                StockId = stockId,
                IOType = Current_LoaiNX,
                IOTypeId = Current_IOTypeInfo == null ? 0 : Current_IOTypeInfo.IOTypeId,
                IONumber = string.Empty,
                Note = string.Empty,
                UserId = SharedData.CurrentUser.LoginId,
                UserInputId = SharedData.CurrentUser.LoginId,
            };
            this.SupplierControl_IO.Clear();
            listIODetail = new ObservableCollection<IODetail>();
            // This comes after the header is set, so the new line takes the slip's date.
            NewIODetail();
            this.datePicker_Date.Focus();
        }

        string NewIONumber(StockInfo stock, DateTime date)
        {
            string prefix = IOStockRules.NumberPrefix(Current_LoaiNX, stock, date);
            return prefix + StringAutoHelper.GetNewCode<IOStock>(i => i.IONumber, i => i.IONumber.StartsWith(prefix));
        }

        /// <summary>
        /// Saves a new slip's header before its first line; false (with a message) when it cannot.
        /// </summary>
        bool InsertBill(IOStock io, StockInfo stock, SupplierInfo supplier)
        {
            // Precondition: Current_IOTypeInfo is non-null, which both callers check first. The
            // number is built from the slip's own EntDate.
            io.StockId = stock.StockId;
            io.IOTypeId = Current_IOTypeInfo.IOTypeId;
            io.IOType = Current_LoaiNX;
            io.SupplierId = supplier.SupplierId;
            io.IONumber = NewIONumber(stock, io.EntDate);
            if (!DataContextHelper.InsertGenericEntity<IOStock>(io))
            {
                MessageBoxHelper.ShowMessageBox_InsertFail(this, string.Format("Phiếu {0} kho", sCurrent_LoaiNX));
                return false;
            }
            return true;
        }

        void UpdatePaymentIOStock()
        {
            // The id is read first because Current_IOStock is replaced below.
            long id = Current_IOStock.IOStockId;
            // The stored procedure sums the lines into the slip's totals; the header is read back
            // to show them.
            using (SuperMartProcDataContext _proc = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
            {
                _proc.sp_ComputerIOStock(id);
            }
            // The reloaded header replaces Current_IOStock, so a slip object read before this call
            // no longer is the one on screen.
            Current_IOStock = DataContextHelper.GetGenericEntity<IOStock>(i => i.IOStockId == id);
        }

        void UpdateBill()
        {
            var io = Current_IOStock;
            // Nothing is saved for a slip that has no IOStockId yet.
            if (!IsSavedBill) return;
            if (!SharedData.CheckRegular.CheckPowerUser(io.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;
            }
            io.UpdateLastByUser = SharedData.CurrentUser.LoginId;
            io.UpdateLastTime = DateTime.Now;
            if (!DataContextHelper.UpdateGenericEntity<IOStock>(io, true, i => i.IOStockId == io.IOStockId))
                MessageBoxHelper.ShowMessageBox_UpdateFail(this, string.Format("Phiếu {0} kho", sCurrent_LoaiNX));
            else MessageBoxHelper.ShowMessageBox("Cập nhật thành công");
        }

        void DeleteBill()
        {
            var io = Current_IOStock;
            if (!IsSavedBill) return;
            if (!SharedData.CheckRegular.CheckPowerUser(io.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;
            }
            if (!MessageBoxHelper.QuesionWhenDelete("Phiếu số ", io.IONumber)) return;
            // The deleter is recorded before the slip and its lines are removed.
            io.DeleteByUser = SharedData.CurrentUser.LoginId;
            // The deleter is written through an update. The stored procedure runs only when that
            // update succeeds; otherwise the slip stays on screen and nothing is removed.
            if (DataContextHelper.UpdateGenericEntity<IOStock>(io, true, i => i.IOStockId == io.IOStockId))
            {
                using (SuperMartProcDataContext _proc = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
                {
                    _proc.sp_DeleleIOStock(io.IOStockId);
                }
                NewBill();
            }
        }

        void PrintBill()
        {
            var bill = new BillIOStock(Current_IOStock, Current_SupplierInfo, Current_LoaiNX, () =>
            {
                // This runs when the print popup calls back, not when PrintBill returns.
                if (VMConfig.IOStockConfigInstane.CreateNewBillAfterPrint) NewBill();
            });
            ViewManager.ShowPopup(bill, WindowState.Maximized);
        }

        public void FindIOStock(string BillNum)
        {
            if (string.IsNullOrEmpty(BillNum)) return;
            string loaiNX = Current_LoaiNX;
            // A slip of the other direction is not opened on this screen.
            IOStock io = DataContextHelper.GetGenericEntity<IOStock>(i => i.IONumber == BillNum && i.IOType == loaiNX,
                new PrefetchPaths().Add<IOStock>(i => i.IODetails));
            if (io == null)
                MessageBoxHelper.ShowMessageBox("Số phiếu này không tồn tại");
            else
                DisplayIOStock(io);
        }

        public void DisplayIOStock(IOStock ioStock)
        {
            if (ioStock == null) return;
            Current_IOStock = ioStock;
            // IODetails must already be loaded; FindIOStock prefetches them.
            listIODetail = new ObservableCollection<IODetail>(ioStock.IODetails);
            NewIODetail();
            ControlQueueHelper.Focus(this.MaterialControl_IODetail);
        }

        void Button_OrderBill_Click(object sender, RoutedEventArgs e)
        {
            // LoadOrder reads Current_Date, which throws when no date is chosen.
            if (!this.datePicker_Date.SelectedDate.HasValue)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập ngày");
                this.datePicker_Date.Focus();
                return;
            }
            ViewOrderBill view = new ViewOrderBill(this);
            view.Action_LoadOrder = LoadOrder;
            ViewManager.ShowPopup(view, WindowState.Maximized);
        }

        /// <summary>
        /// Makes a new slip of the order's stock and partner holding the order's lines; the order
        /// is then linked to the slip and marked as processed.
        /// </summary>
        void LoadOrder(OrderStockInfo order, OrderDetailInfo[] details)
        {
            if (Current_IOTypeInfo == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn loại phiếu");
                this.ComboBox_IOType.Focus();
                return;
            }
            var stock = DatatCaches.Shared_StockInfos.FirstOrDefault(s => s.StockId == order.StockId);
            var supplier = DatatCaches.Shared_SupplierInfos.FirstOrDefault(s => s.SupplierId == order.SupplierId);
            // An order whose stock or partner is not in the cache is skipped without a message.
            if (stock == null || supplier == null) return;
            NewBill();
            var io = Current_IOStock;
            io.EntDate = Current_Date.Date;
            io.Note = order.Note ?? string.Empty;
            if (!InsertBill(io, stock, supplier)) return;
            // A line that fails to insert is left out of the grid, and the remaining lines are
            // still tried.
            foreach (var detail in details)
            {
                var line = IOStockRules.FromOrderDetail(detail, io);
                if (DataContextHelper.InsertGenericEntity<IODetail>(line)) listIODetail.Add(line);
            }
            // The order is linked to the slip by the two numbers, with the time the order was
            // processed.
            DataContextHelper.InsertGenericEntity<Order_IOStock>(new Order_IOStock()
            {
                IOStockNumber = io.IONumber,
                OrderNumber = order.OrderNumber,
                DateOrder = order.EntDate,
                DateProcess = DateTime.Now
            });
            long orderId = order.OrderStockId;
            OrderStock orderStock = DataContextHelper.GetGenericEntity<OrderStock>(o => o.OrderStockId == orderId);
            if (orderStock != null)
            {
                orderStock.StatusOrder = true;
                DataContextHelper.UpdateGenericEntity<OrderStock>(orderStock, true, o => o.OrderStockId == orderId);
            }
            // Totals are computed once, after all order lines are in.
            UpdatePaymentIOStock();
        }
        #endregion

        #region Detail
        void NewIODetail()
        {
            Current_IODetail = new IODetail()
            {
                EntDate = Current_IOStock == null ? DateTime.Now.Date : Current_IOStock.EntDate.Date,
                ItemCode = string.Empty,
                ItemName = string.Empty,
                Unit = string.Empty,
                Note = string.Empty,
                Quantity = 1,
            };
            this.MaterialControl_IODetail.Clear();
            this.TextBox_QuantityInventory.Text = string.Empty;
        }

        void IODetail_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IODetail line = (IODetail)sender;
            // Property names come from expressions, so a renamed Price or Quantity keeps this
            // check in step. Either change recomputes TotalPrice.
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<IODetail, decimal>(o => o.Price) ||
                e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<IODetail, double>(o => o.Quantity))
                line.TotalPrice = IOStockRules.LineTotal(line);
        }

        void MaterialControl_IODetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var material = Current_MaterialInfo;
            var line = Current_IODetail;
            if (material == null || line == null) return;
            line.ItemCode = material.MaterialCode;
            line.ItemName = material.MaterialName;
            line.Unit = material.UnitName;
            line.ItemType = material.MaterialType;
            line.GrpMaterialId = material.GrpMaterialId;
            line.TypeMaterialId = material.TypeGoodsId;
            line.TradeMaterialId = material.TradeGoodsId;
            line.BuyPrice = material.PriceAfterVAT;
            // As on the order screen: goods in at the price before tax, goods out at the
            // wholesale price.
            line.Price = Current_LoaiNX == "N" ? material.PriceBeforeVAT : material.WholePrice;
            // Stock on hand is shown only when a stock and a date are chosen, since Current_Date
            // throws without a date.
            if (Current_StockInfo != null && this.datePicker_Date.SelectedDate.HasValue)
                this.TextBox_QuantityInventory.Text = SharedData.CheckRegular.GetQuantityInStock(material.MaterialCode, Current_Date, Current_StockInfo.StockId).ToString();
        }

        /// <summary>
        /// What the stock holds for the line: read only where goods out are checked against it.
        /// An edited line's saved quantity has already left the stock, so it is counted back in.
        /// </summary>
        double QuantityAvailable(IODetail line, double savedQuantity)
        {
            if (Current_LoaiNX != "X" || !VMConfig.IOStockConfigInstane.CanNotOutputWhenInventoryLowerThenQuantity) return 0;
            return SharedData.CheckRegular.GetQuantityInStock(line.ItemCode, Current_IOStock.EntDate, Current_IOStock.StockId) + savedQuantity;
        }

        bool CheckLine(IODetail line, double savedQuantity)
        {
            string error = IOStockRules.CheckLine(Current_LoaiNX, line, listIODetail, QuantityAvailable(line, savedQuantity),
                VMConfig.IOStockConfigInstane.CanNotOutputWhenInventoryLowerThenQuantity, VMConfig.IOStockConfigInstane.IsInsertSameItemCode);
            if (error == null) return true;
            MessageBoxHelper.ShowMessageBox(error);
            this.TextBox_Quantity.Focus();
            return false;
        }

        void AddIODetail()
        {
            var io = Current_IOStock;
            var line = Current_IODetail;
            var material = Current_MaterialInfo;
            var stock = Current_StockInfo;
            var supplier = Current_SupplierInfo;
            if (stock == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn kho");
                this.ComboBox_Stock.Focus();
                return;
            }
            if (Current_IOTypeInfo == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn loại phiếu");
                this.ComboBox_IOType.Focus();
                return;
            }
            if (supplier == null)
            {
                MessageBoxHelper.ShowMessageBox(Current_LoaiNX == "N" ? "Bạn chưa chọn nhà cung cấp" : "Bạn chưa chọn khách hàng");
                this.SupplierControl_IO.Focus();
                return;
            }
            if (material == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa nhập hàng hóa");
                this.MaterialControl_IODetail.Focus();
                return;
            }
            // Rights are checked only for a saved slip, against the user who made it. A new slip
            // has no owner to check.
            if (io.IOStockId > 0 && !SharedData.CheckRegular.CheckPowerUser(io.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;
            }
            // The slip's stock is set before the check, because the quantity available is read for
            // Current_IOStock.StockId and its date.
            io.StockId = stock.StockId;
            // A new line has nothing saved, so no quantity is counted back. The check runs before
            // InsertBill, so a rejected first line leaves no header in the database.
            if (!CheckLine(line, 0)) return;
            // The first line of a new slip saves the header, so the line can take its IOStockId.
            if (io.IOStockId == 0 && !InsertBill(io, stock, supplier)) return;

            IOStockRules.SetAccounts(Current_LoaiNX, line, material.Account);
            line.IOStockId = io.IOStockId;
            line.StockId = io.StockId;
            line.EntDate = io.EntDate.Date;
            line.IOTypeId = io.IOTypeId;
            line.IOType = io.IOType;
            line.CreateTime = DateTime.Now;
            if (!DataContextHelper.InsertGenericEntity<IODetail>(line))
            {
                MessageBoxHelper.ShowMessageBox_InsertFail(this, string.Format("Chi tiết phiếu {0} kho", sCurrent_LoaiNX));
                return;
            }
            // The grid gets a copy, so the form's line and the grid row stay separate objects.
            listIODetail.Add(CloneHelper<IODetail>.Clone(line));
            // Totals are read back after each saved line.
            UpdatePaymentIOStock();
            NewIODetail();
            ControlQueueHelper.Focus(this.MaterialControl_IODetail);
        }

        void EditIODetail()
        {
            if (!Func2Edit_IODetail()) return;
            var line = Current_IODetail;
            var onList = Current_IODetailOnList;
            if (!SharedData.CheckRegular.CheckPowerUser(Current_IOStock.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;
            }
            // The grid row still holds the quantity as saved, since the form edits a copy. That
            // saved quantity is counted back into the stock for the check.
            if (!CheckLine(line, onList.Quantity)) return;
            line.UpdateLastByUser = SharedData.CurrentUser.LoginId;
            line.UpdateLastTime = DateTime.Now;
            if (!DataContextHelper.UpdateGenericEntity<IODetail>(line, true, d => d.IODetailId == line.IODetailId))
            {
                MessageBoxHelper.ShowMessageBox_UpdateFail(this, string.Format("Chi tiết phiếu {0} kho", sCurrent_LoaiNX));
                return;
            }
            // The grid row takes the new values only after the database update succeeds.
            CloneHelper.CloneHelper.CopyDBMLEntityFields<IODetail>(line, onList);
            UpdatePaymentIOStock();
            NewIODetail();
            ControlQueueHelper.Focus(this.MaterialControl_IODetail);
        }

        void DeleteIODetail()
        {
            var onList = Current_IODetailOnList;
            if (onList == null) return;
            if (!SharedData.CheckRegular.CheckPowerUser(Current_IOStock.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;
            }
            // Removing the only line removes the slip, as on the order screen.
            if (listIODetail.Count == 1)
            {
                DeleteBill();
                return;
            }
            long id = onList.IODetailId;
            if (!DataContextHelper.DeleteGenericEntity<IODetail>(d => d.IODetailId == id))
            {
                MessageBoxHelper.ShowMessageBox_DeleteFail(this, string.Format("Chi tiết phiếu {0} kho", sCurrent_LoaiNX));
                return;
            }
            listIODetail.Remove(onList);
            UpdatePaymentIOStock();
            NewIODetail();
        }

        void ListView_IODetail_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            if (Current_IODetailOnList == null)
            {
                NewIODetail();
                return;
            }
            // The row is copied into the form's own line, so typing changes the grid only when
            // the edit is saved.
            var line = new IODetail();
            CloneHelper.CloneHelper.CopyDBMLEntityFields<IODetail>(Current_IODetailOnList, line);
            Current_IODetail = line;
            // Clearing the picker leaves no material, and the selection handler returns early when
            // there is none. The copied line keeps its saved item and price.
            this.MaterialControl_IODetail.Clear();
        }

        void ListView_IODetail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete) DeleteIODetail();
        }

        void MaterialControl_IODetail_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter acts only for a material with a positive MaterialId.
            if (e.Key == Key.Return && Current_MaterialInfo != null && Current_MaterialInfo.MaterialId > 0)
            {
                // In scan mode Enter adds the line at once with quantity 1; otherwise the price
                // comes next.
                if (Config.Instance.IsUseScanCode) AddIODetail();
                else this.TextBox_Price.Focus();
            }
        }

        void TextBox_Quantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            // The same conditions as the Edit and Add buttons decide which one Enter runs.
            if (Func2Edit_IODetail()) EditIODetail();
            else if (Current_IODetail != null && Current_IODetail.IODetailId == 0 && Current_MaterialInfo != null) AddIODetail();
        }
        #endregion
    }
}
