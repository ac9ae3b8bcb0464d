/*
 * Drives a WPF form for entering an order bill: an OrderStock header plus a grid of OrderDetail
 * rows, with row add, edit and delete and bill find, update, delete, print and close. The
 * constructor picks the IOTypeInfo from its argument, and the Loaded handler then labels the form,
 * fills the lookups, starts a blank bill and wires commands, validation and keyboard events. The
 * header is inserted into the database only when its first row is added, and each written row
 * change is followed by UpdatePaymentOrderStock, which recomputes the header through a stored
 * procedure and reloads it. The form's detail object is kept apart from the grid rows: selecting a
 * row copies its fields in, and an edit copies them back. The chosen stock is saved to an XML file
 * per IO type and control name when the control unloads, and SetupConfig reads it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using CloneHelper;
using ExpressionHelper;
using MultiLangHelper;
using Viewer;
using VMUserControls;
using Utilities.CommandBinding;
using WelviNix;
using SuperMartShared.CreateNewNumber;
using SuperMartShared.DatatCache;
using DBMLHelper;
using System.Diagnostics;
using DBMLHelper.Linq2SQL;
using SuperMartShared.SharedData;
using SuperMartShared.Constants;
using Controls.ControlsHelper;
using SuperMartShared.Utilities;
using WelviNix.Data;
using XMLDataSerializer;
using FileFolder;
using System.Collections.ObjectModel;
using Utilities.Validation;
using SuperMartConfig;
using Xceed.Wpf.DataGrid;

namespace SuperMartManager
{
    /// <summary>
    /// Interaction logic for OrderBill
    /// </summary>
    public partial class OrderBill : VMUserControl, IView
    {
        
        /// <summary>
        /// Backing field for ConfigStockInput. The getter below creates an empty StockInputConfig
        /// on first read, so callers get an object even when the XML load in SetupConfig yields
        /// null.
        /// </summary>
        StockInputConfig _ConfigStockInput = null;
        private StockInputConfig ConfigStockInput
        {
            get
            {
                // Created on demand, so a null assigned through the setter is replaced by a fresh
                // empty config at the next read.
                if (_ConfigStockInput == null) _ConfigStockInput = new StockInputConfig();
                return _ConfigStockInput;
            }
            set
            {
                _ConfigStockInput = value;
            }
        }
        /// <summary>
        /// Writes the config back to disk as XML. Within this control it is called only from
        /// OrderBill_Unloaded, with the path built in SetupConfig.
        /// </summary>
        System.Action<string, StockInputConfig> ActionSaveConfig = (path, stockconfig) =>
        {
            XMLData<StockInputConfig>.SaveEntity(path, stockconfig);
        };
        string sPath4Config = null;
        private void SetupConfig()
        {
            // The file name joins the IO type name and this control's Name, so each kind of bill
            // and each named instance keeps its own stock choice. For IOTypeName "X" and Name
            // "ob", the file is OrderBill_X_ob in the application directory. Current_LoaiNX must
            // already be set, and the constructor sets it just before calling this.
            sPath4Config = System.IO.Path.Combine(FileFolder.AppInfo.AppDirectory, string.Format("OrderBill_{0}_{1}", Current_LoaiNX.IOTypeName, this.Name));
            ConfigStockInput = XMLData<StockInputConfig>.GetEntity(sPath4Config);
            // Removing the handler before adding it keeps a single Unloaded subscription even if
            // SetupConfig runs more than once.
            this.Unloaded -= OrderBill_Unloaded;
            this.Unloaded += OrderBill_Unloaded;
        }
        void OrderBill_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stores the stock combo's current value, so the next OrderBill of this type starts
            // with the same stock. A cleared combo saves null.
            ConfigStockInput.ConfigStockId = (long?)ComboBox_Stock.SelectedValue;
            ActionSaveConfig(sPath4Config, ConfigStockInput);
        }

        #region public field

        /// <summary>
        /// Guards OrderBill_Loaded so its setup runs once, even though WPF raises Loaded again each
        /// time the control is put back into a visual tree.
        /// </summary>
        bool isload = false;

        /// <summary>
        /// The IO type this form works on, looked up by the constructor. Labels, supplier types,
        /// prices, account codes and the bill-type check all branch on it.
        /// </summary>
        public IOTypeInfo Current_LoaiNX;

        /// <summary>
        /// Word placed into group headers and messages: one word for IsXuatORBan types, another for
        /// IsNhap types, and empty otherwise. The IsXuatORBan test runs first, so a type matching
        /// both gets the first word.
        /// </summary>
        private string sCurrent_LoaiNX
        {
            get
            {
                if (ConfigIOType.IsXuatORBan(Current_LoaiNX))
                {
                    return "xuất";
                }
                else if (ConfigIOType.IsNhap(Current_LoaiNX))
                {
                    return "nhập";
                }
                else return string.Empty;
            }
        }

        #endregion

        #region private field

        List<SupplierInfo> CurrentSuppliers = new List<SupplierInfo>();

        #region GETer, SETter
        public DateTime Current_Date
        {
            get
            {
                // Reads SelectedDate.Value, so it throws when the picker is empty. Callers must
                // make sure a date is chosen first.
                return datePicker_Date.SelectedDate.Value;
            }
        }

        /// <summary>
        /// The bill header bound to Grid_OrderStock. It is null until NewBill or DisplayOrderStock
        /// assigns one.
        /// </summary>
        OrderStock Current_OrderStock
        {
            get
            {
                if (this.Grid_OrderStock.DataContext == null) return null;
                else return (OrderStock)this.Grid_OrderStock.DataContext;
            }
            set
            {

                this.Grid_OrderStock.DataContext = null;//bắt buộc phải có, Nên nhớ control muốn Update trực tiếp thì phải gán datacontext = null trước
                this.Grid_OrderStock.DataContext = value;
            }
        }



        SupplierInfo Current_SupplierInfo
        {
            get
            {
                return this.SupplierControl_IO.Current_SupplierInfo;
            }
        }

        public StockInfo Current_StockInfo
        {
            get
            {
                // Null until a stock is chosen. Action_AddNewMaterial refuses to add rows while it
                // is null.
                return (StockInfo)this.ComboBox_Stock.SelectedItem;
            }
        }

        MaterialInfo Current_MaterialInfo
        {
            get
            {
                return this.MaterialControl_OrderDetail.Current_MaterialInfo;
            }
        }

        #endregion

        /// <summary>
        /// Danh sách OrderDetail gắn vào gridview
        /// </summary>
        ObservableCollection<OrderDetail> _listOrderDetail;
        /// <summary>
        /// The rows shown in ListView_OrderDetail. On first read the getter creates an empty
        /// collection and binds the grid straight to it. The setter instead wraps each new
        /// collection in a DataGridCollectionViewSource. NewBill and DisplayOrderStock replace the
        /// collection through the setter, so later Add and Remove calls appear through that view
        /// source.
        /// </summary>
        ObservableCollection<OrderDetail> listOrderDetail
        {
            get
            {
                if (_listOrderDetail == null)
                {
                    _listOrderDetail = new ObservableCollection<OrderDetail>();
                    this.ListView_OrderDetail.SetBinding(ListView.ItemsSourceProperty, new Binding() { Source = _listOrderDetail });
                }
                return _listOrderDetail;
            }
            set
            {
                _listOrderDetail = value;

                // A new view source is built on every assignment, so the grid never keeps a view
                // over a previous bill's rows.
                DataGridCollectionViewSource dataSource = new DataGridCollectionViewSource();
                dataSource.Source = _listOrderDetail;
                this.ListView_OrderDetail.SetBinding(ListView.ItemsSourceProperty, new Binding() { Source = dataSource });
            }
        }

        /// <summary>
        /// OrderDetail trên form info
        /// </summary>
        OrderDetail Current_OrderDetail
        {
            get
            {
                OrderDetail n = (OrderDetail)Grid_OrderDetail.DataContext;

                if (n == null)
                {
                    this.Grid_OrderDetail.DataContext = null;
                    this.Grid_OrderDetail.DataContext = n;
                }

                return n;
            }
            set
            {
                //gán datacontext = null trước để nó update binding
                this.Grid_OrderDetail.DataContext = null;
                this.Grid_OrderDetail.DataContext = value;
                // Removing the handler before adding it keeps one handler on an object that is
                // assigned more than once. The handler is what recomputes TotalPrice while the
                // user types.
                value.PropertyChanged -= OrderDetail_PropertyChanged;
                value.PropertyChanged += OrderDetail_PropertyChanged;
            }
        }

        /// <summary>
        /// Keeps TotalPrice equal to Price times QuantityPlan on the form's detail. For example, a
        /// Price of 12.50 with QuantityPlan 3 gives 37.50, and QuantityPlan 2.5 with Price 4 gives
        /// 10.0 after the double is cast to decimal. A change notice for TotalPrice matches neither
        /// name, so setting it here does not re-enter the calculation.
        /// </summary>
        void OrderDetail_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //tính tổng tiền mỗi khi QuantityPlan hoặc Price thay đổi
            OrderDetail currentorder = ((OrderDetail)sender);
            // The names are taken from lambda expressions, so they follow the property names
            // declared on OrderDetail.
            if (e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<OrderDetail, decimal>(o => o.Price) ||
                e.PropertyName == ExpressionHelper.ExpressionHelper.GetPropertyName<OrderDetail, double>(o => o.QuantityPlan))
            {
                currentorder.TotalPrice = currentorder.Price * (decimal)currentorder.QuantityPlan;
            }
        }

        /// <summary>
        /// OrderDetail đang được chọn trên gridview
        /// </summary>
        OrderDetail Current_OrderDetailOnList
        {
            get
            {
                return (OrderDetail)this.ListView_OrderDetail.SelectedItem;
            }
            set
            {
                this.ListView_OrderDetail.SelectedItem = value;
            }
        }

        SupplierInfo[] _SupplierInfos;
        /// <summary>
        /// Filled once from DatatCaches.Shared_SupplierInfos on first read and then kept, so this
        /// control keeps seeing that first array for its whole life.
        /// </summary>
        SupplierInfo[] SupplierInfos
        {
            get
            {
                if (_SupplierInfos == null)
                {
                    _SupplierInfos = DatatCaches.Shared_SupplierInfos;
                }
                return _SupplierInfos;
            }
        }

        /// <summary>
        /// Edit is allowed only when the form shows the row selected in the grid (same
        /// OrderDetailId), that row is saved (id above zero), the validator passes and a material
        /// is set.
        /// </summary>
        Func<bool> Func2Edit_OrderDetail
        {
            get
            {
                return () => validator.IsValid &&
                             Current_MaterialInfo != null &&
                             Current_OrderDetail != null &&
                             Current_OrderDetailOnList != null &&
                             Current_OrderDetail.OrderDetailId == Current_OrderDetailOnList.OrderDetailId &&
                             Current_OrderDetail.OrderDetailId > 0;
            }
        }

        /// <summary>
        /// Uses the same row-match test as Func2Edit_OrderDetail but skips the validator and
        /// material checks, so a row can be deleted even while the stock combo is empty.
        /// </summary>
        Func<bool> Func2Delete_OrderDetail
        {
            get
            {
                return () => Current_OrderDetail != null &&
                             Current_OrderDetailOnList != null &&
                             Current_OrderDetail.OrderDetailId == Current_OrderDetailOnList.OrderDetailId &&
                             Current_OrderDetail.OrderDetailId > 0;
            }
        }

        /// <summary>
        /// Add is allowed only for an unsaved detail with OrderDetailId 0, such as the one
        /// NewOrderDetail creates or the one set when the grid selection is cleared.
        /// </summary>
        Func<bool> Func2AddNew_OrderDetail
        {
            get
            {
                return () => validator.IsValid &&
                             Current_MaterialInfo != null &&
                             Current_OrderDetail != null &&
                             Current_OrderDetail.OrderDetailId == 0;
            }
        }

        /// <summary>
        /// Validator this control
        /// </summary>
        Validator validator = new Validator();

        #endregion

        #region Contructors
        public OrderBill(string t)
        {
            InitializeComponent();            
            // The argument "N" selects the IOTypeNhapMua type, and any other value selects
            // IOTypeXuatBan. SetupConfig runs after this because it builds its path from
            // Current_LoaiNX.
            Current_LoaiNX = DataContextHelper.GetGenericEntity<IOTypeInfo>((io => t == "N"
                                                                      ? io.IOTypeCode == ConfigIOType.IOTypeNhapMua.IOTypeCode
                                                                      : io.IOTypeCode == ConfigIOType.IOTypeXuatBan.IOTypeCode));

            SetupConfig();
            // Loaded does the rest of the setup. Removing the handler before adding it avoids a
            // second subscription.
            this.Loaded -= OrderBill_Loaded;
            this.Loaded += OrderBill_Loaded;
        }
        #endregion

        #region SetDataIntoForm
        /// <summary>
        /// Set by NewBill to the picker's date each time a bill is started.
        /// </summary>
        DateTime EntDateLastUse = DateTime.Now.Date;
        /// <summary>
        /// Label for the party type. It is set in OrderBill_Loaded and shown in the
        /// missing-supplier message.
        /// </summary>
        string sSupplierTypeName = string.Empty;
        /// <summary>
        /// Runs once per control. It labels the form for the IO type, fills the lookups and starts
        /// a blank bill, and only then wires commands, the validator and events. This order means
        /// the bill and detail objects already exist before any command or event handler reads
        /// them.
        /// </summary>
        void OrderBill_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;            
            
            #region Set các text thay đổi đơn giản
            //thong tin phieu
            if (ConfigIOType.IsNhap(Current_LoaiNX))
            {
                this.GroupBox_Bill.Header = string.Format("Thông tin phiếu yêu cầu {0}", this.sCurrent_LoaiNX);
                this.GroupBox_BillDetail.Header = string.Format("Chi tiết phiếu yêu cầu {0}", this.sCurrent_LoaiNX);
                SupplierControl_IO.SupplierCodeTitle = "Mã NCC";
                SupplierControl_IO.SupplierNameTitle = "Tên NCC";
                this.sSupplierTypeName = "Nhà cung cấp";
            }
            else
            {
                this.GroupBox_Bill.Header = string.Format("Thông tin phiếu yêu cầu {0}", this.sCurrent_LoaiNX);
                this.GroupBox_BillDetail.Header = string.Format("Chi tiết phiếu yêu cầu {0}", this.sCurrent_LoaiNX);
                SupplierControl_IO.SupplierCodeTitle = "Mã khách hàng";
                SupplierControl_IO.SupplierNameTitle = "Tên khách hàng";
                this.sSupplierTypeName = "Khách hàng";
            }
            #endregion//Set các text thay đổi đơn giản

            LoadData();

            //Tạo phieux mới
            NewBill();

            SetupCommandBinding();

            SetupValidator();

            SetupEvent();

            // Reapplies the saved stock to the new header. If no stock is selected and the list
            // has exactly one, that stock is selected.
            if (ConfigStockInput.ConfigStockId.HasValue) Current_OrderStock.StockId = ConfigStockInput.ConfigStockId.Value;            
            if (ComboBox_Stock.SelectedItem == null && ComboBox_Stock.Items.Count == 1) ComboBox_Stock.SelectedIndex = 0;

            this.Setup_Export_TextFile();
        }

        /// <summary>
        /// Adds a button to StackPanel_Buttons only when
        /// Order2SupplierConfigInstane.ExportToTextFile_HasButton is set. The button writes one
        /// line per grid row from the ExportToTextFile_StringFormat template, replacing {ItemCode}
        /// and {QuantityPlan}. For example, template "{ItemCode};{QuantityPlan}", item code "A-01",
        /// special chars "-" and QuantityPlan 3 give the line "A01;3".
        /// </summary>
        void Setup_Export_TextFile()
        {
            if (VMConfig.Order2SupplierConfigInstane.ExportToTextFile_HasButton)
            {
                var buttoncontent = new StackPanel() { Orientation = Orientation.Horizontal, };

                var imgicon = new Image() { Source = FileTypeAndIcon.FileIconLoader.GetExtensionImageSource(".txt", false), Height = 20, };
                buttoncontent.Children.Add(imgicon);
                buttoncontent.Children.Add(new TextBlock() { Text = "Xuất Text", });

                var button = new Button()
                {
                    Content = buttoncontent,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center, VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
                    Margin = new System.Windows.Thickness(2),
                };
                StackPanel_Buttons.Children.Add(button);
                CommandBindingHelper.AssignCondition(this, button, new System.Windows.Input.ExecutedRoutedEventHandler((s, e) =>
                {
                    // Works on a snapshot array of the rows, so changes to the collection do not
                    // affect the loop.
                    var listOrderDetailsArray = this.listOrderDetail.ToArray();

                    if (listOrderDetailsArray == null)
                    {
                        MessageBoxHelper.ShowMessageBoxInfo("Chưa có dữ liệu để xuất", "ZenriLio thông báo");
                        return;
                    }
                    string filename = ChooseFileDialog.ChooseFile4SaveWithTitle("Text files (*.txt)|*.txt", "Chọn file để lưu");
                    List<string> linestoadd = new List<string>();
                    foreach (var item in listOrderDetailsArray)
                    {
                        // Each row starts from a fresh copy of the template, so replacements never
                        // carry over between lines.
                        var lineString = VMConfig.Order2SupplierConfigInstane.ExportToTextFile_StringFormat;

                        var fieldstr = item.ItemCode;
                        if (VMConfig.Order2SupplierConfigInstane.ExportToTextFile_RemoveSpecialChar_WhenGetField)
                        {
                            var source4Remove = VMConfig.Order2SupplierConfigInstane.ExportToTextFile_SpecialChars_WhenGetField;
                            if (!string.IsNullOrEmpty(source4Remove))
                            {
                                // Removes every occurrence of each listed character from the item
                                // code, one character at a time.
                                foreach (var c in source4Remove)
                                {
                                    fieldstr = fieldstr.Replace(c.ToString(), "");
                                }
                            }
                        }
                        lineString = lineString.Replace("{ItemCode}",
                            fieldstr);
                        // QuantityPlan is a double written with its default ToString, so a value
                        // such as 2.5 is formatted with the current culture's decimal separator.
                        lineString = lineString.Replace("{QuantityPlan}", item.QuantityPlan.ToString());
                        
                        linestoadd.Add(lineString);
                    }
                    // All built lines are written to the chosen file in one call.
                    FileTextHelper.WriteFile_String_AllLine(filename, linestoadd.ToArray());
                }), new System.Windows.Input.CanExecuteRoutedEventHandler((s, e) =>
                {
                    // The can-execute test is true only while the grid has at least one row.
                    CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.listOrderDetail != null && this.listOrderDetail.Count > 0);
                }));
            }
        }

        /// <summary>
        /// Binds the add, delete and edit buttons to their handlers. It then gives OrderBillCommand
        /// the bill-level actions as execute and can-execute pairs, in the order InitCommand takes
        /// them: find, new, a null action whose first flag is false, update, delete, print and
        /// close. Update and delete need a saved header (OrderStockId not 0), and print needs a
        /// header with rows.
        /// </summary>
        void SetupCommandBinding()
        {
            CommandBindingHelper.AssignCondition(this, Buton_Add,
                   ExecutedCommand_AddMaterial, CanExecuteCommand_AddMaterial);
            CommandBindingHelper.AssignCondition(this, Buton_Del,
                ExecutedCommand_DeleteMaterial, CanExecuteCommand_DeleteMaterial);
            CommandBindingHelper.AssignCondition(this, Buton_Edit,
                ExecutedCommand_Edit, CanExecuteCommand_Edit);


            OrderBillCommand.InitCommand(() =>
                   {
                       //Tìm hóa đơn: Bill_Query_Command
                       FindOrder f = new FindOrder(this);
                       ViewManager.ShowPopup(f);
                   },
                   (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true),
                   () => NewBill(),
                   (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true),
                   null,
                   (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true),
                   () => UpdateBill(),
                   (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.Current_OrderStock != null && this.Current_OrderStock.OrderStockId != 0),
                   () => DeleteBill(),
                   (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.Current_OrderStock != null && this.Current_OrderStock.OrderStockId != 0),
                   () =>
                   {
                       // The print view gets the current header, party and type. NewBill runs
                       // after ShowPopup returns, so the form starts a blank bill.
                       BillOrderStock b = new BillOrderStock(this.Current_OrderStock, this.Current_SupplierInfo, this.Current_LoaiNX.Type);
                       ViewManager.ShowPopup(b, System.Windows.WindowState.Maximized);
                       this.NewBill();
                   },
                   (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.Current_OrderStock != null && this.listOrderDetail != null && this.listOrderDetail.Count > 0),
                   () => ViewerHelper.CloseFunction(this),
                   (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true));
        }

        void ExecutedCommand_AddMaterial(object sender,
                ExecutedRoutedEventArgs e)
        {
            Action_AddNewMaterial();
        }

        /// <summary>
        /// Uses the same test as Func2AddNew_OrderDetail, so the Add button and the Enter key in
        /// TextBox_Quantity agree on when a row can be added.
        /// </summary>
        void CanExecuteCommand_AddMaterial(object sender,
                                CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                Func2AddNew_OrderDetail());
        }

        void ExecutedCommand_DeleteMaterial(object sender,
            ExecutedRoutedEventArgs e)
        {
            Action_DeleteMaterial();
        }

        void CanExecuteCommand_DeleteMaterial(object sender,
                                CanExecuteRoutedEventArgs e)
        {
            // Uses Func2Delete_OrderDetail, so the button is only active for a saved row that
            // matches the grid selection.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                Func2Delete_OrderDetail());
        }

        void ExecutedCommand_Edit(object sender, ExecutedRoutedEventArgs e)
        {
            UpdateMaterial();
        }

        void CanExecuteCommand_Edit(object sender, CanExecuteRoutedEventArgs e)
        {
            // Uses Func2Edit_OrderDetail, the same test TextBox_Quantity_KeyUp checks before it
            // falls back to adding.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                Func2Edit_OrderDetail());
        }

        /// <summary>
        /// Nạp dữ liệu vào các Control
        /// </summary>
        void LoadData()
        {                        
            // The stock list comes from the shared cache. The combo's selected item is what
            // Current_StockInfo returns.
            ComboBox_Stock.ItemsSource = SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos;
            // Supplier types are set only for IsNhap or IsXuat types. For a null or any other
            // type, the supplier control is left as it is.
            if (Current_LoaiNX != null)
            {
                if (ConfigIOType.IsNhap(this.Current_LoaiNX))
                {
                    SupplierControl_IO.SetSupplierTypes(Supplier_Type.Supplier.TypeId);
                }
                else if (ConfigIOType.IsXuat(this.Current_LoaiNX))
                {
                    SupplierControl_IO.SetSupplierTypes(Supplier_Type.Customer.TypeId);
                }
            }
        }

        void SetupValidator()
        {
            // Only the stock combo is required, so validator.IsValid, which gates add and edit,
            // depends only on whether a stock is chosen.
            validator.AddRequiredValidator(this.ComboBox_Stock);            
        }

        /// <summary>
        /// Puts a blank, unsaved detail on the form with OrderDetailId left at its default.
        /// QuantityPlan starts at 1, which already passes the quantity check in
        /// Action_AddNewMaterial. It reads the picker date directly, so a date must be selected.
        /// </summary>
        void NewOrderDetail()
        {
            Current_OrderDetail = new OrderDetail()
            {
                EntDate = this.datePicker_Date.SelectedDate.Value.Date,
                ItemCode = string.Empty,
                ItemName = string.Empty,
                GrpMaterialId = 0,
                StockId = (ConfigStockInput.ConfigStockId.HasValue ? ConfigStockInput.ConfigStockId.Value : 0),
                BuyPrice = 0,
                OrderStockId = 0,
                Price = 0,
                TotalPrice = 0,
                QuantityPlan = 1,
                QuantityReal = 0,
                Unit = string.Empty,
                Credit = string.Empty,
                Debit = string.Empty
            };
        }

        //Load đơn xuất
        public void DisplayOrderStock(OrderStock OrderStock)
        {
            // Null input is ignored. NewBill first resets the form and detail, then the header and
            // a copy of its OrderDetails replace them. The grid holds that copy, so adding rows to
            // it does not change the header's own collection.
            if (OrderStock == null) return;
            NewBill();

            Current_OrderStock = OrderStock;
            listOrderDetail = new ObservableCollection<OrderDetail>(Current_OrderStock.OrderDetails);

            ControlQueueHelper.Focus(this.MaterialControl_OrderDetail);
        }

        #endregion

        #region Action of function
        
        //thêm OrderDetail mới
        void Action_AddNewMaterial()
        {
            // Reads each property once into a local, so the checks and writes below all work on
            // the same objects.
            var _LoaiNX = this.Current_LoaiNX;
            var _current_OrderDetail = this.Current_OrderDetail;
            var _current_OrderStock = this.Current_OrderStock;

            var _current_MaterialInfo = this.Current_MaterialInfo;
            var _current_StockInfo = this.Current_StockInfo;
            var _current_SupplierInfo = this.Current_SupplierInfo;
            if (_current_StockInfo == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn kho");
                ComboBox_Stock.Focus();
                return;
            }
            if (_current_SupplierInfo == null)
            {
                MessageBoxHelper.ShowMessageBox(string.Format("Bạn chưa chọn {0}", sSupplierTypeName));
                SupplierControl_IO.Focus();
                return;
            }
            // For types other than IsNhap, asks before adding a row whose price is at or below the
            // material's PriceAfterVAT. Answering No returns focus to the price box.
            if (!ConfigIOType.IsNhap(_LoaiNX) && _current_MaterialInfo.PriceAfterVAT >= _current_OrderDetail.Price)
            {
                if (MessageBoxHelper.ShowMessageBox("Tiền mua lớn hơn hoặc bằng tiền bán\nBạn có muốn tiếp tục không?", "Cảnh báo", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    TextBox_Price.Focus();
                    return;
                }
            }
            if (_current_MaterialInfo == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa nhập hàng hóa");
                MaterialControl_OrderDetail.Focus();
                return;
            }
            // QuantityPlan must be above zero. NewOrderDetail starts it at 1.
            if (_current_OrderDetail.QuantityPlan <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập số lượng");
                TextBox_Quantity.Focus();
                return;
            }
                        
            // An empty grid means the header is not yet stored. It gets a fresh order number for
            // its type, stock and date, then it is inserted, and the detail later reads its
            // OrderStockId. A failed insert returns before any detail is written.
            if (listOrderDetail.Count == 0)
            {
                Debug.Assert(_current_OrderStock.OrderStockId == 0);
                //Nên khởi tạo lại phiếu mới, để tránh trường hợp group chức năng, người dùng nhấn thêm hàng luôn
                _current_OrderStock.OrderNumber = CreateNewNumberHelper.Intance.OrderStockNum(_LoaiNX.Type, _current_StockInfo, _current_OrderStock.EntDate);
                _current_OrderStock.TypeId = _LoaiNX.IOTypeId;
                _current_OrderStock.Type = _LoaiNX.Type;
                _current_OrderStock.StockId = _current_StockInfo.StockId;
                if (!DataContextHelper.InsertGenericEntity<OrderStock>(_current_OrderStock))
                {
                    MessageBoxHelper.ShowMessageBox_InsertFail(this, string.Format("Phiếu yêu cầu {0} kho", sCurrent_LoaiNX));
                    return;
                }
                else
                {
                    MessageBoxHelper.ShowMessageBox_InsertSucc(this, string.Format("Phiếu yêu cầu {0} kho", sCurrent_LoaiNX));
                }
            }
            else
            {
                // Adding to a bill that already has rows needs CheckPowerUser to pass for the
                // bill's UserId and the bill's StatusOrder not to be true.
                if (!SharedData.CheckRegular.CheckPowerUser(_current_OrderStock.UserId))
                {
                    MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                    return;
                }
                if (_current_OrderStock.StatusOrder == true)
                {
                    MessageBoxHelper.ShowMessageBox("Phiếu đặt này đã được xử lý \n Bạn không sửa đổi được phiếu");
                    return;
                }
            }
            #region Gán giá trị trường cho cột OrderDetail
            // IsXuat rows get fixed Debit and Credit codes. All other rows take Credit from the
            // material's Account, with a fixed Debit code.
            if (ConfigIOType.IsXuat(_LoaiNX))
            {
                _current_OrderDetail.Debit = "1311"; _current_OrderDetail.Credit = "5111";
            }
            else
            {
                _current_OrderDetail.Credit = _current_MaterialInfo.Account; _current_OrderDetail.Debit = "3311";
            }            
            // Stock, bill id and the material's group, type and trade ids are copied from the
            // header and material, so the row matches its bill whatever the form showed.
            _current_OrderDetail.StockId = _current_OrderStock.StockId;
            _current_OrderDetail.OrderStockId = _current_OrderStock.OrderStockId;
            _current_OrderDetail.GrpMaterialId = _current_MaterialInfo.GrpMaterialId;
            _current_OrderDetail.TypeMaterialId = _current_MaterialInfo.TypeGoodsId;
            _current_OrderDetail.TradeMaterialId = _current_MaterialInfo.TradeGoodsId;
            _current_OrderDetail.EntDate = _current_OrderStock.EntDate.Date;
            // CreateTime is the moment of the add, while EntDate is the header's date.
            _current_OrderDetail.CreateTime = DateTime.Now;
            #endregion

            //Insert OrderDetail
            if (!DataContextHelper.InsertGenericEntity<OrderDetail>(_current_OrderDetail))
            {
                MessageBoxHelper.ShowMessageBox_InsertFail(this, string.Format("Chi tiết Phiếu yêu cầu {0} kho", sCurrent_LoaiNX));
                return;
            }
            else
            {
                MessageBoxHelper.ShowMessageBox_InsertSucc(this, string.Format("Chi tiết Phiếu yêu cầu {0} kho", sCurrent_LoaiNX));
                // The grid gets a clone, not the object bound to the form, so the listed row and
                // the form's detail stay separate objects, as they do after a selection change.
                listOrderDetail.Add(CloneHelper<OrderDetail>.Clone(_current_OrderDetail));

                // Passes a predicate on the new row's OrderDetailId to bring that row into view in
                // the grid.
                Controls.ListViewHelper.ListViewHelper.EnsureDisplayItem<OrderDetail>(this.ListView_OrderDetail, l => l.OrderDetailId == _current_OrderDetail.OrderDetailId);
                // Header totals are recomputed only after the row is stored, then the form gets a
                // blank detail for the next item.
                UpdatePaymentOrderStock();
                NewOrderDetail();
            }

            ControlQueueHelper.Focus(MaterialControl_OrderDetail);
        }

        /// <summary>
        /// Recomputes the header in the database by running sp_ComputerOrderStock for the current
        /// OrderStockId. It then reloads the header and assigns it through Current_OrderStock,
        /// whose setter clears the DataContext first so the form shows the new values. The
        /// procedure's data context is disposed before the reload.
        /// </summary>
        void UpdatePaymentOrderStock()
        {
            using (SuperMartProcDataContext _proc = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
            {
                _proc.sp_ComputerOrderStock(this.Current_OrderStock.OrderStockId);
            }
            Current_OrderStock = DataContextHelper.GetGenericEntity<OrderStock>(oo => oo.OrderStockId == Current_OrderStock.OrderStockId);
        }

        /// <summary>
        /// Saves header edits onto a freshly loaded copy: the picker's date, the form header's
        /// TotalMoney, and who last changed it and when. The note is copied only when TextBox_Note
        /// is not empty, so an empty box leaves the stored note unchanged. Unsaved headers (id 0)
        /// return without writing.
        /// </summary>
        void UpdateBill()
        {
            if (!SharedData.CheckRegular.CheckPowerUser(Current_OrderStock.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;
            }
            if (this.Current_OrderStock == null || this.Current_OrderStock.OrderStockId == 0) return;
            OrderStock u = DataContextHelper.GetGenericEntity<OrderStock>(s => s.OrderStockId == this.Current_OrderStock.OrderStockId);
            u.EntDate = datePicker_Date.SelectedDate.Value;
            u.TotalMoney = Current_OrderStock.TotalMoney;
            u.UpdateLastByUser = SharedData.CurrentUser.LoginId; //người sửa đổi;
            u.UpdateLastTime = DateTime.Now;
            if (this.TextBox_Note.Text != string.Empty) u.Note = TextBox_Note.Text;
            if (!DataContextHelper.UpdateGenericEntity<OrderStock>(u))
                MessageBoxHelper.ShowMessageBox_UpdateFail(this, string.Format("Phiếu yêu cầu {0} kho", sCurrent_LoaiNX));
            else MessageBoxHelper.ShowMessageBox("Cập nhật thành công");
        }        
        
        /// <summary>
        /// Deletes the row shown on the form, after the owner and StatusOrder checks. When it is
        /// the grid's only row, the whole bill goes through DeleteBill instead.
        /// </summary>
        void Action_DeleteMaterial()
        {
            if (this.Current_OrderDetail == null) return;
            if (!SharedData.CheckRegular.CheckPowerUser(Current_OrderStock.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;                
            }
            if (Current_OrderStock.StatusOrder == true)
            {
                MessageBoxHelper.ShowMessageBox("Phiếu đặt này đã được xử lý \n Bạn không sửa đổi được phiếu");
                return;
            }
            if (listOrderDetail.Count == 1)//Nếu số Material trong bill này bằng 1, tiến hành detele bill
            {
                this.DeleteBill();
            }
            else
            {
                Current_OrderDetail.DeleteByUser = SharedData.CurrentUser.LoginId;
                // The update records DeleteByUser before the delete itself. If that update fails,
                // nothing is deleted and focus still moves on.
                if (DataContextHelper.UpdateGenericEntity<OrderDetail>(Current_OrderDetail, true, od => od.OrderDetailId == Current_OrderDetail.OrderDetailId))
                {                    
                    if (!DataContextHelper.DeleteGenericEntity<OrderDetail>(i => i.OrderDetailId == Current_OrderDetail.OrderDetailId))
                    {
                        MessageBoxHelper.ShowMessageBox_DeleteFail(this, string.Format("Chi tiết phiếu yêu cầu {0}", sCurrent_LoaiNX)); return;
                    }
                    else
                    {
                        MessageBoxHelper.ShowMessageBox_DeleteSucc(this, string.Format("Chi tiết phiếu yêu cầu {0}", sCurrent_LoaiNX));
                        // Header totals are recomputed before the grid row is removed.
                        UpdatePaymentOrderStock();
                        // Removes the selected grid row, which is the object the form's detail was
                        // copied from, not the form's detail itself.
                        listOrderDetail.Remove(Current_OrderDetailOnList);
                        NewOrderDetail();
                    }
                }
                ControlQueueHelper.Focus(MaterialControl_OrderDetail);
            }
        }
        /// <summary>
        /// Needs CheckPowerUser for the bill's owner and a confirmation. It then stores
        /// DeleteByUser, deletes every OrderDetail with this OrderStockId, deletes the header, and
        /// starts a blank bill. If the DeleteByUser update fails, nothing is deleted and the form
        /// keeps the current bill.
        /// </summary>
        void DeleteBill()
        {
            if (Current_OrderStock == null) return;
            if (!SharedData.CheckRegular.CheckPowerUser(Current_OrderStock.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;                
            }

            if (!MessageBoxHelper.QuesionWhenDelete("Hóa đơn số ", Current_OrderStock.OrderNumber)) return;
            Current_OrderStock.DeleteByUser = SharedData.CurrentUser.LoginId;
            if (DataContextHelper.UpdateGenericEntity<OrderStock>(Current_OrderStock, true, o => o.OrderStockId == Current_OrderStock.OrderStockId))
            {
                DataContextHelper.DeleteGenericEntities<OrderDetail>(i => i.OrderStockId == Current_OrderStock.OrderStockId);
                DataContextHelper.DeleteGenericEntity<OrderStock>(i => i.OrderStockId == Current_OrderStock.OrderStockId);                
                NewBill();
            }
        }
        //tạo phiếu mới
        void NewBill()
        {
            // Without a date nothing is reset, and the current bill stays on the form.
            if (!this.datePicker_Date.SelectedDate.HasValue)
            {
                MessageBox.Show(LangHelper.GetString("Bạn phải nhập ngày"));
                this.datePicker_Date.Focus();
                return;
            }
            Debug.Assert(this.datePicker_Date.SelectedDate.HasValue);
            // Each new bill records the picker's date here.
            EntDateLastUse = datePicker_Date.SelectedDate.Value.Date;

            // The blank header takes today's date, not the picker's, and its StockId comes from
            // the saved config. StatusOrder false lets the add, edit and delete checks accept
            // changes to it.
            Current_OrderStock =
                new OrderStock()
                {
                    EntDate = DateTime.Now.Date,
                    TypeId = Current_LoaiNX.IOTypeId,
                    Type = Current_LoaiNX.Type,
                    StockId = (ConfigStockInput.ConfigStockId.HasValue ? ConfigStockInput.ConfigStockId.Value : 0),
                    UserId = SharedData.CurrentUser.LoginId,
                    OrderNumber = string.Empty,
                    SupplierId = 0,
                    Note = string.Empty,
                    TotalMoney = 0,
                    StatusOrder = false,
                };

            NewOrderDetail();
            // Assigning a new collection through the setter rebinds the grid to an empty list,
            // which makes the next added row insert the header.
            listOrderDetail = new ObservableCollection<OrderDetail>();
            datePicker_Date.Focus();
        }

        /// <summary>
        /// Writes the form's detail to the database with who changed it and when, then recomputes
        /// the header. It then copies the fields into the selected grid row so the list shows the
        /// edit, and starts a blank detail. It relies on the form's detail matching the selected
        /// row, which Func2Edit_OrderDetail checks before the button or the Enter key calls this.
        /// </summary>
        void UpdateMaterial()
        {
            if (Current_OrderDetail == null) return;
            if (!SharedData.CheckRegular.CheckPowerUser(Current_OrderStock.UserId))
            {
                MessageBoxHelper.ShowMessageBox("Bạn không có quyền điều chỉnh phiếu này!");
                return;                
            }
            if (Current_OrderStock.StatusOrder == true)
            {
                MessageBoxHelper.ShowMessageBox("Phiếu đặt này đã được xử lý \n Bạn không sửa đổi được phiếu");
                return;
            }
            Current_OrderDetail.UpdateLastByUser = SharedData.CurrentUser.LoginId;
            Current_OrderDetail.UpdateLastTime = DateTime.Now;
            DataContextHelper.UpdateGenericEntity<OrderDetail>(Current_OrderDetail, true, io => io.OrderDetailId == Current_OrderDetail.OrderDetailId);
            UpdatePaymentOrderStock();
            Debug.Assert(Current_OrderDetail != null && Current_OrderDetailOnList != null && Current_OrderDetail.OrderDetailId == Current_OrderDetailOnList.OrderDetailId);
            CloneHelper.CloneHelper.CopyDBMLEntityFields<OrderDetail>(Current_OrderDetail, Current_OrderDetailOnList);
            NewOrderDetail();
            ControlQueueHelper.Focus(MaterialControl_OrderDetail);
        }

        #endregion

        /// <summary>
        /// Each ControlQueueHelper gets a control, the next control and, for most, a condition:
        /// date then stock (date set), stock then supplier (stock chosen), supplier then note
        /// (supplier chosen), note then material, and price then quantity (price above zero).
        /// Handlers are removed before being added, so a second call still leaves one subscription
        /// each.
        /// </summary>
        void SetupEvent()
        {
            new ControlQueueHelper(() => this.datePicker_Date.SelectedDate.HasValue, this.datePicker_Date, this.ComboBox_Stock);
            new ControlQueueHelper(() => this.Current_SupplierInfo != null, this.SupplierControl_IO, this.TextBox_Note);
            new ControlQueueHelper(this.TextBox_Note, this.MaterialControl_OrderDetail);            
            new ControlQueueHelper(() => Current_OrderDetail.Price > 0, TextBox_Price, TextBox_Quantity);
            new ControlQueueHelper(() => Current_StockInfo != null, ComboBox_Stock, SupplierControl_IO);
            this.datePicker_Date.LostFocus -= datePicker_Date_LostFocus;
            this.datePicker_Date.LostFocus += datePicker_Date_LostFocus;
            this.ComboBox_Stock.LostFocus -= ComboBox_Stock_LostFocus;
            this.ComboBox_Stock.LostFocus += ComboBox_Stock_LostFocus;
            this.ListView_OrderDetail.SelectionChanged -= ListView_OrderDetail_SelectionChanged;
            this.ListView_OrderDetail.SelectionChanged += ListView_OrderDetail_SelectionChanged;
            this.ListView_OrderDetail.KeyUp -= ListView_OrderDetail_KeyUp;
            this.ListView_OrderDetail.KeyUp += ListView_OrderDetail_KeyUp;
            this.Buton_AddNew.Click -= Buton_AddNew_Click;
            this.Buton_AddNew.Click += Buton_AddNew_Click;
            this.SupplierControl_IO.LostFocus -= SupplierControl_IO_LostFocus;
            this.SupplierControl_IO.LostFocus += SupplierControl_IO_LostFocus;
            //hai control dưới xử lý tương tự, mọi việc bắt đầu trên keypress nhưng lại bắt keyup
            TextBox_Quantity.KeyUp -= TextBox_Quantity_KeyUp;
            TextBox_Quantity.KeyUp += TextBox_Quantity_KeyUp;
            this.MaterialControl_OrderDetail.KeyUp -= MaterialControl_OrderDetail_KeyUp;
            this.MaterialControl_OrderDetail.KeyUp += MaterialControl_OrderDetail_KeyUp;
        }

        /// <summary>
        /// Enter on a material with MaterialId above zero adds the row at once when
        /// Config.Instance.IsUseScanCode is set. Otherwise focus moves to the price box.
        /// </summary>
        void MaterialControl_OrderDetail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && Current_MaterialInfo != null && Current_MaterialInfo.MaterialId > 0)
            {
                if (Config.Instance.IsUseScanCode) this.Action_AddNewMaterial();
                else this.TextBox_Price.Focus();
            }
        }

        /// <summary>
        /// Copies the selected row's fields into the form's existing detail object instead of
        /// binding the row itself, so typing on the form changes the grid only when UpdateMaterial
        /// copies the fields back. The same object keeps its PropertyChanged handler. With no
        /// selection, the form gets a new empty detail whose OrderDetailId 0 makes it eligible for
        /// add.
        /// </summary>
        void ListView_OrderDetail_SelectionChanged(object sender, Xceed.Wpf.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            if (this.ListView_OrderDetail.SelectedItem == null)
            {
                Current_OrderDetail = new OrderDetail();
            }
            else
                CloneHelper.CloneHelper.CopyDBMLEntityFields<OrderDetail>((OrderDetail)this.ListView_OrderDetail.SelectedItem, Current_OrderDetail);
        }

        /// <summary>
        /// Whenever the stock box loses focus with a date and stock set, the header's OrderNumber
        /// is regenerated from type, stock and date. datePicker_Date_LostFocus does the same, so a
        /// change to either input refreshes the number.
        /// </summary>
        void ComboBox_Stock_LostFocus(object sender, RoutedEventArgs e)
        {
            if (datePicker_Date.SelectedDate.HasValue && Current_StockInfo != null)
                Current_OrderStock.OrderNumber = CreateNewNumberHelper.Intance.OrderStockNum(Current_LoaiNX.Type,
                               Current_StockInfo,
                               datePicker_Date.SelectedDate.Value);
        }

        /// <summary>
        /// Clears the form for a new row without touching the bill or the grid.
        /// </summary>
        void Buton_AddNew_Click(object sender, RoutedEventArgs e)
        {
            NewOrderDetail();
            ControlQueueHelper.Focus(MaterialControl_OrderDetail);
        }

        /// <summary>
        /// Enter in the quantity box saves the row. It edits when the form matches the selected
        /// saved row, and otherwise adds when the detail is unsaved. A stock must be chosen.
        /// </summary>
        void TextBox_Quantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && Current_StockInfo != null)
            {
                if (Func2Edit_OrderDetail()) UpdateMaterial();
                else if (Func2AddNew_OrderDetail()) Action_AddNewMaterial();
            }
        }

        void SupplierControl_IO_LostFocus(object sender, RoutedEventArgs e)
        {
            SupplierInfo _SupplierInfo_Selected = Current_SupplierInfo;

            if (_SupplierInfo_Selected != null && _SupplierInfo_Selected.SupplierId > 0)
            {
            }
        }

        /// <summary>
        /// Same regeneration as ComboBox_Stock_LostFocus, triggered by the date picker instead.
        /// </summary>
        void datePicker_Date_LostFocus(object sender, RoutedEventArgs e)
        {
            if (datePicker_Date.SelectedDate.HasValue && this.Current_StockInfo != null)
                Current_OrderStock.OrderNumber = CreateNewNumberHelper.Intance.OrderStockNum(Current_LoaiNX.Type,
                               Current_StockInfo,
                               datePicker_Date.SelectedDate.Value);
        }

        /// <summary>
        /// Loads the bill by OrderNumber, with OrderDetails added as a prefetch path for
        /// DisplayOrderStock to copy into the grid. Blank input does nothing. A bill of the other
        /// type gets the same not-found message as a missing one.
        /// </summary>
        public void FindOrderStock(string BillNum)
        {
            if (string.IsNullOrEmpty(BillNum)) return;

            OrderStock _OrderStock = DataContextHelper.GetGenericEntity<OrderStock>(i => i.OrderNumber == BillNum, new PrefetchPaths()
                .Add<OrderStock>(i => i.OrderDetails));
            if (_OrderStock == null)
                MessageBoxHelper.ShowMessageBox("Số phiếu này không tồn tại");
            else
            {
                if (!CheckBillNumValid(_OrderStock))
                {
                    MessageBoxHelper.ShowMessageBox("Số phiếu này không tồn tại");
                    return;
                }
                this.DisplayOrderStock(_OrderStock);
            }
        }

        /// <summary>
        /// Kiêm tra phiếu có hợp lệ vào form này không
        /// </summary>
        bool CheckBillNumValid(OrderStock OrderStock)
        {
            // IsNhap forms accept only Type "N" bills, and every other form accepts only Type "X",
            // so any other Type is rejected on both.
            if (ConfigIOType.IsNhap(Current_LoaiNX))
                if (OrderStock.Type == "N") return true; else return false;
            else
                if (OrderStock.Type == "X") return true; else return false;
        }

        /// <summary>
        /// Fills the form's prices when a material is picked. BuyPrice takes the material's
        /// PriceAfterVAT. Price takes PriceBeforeVAT for IsNhap types, and for IsXuat types the
        /// sell or whole price chosen by OrderBillConfigInstane, with the whole price as the
        /// fallback. For any other type Price is left unchanged. Setting Price also recomputes
        /// TotalPrice through OrderDetail_PropertyChanged.
        /// </summary>
        void ComboBox_MaterialCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_MaterialInfo == null || Current_OrderDetail == null) return;
            Current_OrderDetail.BuyPrice = Current_MaterialInfo.PriceAfterVAT;
            if (ConfigIOType.IsNhap(Current_LoaiNX))
            {
                Current_OrderDetail.Price = Current_MaterialInfo.PriceBeforeVAT;
            }
            else if (ConfigIOType.IsXuat(Current_LoaiNX))
            {
                switch (VMConfig.OrderBillConfigInstane.WayToGetPrice4OrderBill4Output)
                {
                    case eOrderBillConfig_WayToGetPrice4OrderBill4Output.SellPriceAfterVATOfMaterial:
                        Current_OrderDetail.Price = Current_MaterialInfo.SellPrice;
                        break;
                    case eOrderBillConfig_WayToGetPrice4OrderBill4Output.WholePriceAfterVATOfMaterial:
                        Current_OrderDetail.Price = Current_MaterialInfo.WholePrice;
                        break;
                    default:
                        Current_OrderDetail.Price = Current_MaterialInfo.WholePrice;
                        break;
                }
            }

            if (Current_MaterialInfo != null && this.Current_StockInfo != null)
            {
                // Shows the stock on hand for the material in the chosen stock at Current_Date.
                // Current_Date throws if the picker is empty.
                this.TextBox_QuantityInventory.Text = SharedData.CheckRegular.GetQuantityInStock(Current_MaterialInfo.MaterialCode, Current_Date, this.Current_StockInfo.StockId).ToString();
            }
        }

        /// <summary>
        /// The Delete key on the grid removes the form's row, or the whole bill when it is the only
        /// row.
        /// </summary>
        void ListView_OrderDetail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete && Current_OrderDetail != null)
                if (listOrderDetail.Count == 1) DeleteBill(); else Action_DeleteMaterial();
        }
    }
}
