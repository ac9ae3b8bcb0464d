/*
 * Keeps the application's settings in one shared, data-bound object that is read from a file in
 * the application directory and written back to it. The static constructor runs on the first use
 * of the type. It loads Instance from disk, or creates a fresh one and saves it at once, then
 * hooks its PropertyChanged event so every real change rewrites the file, and finally may launch a
 * companion network program. Each setter compares against the stored value and calls
 * SendPropertyChanged only when the value differs, and that event is what drives the autosave.
 * Many getters replace a zero, null or empty value with a default. Some do this through the setter
 * and so save from inside a read, some write the field directly without an event, and some only
 * return the default and leave the field alone.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using System.Diagnostics;

using System.Runtime.Serialization;
using XMLDataSerializer;
using PrinterShared;
using WelviNix;
using FileFolder;
using SuperMartShared;
using System.IO;

namespace SuperMartConfig
{
    /// <summary>
    /// The fields marked DataMember below make up the data contract. Fields without that attribute
    /// are outside it, such as the cached stock info, the computed client code, the nullable
    /// quantity flag and the serial-number label. The class also raises the change events that the
    /// static autosave handler listens to.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Config : INotifyPropertyChanged
    {
        #region Properties Constant

        /// <summary>
        /// This is the event name that the AllowTypeQuanlityWhenSell setter raises. Listeners can
        /// compare against this constant instead of retyping the text. Because it is a const, its
        /// value is compiled into every caller that uses it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public const string AllowTypeQuanlityWhenSell_Name = "AllowTypeQuanlityWhenSell";
        #endregion

        #region STATIC PROPERTIES

        /// <summary>
        /// Cấu hình.
        /// </summary>
        private static string PathConfig { get { return AppInfo.AppDirectory + "SuperMartConfig.data"; } }

        /// <summary>
        /// Config instance
        /// </summary>
        public static Config Instance = new Config();

        /// <summary>
        /// Nếu gán bằng false. Việc lưu Config.Instance xuống ổ đĩa
        /// là kiểm soát bởi người lập trình, nếu gán bằng true. Lưu Config.Instance
        /// xuống ổ đĩa mỗi khi thuộc tính của Config.Instance thay đổi
        /// </summary>
        public static bool AutoSaveWhenPropertyChanged = true;
        /// <summary>
        /// Xử lý từng ứng dụng
        /// </summary>
        public static Action HardCodeConnectSever = null;
        /// <summary>
        /// Runs once per process, before the first access to any static member or the first
        /// instance creation, and after the static field initializers have run. It replaces the
        /// default Instance from the initializer with whatever XMLData loads from PathConfig. If
        /// nothing is loaded, it creates a new default object and writes it straight back so the
        /// file exists from then on. The autosave handler is detached before it is attached, so
        /// Instance carries a single subscription of it. CheckAutoStart runs last, so it reads the
        /// loaded values; a missing companion program shows a blocking message box during this
        /// first access.
        /// </summary>
        static Config()
        {
            // These are the UTF-8 bytes of the text "</Config>". They go to XMLData.GetEntity
            // together with the file path.
            byte[] SpecialChars = System.Text.Encoding.UTF8.GetBytes("</Config>");
            Config.Instance = XMLData<Config>.GetEntity(PathConfig, SpecialChars);
            // A null result means no Config was obtained from the file. The new object then
            // carries the defaults from the field initializers, and saving it right away puts
            // those defaults on disk.
            if (Config.Instance == null)            
            {
                Config.Instance = new Config();
                XMLData<Config>.SaveEntity(PathConfig, Config.Instance);
            }
            
            // The handler is removed before it is added, so a repeated hook-up cannot make each
            // change save twice.
            Config.Instance.PropertyChanged -= Instance_PropertyChanged;
            Config.Instance.PropertyChanged += Instance_PropertyChanged;
            // This call comes after the load and the subscription, so the flags it tests are the
            // ones from the file.
            CheckAutoStart();
        }

        /// <summary>
        /// Any change reported by Instance rewrites the whole Instance to PathConfig, not just the
        /// changed member. A setter that raises two names, such as the menu border colour channels,
        /// writes the file twice. The sender is not examined. Setting AutoSaveWhenPropertyChanged
        /// to false stops these writes and leaves persistence to explicit SaveConfig calls.
        /// </summary>
        private static void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (AutoSaveWhenPropertyChanged)
                XMLData<Config>.SaveEntity(PathConfig, Config.Instance);
        }
        /// <summary>
        /// Decides once per process whether to start NetworkGetDataService.exe. Only a machine
        /// configured as a client and not as a server gets past the test, and only while auto-start
        /// is not switched off. When a debugger is attached the method returns at once and nothing
        /// is launched.
        /// </summary>
        private static void CheckAutoStart()
        {
            if (System.Diagnostics.Debugger.IsAttached)
                return;

            // A fresh settings file passes this test. Its defaults are IsClient true, IsServer
            // false and IsNot_AutoStart_NetworkGetDataService false. If both IsClient and IsServer
            // are true, the machine counts as a server here and nothing starts.
            if (Config.Instance.IsClient && !Config.Instance.IsServer && !Config.Instance.IsNot_AutoStart_NetworkGetDataService)
            {
                // The callback runs only when it is non-null at this moment and
                // IsNotHardCodeServerConnect is false. With that flag's default of true, the
                // callback is skipped even when one is set.
                if (HardCodeConnectSever != null && !Instance.IsNotHardCodeServerConnect)
                    HardCodeConnectSever();

                // Path.Combine joins the application directory and the executable name, and adds a
                // separator when AppDirectory does not end with one.
                string pathFileRunNetwork = System.IO.Path.Combine(AppInfo.AppDirectory, "NetworkGetDataService.exe");
                // If the executable is missing, the user is told in an error message box instead
                // of an exception being thrown, and nothing is started. If it exists,
                // RunFileHelper is asked to run it.
                if (!System.IO.File.Exists(pathFileRunNetwork))
                {
                    MessageBox.Show(string.Format("Không tìm thấy file {0}. Xin liên hệ với admin", pathFileRunNetwork), "Chú ý", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                    FileFolder.RunFileHelper.RunFile(pathFileRunNetwork);
            }
        }
        public static void ReadConfig()
        {
           
        }

        /// <summary>
        /// Writes Instance to PathConfig whatever AutoSaveWhenPropertyChanged is set to. It is
        /// therefore the way to persist changes made while autosave is off, and also the way to
        /// save defaults that getters wrote into fields without raising an event.
        /// </summary>
        public static void SaveConfig()
        {
            // The old file is deleted before saving. Any exception from the delete, such as one
            // caused by a locked file, is swallowed and the save below still runs.
            try
            {
                System.IO.File.Delete(PathConfig);
            }
            catch { }

            XMLData<Config>.SaveEntity(PathConfig, Config.Instance);
        }
        #endregion

        #region

        /// <summary>
        /// Persisted identifier of the active stock. A value of 0, the default, means no stock is
        /// chosen, and the StockInfo getter then makes no lookup.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private long _Kho = 0;
        /// <summary>
        /// Lấy kho hoạt động.
        /// </summary>
        public long Kho
        {
            get { return _Kho; }
            set
            {
                // On a real change the event fires first, which triggers the autosave, and only
                // then is the cached stock entry refreshed from DatatCaches.Shared_StockInfos by
                // matching StockId. If the cache is null or holds no matching entry, _StockInfo
                // becomes null. Example: setting Kho to 7 before the cache is filled leaves null
                // here, and the first StockInfo read after the cache holds StockId 7 finds that
                // entry.
                if (_Kho != value)
                {
                    _Kho = value;
                    SendPropertyChanged("Kho");
                    
                    _StockInfo = SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos == null ? null : SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos.FirstOrDefault(s => s.StockId == value);
                    
                }
            }
        }

        /// <summary>
        /// Holds the lookup result for _Kho. It is not a DataMember, so it is not stored with the
        /// settings and is always rebuilt from the shared cache.
        /// </summary>
        WelviNix.StockInfo _StockInfo = null;

        public WelviNix.StockInfo StockInfo
        {
            get
            {
                // The lookup is lazy and retried on each read. It searches only while nothing is
                // cached and the stock id is positive, so with Kho at 0 or below it stays null
                // without touching the cache. Once an entry is found, it is reused until the Kho
                // setter replaces it.
                if (_StockInfo == null && _Kho>0)
                    _StockInfo = SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos == null ? null : SuperMartShared.DatatCache.DatatCaches.Shared_StockInfos.FirstOrDefault(s => s.StockId == _Kho);

                
                return _StockInfo;
            }
        }

        /// <summary>
        /// Wraps the active stock in a new one-element array on every read, or returns null when
        /// StockInfo resolves to nothing. Callers therefore get either exactly one item or null,
        /// never an empty array.
        /// </summary>
        public WelviNix.StockInfo[] StockInfos
        {
            get
            {
                if (StockInfo == null)
                    return null;
                return new WelviNix.StockInfo[] { StockInfo };
            }
        }
        /// <summary>
        /// Builds the same one-element array as StockInfos, and a fresh one on every read, so two
        /// results are never the same object.
        /// </summary>
        public WelviNix.StockInfo[] StockInfos4Sale
        {
            get
            {
                if (StockInfo == null)
                    return null;
                return new WelviNix.StockInfo[] { StockInfo };
            }
        }

        /// <summary>
        /// Persisted company identifier. It defaults to 0 and is returned as stored, with no
        /// substitution.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private long _CongTy = 0;
        /// <summary>
        /// Lấy công ty.
        /// </summary>
        public long CongTy
        {
            get { return _CongTy; }
            set
            {
                if (_CongTy != value)
                {
                    _CongTy = value;
                    SendPropertyChanged("CongTy");
                }
            }
        }

        /// <summary>
        /// Persisted counter identifier. Its getter returns the raw value, so callers must treat 0
        /// as not chosen themselves.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private long _Quay = 0;
        /// <summary>
        /// Lấy về quày.
        /// </summary>
        public long Quay
        {
            get { return _Quay; }
            set
            {
                if (_Quay != value)
                {
                    _Quay = value;
                    SendPropertyChanged("Quay");
                }
            }
        }

        /// <summary>
        /// Stored name of the printer used for bills. An empty string is the initial value and
        /// marks that nothing has been chosen yet.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        string _PrinterNameWhenPrintBill = "";
        public string PrinterNameWhenPrintBill
        {
            get
            {
                // A null or empty name is filled from PrinterHelper.DefaultPrinterName straight
                // into the field, without raising PropertyChanged. The name therefore reaches the
                // file only with the next autosave or SaveConfig call. From then on it stays fixed
                // even if the system default printer changes.
                if (string.IsNullOrEmpty(_PrinterNameWhenPrintBill))
                    _PrinterNameWhenPrintBill = PrinterHelper.DefaultPrinterName;

                return _PrinterNameWhenPrintBill;
            }
            set
            {
                if (_PrinterNameWhenPrintBill != value)
                {
                    _PrinterNameWhenPrintBill = value;
                    SendPropertyChanged("PrinterNameWhenPrintBill");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        decimal _PercentPriceByQuay = 0;
        public decimal PercentPriceByQuay
        {
            // A stored 0 becomes 100, and it goes through the property setter rather than the
            // field. So the first read of a zero value raises PropertyChanged and, with autosave
            // on, rewrites the settings file from inside a getter. Any non-zero value, negative
            // ones included, is returned unchanged.
            get { if (_PercentPriceByQuay == 0) PercentPriceByQuay = 100; return _PercentPriceByQuay; }
            set
            {
                if (_PercentPriceByQuay != value)
                {
                    _PercentPriceByQuay = value;
                    SendPropertyChanged("PercentPriceByQuay");
                }
            }
        }

        /// <summary>
        /// Persisted area identifier, returned as stored.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        long _Khu = 0;
        /// <summary>
        /// Lấy về khu
        /// </summary>
        public long Khu
        {
            get { return _Khu; }
            set
            {
                if (_Khu != value)
                {
                    _Khu = value;
                    SendPropertyChanged("Khu");
                }
            }
        }

        /// <summary>
        /// Persisted customer identifier. Its default of 0 is returned as is.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        long _KhachHang = 0;
        /// <summary>
        /// Lấy khách hàng
        /// </summary>
        public long KhachHang
        {
            get { return _KhachHang; }
            set
            {
                if (_KhachHang != value)
                {
                    _KhachHang = value;
                    SendPropertyChanged("KhachHang");
                }
            }
        }

        /// <summary>
        /// The initializer and the read fallback use the same amount, 500000.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        decimal _MaxTraKhach = 500000;
        /// <summary>
        /// Lượng tiền tối đa POS tự động trả lại khách
        /// </summary>
        public decimal MaxTraKhach
        {
            // A stored 0 becomes 500000 through the setter, so reading a zeroed value raises
            // PropertyChanged and can save the file. Example: a file holding 0 returns 500000 on
            // first read and then stores 500000 on disk.
            get { if (_MaxTraKhach == 0) MaxTraKhach = 500000; return _MaxTraKhach; }
            set
            {
                if (_MaxTraKhach != value)
                {
                    _MaxTraKhach = value;
                    SendPropertyChanged("MaxTraKhach");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _ReportShowInView = false;
        /// <summary>
        /// A plain persisted switch whose default is false. Like the other plain switches below, it
        /// raises its own name only when the new value differs, and that event is what saves it.
        /// </summary>
        public bool ReportShowInView
        {
            get { return _ReportShowInView; }
            set
            {
                if (_ReportShowInView != value)
                {
                    _ReportShowInView = value;
                    SendPropertyChanged("ReportShowInView");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _ReportGroupItem4Sale = false;
        /// <summary>
        /// True để khi xem report các mặt hàng cùng 1 giá (đơn giá)/ 1 mã ghép lại cộng tổng số lượng (khi bán)
        /// </summary>
        public bool ReportGroupItem4Sale
        {
            get { return _ReportGroupItem4Sale; }
            set
            {
                if (_ReportGroupItem4Sale != value)
                {
                    _ReportGroupItem4Sale = value;
                    SendPropertyChanged("ReportGroupItem4Sale");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _IsShowCommissionCustomer = false;
        /// <summary>
        /// Bật tắt hiển thị khách hàng hoa hồng.
        /// </summary>
        public bool IsShowCommissionCustomer
        {
            get { return _IsShowCommissionCustomer; }
            set
            {
                if (_IsShowCommissionCustomer != value)
                {
                    _IsShowCommissionCustomer = value;
                    SendPropertyChanged("IsShowCommissionCustomer");
                }
            }
        }

        /// <summary>
        /// Defaults to true, so a settings file created from scratch starts with item discounts
        /// shown on stock notes.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _ShowDiscountItemIOStock = true;
        /// <summary>
        /// Bật tắt giảm giá hàng hóa khi chiết khấu hóa đơn nhập hàng
        /// </summary>
        public bool ShowDiscountItemIOStock
        {
            get { return _ShowDiscountItemIOStock; }
            set
            {
                if (_ShowDiscountItemIOStock != value)
                {                    
                    _ShowDiscountItemIOStock = value;
                    SendPropertyChanged("ShowDiscountItemIOStock");
                }
            }
        }

        /// <summary>
        /// Defaults to true. Only the raw field is kept; nothing here changes other discount
        /// settings.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IsDiscountDeliveryNow = true;
        /// <summary>
        /// Tích hợp 2 dạng IsDiscountDelivery, cho chọn tùy theo hóa đơn luôn
        /// </summary>
        public bool IsDiscountDeliveryNow
        {
            get { return _IsDiscountDeliveryNow; }
            set
            {
                if (_IsDiscountDeliveryNow != value)
                {
                    _IsDiscountDeliveryNow = value;
                    SendPropertyChanged("IsDiscountDeliveryNow");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsShowDetailSummary_GrpMaterial = true;
        /// <summary>
        /// hiển thị khi báo cáo danh sách giao dịch - nhom hang
        /// </summary>
        public bool IOStock_IsShowDetailSummary_GrpMaterial
        {
            get { return _IOStock_IsShowDetailSummary_GrpMaterial; }
            set
            {
                if (_IOStock_IsShowDetailSummary_GrpMaterial != value)
                {
                    _IOStock_IsShowDetailSummary_GrpMaterial = value;
                    SendPropertyChanged("IOStock_IsShowDetailSummary_GrpMaterial");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsShowDetailSummary_MaterialCode = true;
        /// <summary>
        /// hiển thị khi báo cáo danh sách giao dịch - mã hàng
        /// </summary>
        public bool IOStock_IsShowDetailSummary_MaterialCode
        {
            get { return _IOStock_IsShowDetailSummary_MaterialCode; }
            set
            {
                if (_IOStock_IsShowDetailSummary_MaterialCode != value)
                {
                    _IOStock_IsShowDetailSummary_MaterialCode = value;
                    SendPropertyChanged("IOStock_IsShowDetailSummary_MaterialCode");
                }
            }
        }

        /// <summary>
        /// Defaults to true, so by default any user may modify another user's stock notes until
        /// this is switched off.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsAllowModifyIOStockOtherUser = true;
        /// <summary>
        /// Cho phép sửa bất cứ bảng kê xuất nhập khi nào
        /// </summary>
        public bool IOStock_IsAllowModifyIOStockOtherUser
        {
            get { return _IOStock_IsAllowModifyIOStockOtherUser; }
            set
            {
                if (_IOStock_IsAllowModifyIOStockOtherUser != value)
                {
                    _IOStock_IsAllowModifyIOStockOtherUser = value;
                    SendPropertyChanged("IOStock_IsAllowModifyIOStockOtherUser");
                }
            }
        }

        /// <summary>
        /// Defaults to true. The setting is only stored here; the quantity comparison it controls
        /// is made by whatever code reads it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_CanNotOutIfQuantityLowerThanInventory = true;
        /// <summary>
        /// Không cho xuất hàng khi Số lượng xuất > số lượng tồn
        /// </summary>
        public bool IOStock_CanNotOutIfQuantityLowerThanInventory
        {
            get { return _IOStock_CanNotOutIfQuantityLowerThanInventory; }
            set
            {
                if (_IOStock_CanNotOutIfQuantityLowerThanInventory != value)
                {
                    _IOStock_CanNotOutIfQuantityLowerThanInventory = value;
                    SendPropertyChanged("IOStock_CanNotOutIfQuantityLowerThanInventory");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _FunctionShowInView = false;
        public bool FunctionShowInView
        {
            get { return _FunctionShowInView; }
            set
            {
                if (_FunctionShowInView != value)
                {
                    _FunctionShowInView = value;
                    SendPropertyChanged("FunctionShowInView");
                }
            }
        }

        /// <summary>
        /// Backing value for ConfigMoney. Its initial 50000 is what a new object holds until a zero
        /// is read.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        decimal _ConfigMoney = 50000;

        #region Tự thêm vào
        public decimal ConfigMoney
        {
            // A stored 0 becomes 500000 through the setter. Because of that, the read raises
            // PropertyChanged and, with autosave on, writes the file.
            get { if (_ConfigMoney == 0) ConfigMoney = 500000; return _ConfigMoney; }
            set
            {
                if (_ConfigMoney != value)
                {
                    _ConfigMoney = value;
                    SendPropertyChanged("ConfigMoney");
                }
            }
        }
        [System.Runtime.Serialization.DataMember]
        int _ConfigMark = 1;
        public int ConfigMark
        {
            // A stored 0 becomes 1 through the setter, which raises the event and can save the
            // file. Negative values are returned unchanged.
            get { if (_ConfigMark == 0)ConfigMark = 1; return _ConfigMark; }
            set
            {
                if (_ConfigMark != value)
                {
                    _ConfigMark = value;
                    SendPropertyChanged("ConfigMark");
                }
            }
        }
        #endregion

        /// <summary>
        /// Declared nullable so that "not yet read" can be told apart from an explicit false.
        /// </summary>
        bool? _AllowTypeQuanlityWhenSell = null;
        public bool? AllowTypeQuanlityWhenSell
        {
            // A null value becomes true directly in the field, without an event. After the first
            // read the field is no longer null unless the setter is later given null, and the next
            // read then turns it into true again.
            get { if(!_AllowTypeQuanlityWhenSell.HasValue)_AllowTypeQuanlityWhenSell = true; return _AllowTypeQuanlityWhenSell; }
            set
            {
                if (_AllowTypeQuanlityWhenSell != value)
                {
                    _AllowTypeQuanlityWhenSell = value;
                    // Raises the shared constant rather than a literal, so listeners that compare
                    // with AllowTypeQuanlityWhenSell_Name match this event.
                    SendPropertyChanged(AllowTypeQuanlityWhenSell_Name);
                }
            }
        }

        /// <summary>
        /// The initializer already holds 1. The getter below still protects against a 0 that was
        /// stored.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        int _QuanlityDefaultWhenSell = 1;
        /// <summary>
        /// Nếu default = 0 thì lấy default = 1, có nghĩa là quantity = 1
        /// </summary>
        public int QuanlityDefaultWhenSell
        {
            // Zero is mapped to 1 only in the returned value. The field keeps 0 and nothing is
            // raised, so this read never writes the file. Negative values pass through, so -2 is
            // returned as -2.
            get { if (_QuanlityDefaultWhenSell == 0)return 1; return _QuanlityDefaultWhenSell; }
            set
            {
                if (_QuanlityDefaultWhenSell != value)
                {
                    _QuanlityDefaultWhenSell = value;
                    SendPropertyChanged("QuanlityDefaultWhenSell");
                }
            }
        }

        /// <summary>
        /// Plain persisted integer with a default of 0, returned unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        int _Discount4VipCard = 0;
        public int Discount4VipCard
        {
            get
            {
                return _Discount4VipCard;
            }
            set
            {
                if (_Discount4VipCard != value)
                {
                    _Discount4VipCard = value;
                    SendPropertyChanged("Discount4VipCard");
                }
            }
        }

        /// <summary>
        /// Starts at zero so that the getter supplies its own default.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        TimeSpan _Distance2GetConfig = new TimeSpan(0, 0, 0);
        public TimeSpan Distance2GetConfig
        {
            // A zero span becomes 30 minutes directly in the field, with no event, so that default
            // is saved only together with some later change or SaveConfig. Negative spans are kept
            // as they are.
            get { if (_Distance2GetConfig == new TimeSpan(0, 0, 0)) _Distance2GetConfig = new TimeSpan(0, 30, 0); return _Distance2GetConfig; ; }
            set
            {
                if (_Distance2GetConfig != value)
                {
                    _Distance2GetConfig = value;
                    SendPropertyChanged("Distance2GetConfig");
                }
            }
        }

        /// <summary>
        /// Defaults to PrintPreview, so a fresh configuration shows a preview rather than using any
        /// other print mode.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private Enum_PrintMode _PrintMode = Enum_PrintMode.PrintPreview;
        public Enum_PrintMode PrintMode
        {
            get { return _PrintMode; }
            set
            {
                if (_PrintMode != value)
                {
                    _PrintMode = value;
                    SendPropertyChanged("PrintMode");
                }
            }
        }

        /// <summary>
        /// The initializer is 60, and the getter also reports 60 whenever 0 is stored.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        int _Time2GetDataFromServer = 60;
        public int Time2GetDataFromServer
        {
            // Like QuanlityDefaultWhenSell, this default exists only in the returned value: the
            // field stays 0 and no event or save happens. A negative value is returned unchanged.
            get { if (_Time2GetDataFromServer == 0) return 60; return _Time2GetDataFromServer; }
            set
            {
                if (_Time2GetDataFromServer != value)
                {
                    _Time2GetDataFromServer = value;
                    SendPropertyChanged("Time2GetDataFromServer");
                }
            }
        }


        /// <summary>
        /// Defaults to Many, so material lists start in the many-suppliers mode.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private Enum_NumSupplierOfMaterial _NumSupplierOfMaterial = Enum_NumSupplierOfMaterial.Many;
        /// <summary>
        /// Cơ chế hiển thị list hàng hóa theo 1 hay nhiều nhà cung cấp
        /// </summary>
        public Enum_NumSupplierOfMaterial NumSupplierOfMaterial
        {
            get { return _NumSupplierOfMaterial; }
            set
            {
                if (_NumSupplierOfMaterial != value)
                {
                    _NumSupplierOfMaterial = value;
                    SendPropertyChanged("NumSupplierOfMaterial");
                }
            }
        }

        /// <summary>
        /// The field name _PropertyTemplate differs from the public name that uses it. The initial
        /// value is 3.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        int _PropertyTemplate = 3;
        public int DeleteData_NumOfMonthBack
        {
            get { return _PropertyTemplate; }
            set
            {
                if (_PropertyTemplate != value)
                {
                    _PropertyTemplate = value;
                    // The event carries the public property name, not the field name, so bindings
                    // to DeleteData_NumOfMonthBack refresh.
                    SendPropertyChanged("DeleteData_NumOfMonthBack");
                }
            }
        }

        /// <summary>
        /// Defaults to PhieuNX, the first report type a new configuration uses.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        Enum_IOStockReport _IOStock_Report = Enum_IOStockReport.PhieuNX;
        public Enum_IOStockReport IOStock_Report
        {
            get { return _IOStock_Report; }
            set
            {
                if (_IOStock_Report != value)
                {
                    _IOStock_Report = value;
                    SendPropertyChanged("IOStock_Report");
                }
            }
        }

        #region Tự thêm vào
        [System.Runtime.Serialization.DataMember]
        bool _IsServer = false;
        /// <summary>
        /// ClientCode checks this flag on every read, ahead of its cached value, while
        /// CheckAutoStart reads it only once per process inside the static constructor. Setting it
        /// at run time therefore changes ClientCode immediately but does not launch or stop
        /// anything.
        /// </summary>
        public bool IsServer
        {
            get { return _IsServer; }
            set
            {
                if (_IsServer != value)
                {
                    _IsServer = value;
                    SendPropertyChanged("IsServer");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _IsClient = true;
        /// <summary>
        /// Defaults to true. Together with IsServer being false, this makes a fresh install a
        /// client that CheckAutoStart may launch the network program for.
        /// </summary>
        public bool IsClient
        {
            get { return _IsClient; }
            set
            {
                if (_IsClient != value)
                {
                    _IsClient = value;
                    SendPropertyChanged("IsClient");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        int _ServerPort = 11114;
        /// <summary>
        /// Its initializer and fallback are both 11114.
        /// </summary>
        public int ServerPort
        {
            // Zero or a negative number stored in the file becomes 11114 directly in the field,
            // with no event raised.
            get { if (_ServerPort <= 0)_ServerPort = 11114; return _ServerPort; }
            set
            {
                // A value of zero or below is rejected and the field keeps its old number, but the
                // event is still raised. Bindings therefore re-read and show the kept value, and
                // the autosave runs. Example: with 11114 stored, assigning -1 leaves 11114 and the
                // bound text box shows 11114 again.
                if (value <= 0)
                    SendPropertyChanged("ServerPort");
                else if (_ServerPort != value)
                {
                    _ServerPort = value;
                    SendPropertyChanged("ServerPort");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        string _ServerAddress = "localhost";
        public string ServerAddress
        {
            // A null or empty address becomes "localhost" in the field without an event. A string
            // of only spaces is not empty and is returned unchanged.
            get { if (string.IsNullOrEmpty(_ServerAddress)) _ServerAddress = "localhost"; return _ServerAddress; }
            set
            {
                if (_ServerAddress != value)
                {
                    _ServerAddress = value;
                    SendPropertyChanged("ServerAddress");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _Send2ServerOnline = false;
        /// <summary>
        /// Plain persisted switch with a default of false.
        /// </summary>
        public bool Send2ServerOnline
        {
            get { return _Send2ServerOnline; }
            set
            {
                if (_Send2ServerOnline != value)
                {
                    _Send2ServerOnline = value;
                    SendPropertyChanged("Send2ServerOnline");
                }
            }
        }

        #region CanSyncData
        [System.Runtime.Serialization.DataMember]
        bool _CanSyncData = true;
        /// <summary>
        /// Defaults to true. Its setter raises only its own name and does not touch the other sync
        /// or engine switches.
        /// </summary>
        public bool CanSyncData
        {
            get { return _CanSyncData; }
            set
            {
                if (_CanSyncData != value)
                {
                    _CanSyncData = value;
                    SendPropertyChanged("CanSyncData");
                }

            }
        }
        #endregion

        /// <summary>
        /// Cached per process. It is not a DataMember and has no setter, so it is always computed
        /// from the network adapters at run time.
        /// </summary>
        string _ClientCode = string.Empty;
        /// <summary>
        /// Dung de translate Data
        /// CLient--> SErever server-->Client, gán 0000000 để gửi đến số liệu mặc định
        /// </summary>
        public string ClientCode
        {
            get
            {
                // A server always reports the fixed text "Server", and this is checked before any
                // cached value. The flag is read from the shared Instance, not from the object
                // whose property is being read.
                if (Config.Instance.IsServer)
                    return "Server";

                // The value is computed only while the cache is empty. When no adapter has a
                // physical address the result stays empty, and the adapter scan repeats on every
                // read.
                if (string.IsNullOrEmpty(_ClientCode))
                {
                    string temp1 = string.Empty;
                    string temp2 = string.Empty;
                    // Adapters are visited in the order NetworkInterface.GetAllNetworkInterfaces
                    // returns them. temp1 always holds the most recent non-empty address seen so
                    // far, so a matching adapter with no address of its own takes the last earlier
                    // non-empty one. temp2 records the first non-empty address.
                    foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // PhysicalAddress.ToString gives the address as upper-case hex digits with
                        // no separators, for example 001122334455. An adapter without a hardware
                        // address, such as loopback, gives an empty string and is skipped.
                        string strMAC = n.GetPhysicalAddress().ToString();
                        if (!string.IsNullOrEmpty(strMAC))
                        {
                            temp1 = strMAC;
                            if (string.IsNullOrEmpty(temp2))
                                temp2 = temp1;
                        }
                        // An adapter wins when its name contains "local" in any letter case and
                        // its type is Ethernet; a later adapter of that kind overwrites an earlier
                        // one. Example: a wireless adapter AAAA followed by an Ethernet adapter
                        // named "Local Area Connection" with address BBBB gives BBBB.
                        if (n.Name.ToLower().Contains("local") && n.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        {
                            _ClientCode = temp1;
                        }
                    }

                    // When no adapter matched, the result falls back to the last non-empty address
                    // in the list. With no addresses at all it stays empty.
                    if (string.IsNullOrEmpty(_ClientCode)) _ClientCode = temp1;
                }
                return _ClientCode;
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _LoadStyle = true;
        /// <summary>
        /// Defaults to true. It is a plain persisted switch with no derived members.
        /// </summary>
        public bool LoadStyle
        {
            get { return _LoadStyle; }
            set
            {
                if (_LoadStyle != value)
                {
                    _LoadStyle = value;
                    SendPropertyChanged("LoadStyle");
                }
            }
        }

        #region GetDataCategoryEngine

        [System.Runtime.Serialization.DataMember]
        bool _GetDataCategoryEngine = false;
        /// <summary>
        /// Defaults to false. Switching it on or off changes only this stored flag and the autosave
        /// it triggers.
        /// </summary>
        public bool GetDataCategoryEngine
        {
            get { return _GetDataCategoryEngine; }
            set
            {
                if (_GetDataCategoryEngine != value)
                {
                    _GetDataCategoryEngine = value;
                    SendPropertyChanged("GetDataCategoryEngine");
                }
            }
        }
        #endregion

        #region CommitOfflineEngine

        [System.Runtime.Serialization.DataMember]
        bool _CommitOfflineEngine = false;
        /// <summary>
        /// Defaults to false, stored and raised like the other engine switches.
        /// </summary>
        public bool CommitOfflineEngine
        {
            get { return _CommitOfflineEngine; }
            set
            {
                if (_CommitOfflineEngine != value)
                {
                    _CommitOfflineEngine = value;
                    SendPropertyChanged("CommitOfflineEngine");
                }
            }
        }
        #endregion

        #region NoAddLog4Sync
        [System.Runtime.Serialization.DataMember]
        bool _NoAddLog4Sync = false;
        /// <summary>
        /// Defaults to false. It is a plain persisted switch.
        /// </summary>
        public bool NoAddLog4Sync
        {
            get { return _NoAddLog4Sync; }
            set
            {
                if (_NoAddLog4Sync != value)
                {
                    _NoAddLog4Sync = value;
                    SendPropertyChanged("NoAddLog4Sync");
                }
            }
        }
        #endregion
        #endregion

        #region NumDecimalOfQuantity

        /// <summary>
        /// A null value means the property has not been assigned and should follow the general
        /// decimal-digit setting.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        int? _NumDecimalOfQuantity = null;
        /// <summary>
        /// Số chữ số sau dấu phẩy khi nhập vào số lượng
        /// </summary>
        public int NumDecimalOfQuantity
        {
            get
            {
                // While this is unassigned, quantity precision follows NumDecimalOfDecimal, which
                // itself defaults to 2. With both unassigned a quantity gets 2 digits, and
                // changing NumDecimalOfDecimal to 3 also gives quantities 3, until this property
                // is assigned.
                if (_NumDecimalOfQuantity == null)
                    return NumDecimalOfDecimal;
                return _NumDecimalOfQuantity.Value;
            }
            set
            {
                // The first assignment always raises the event. From then on the property uses its
                // own stored value and no longer follows NumDecimalOfDecimal.
                if (_NumDecimalOfQuantity != value || _NumDecimalOfQuantity == null)
                {
                    _NumDecimalOfQuantity = value;
                    SendPropertyChanged("NumDecimalOfQuantity");
                }
            }
        }
        #endregion

        #region NumDecimalOfDecimal

        [System.Runtime.Serialization.DataMember]
        int? _NumDecimalOfDecimal = null;
        public int NumDecimalOfDecimal
        {
            // A null value becomes 2 through the setter. So the first read of an unset value
            // raises PropertyChanged and, with autosave on, writes the file. A later read returns
            // the stored value without side effects.
            get { if (_NumDecimalOfDecimal == null)NumDecimalOfDecimal = 2; return _NumDecimalOfDecimal.Value; }
            set
            {
                if (_NumDecimalOfDecimal != value || _NumDecimalOfDecimal == null)
                {
                    _NumDecimalOfDecimal = value;
                    SendPropertyChanged("NumDecimalOfDecimal");
                }
            }
        }
        #endregion

        #region NumDecimalOfMoney
        [System.Runtime.Serialization.DataMember]
        int? _NumDecimalOfMoney = null;
        public int NumDecimalOfMoney
        {
            // Same pattern as NumDecimalOfDecimal: a null value becomes 2 through the setter on
            // first read, with the event and a possible save. Money precision is stored separately
            // from the other two digit settings.
            get { if (_NumDecimalOfMoney == null)NumDecimalOfMoney = 2; return _NumDecimalOfMoney.Value; }
            set
            {
                if (_NumDecimalOfMoney != value || _NumDecimalOfMoney == null)
                {
                    _NumDecimalOfMoney = value;
                    SendPropertyChanged("NumDecimalOfMoney");
                }
            }
        }
        #endregion

        #region StatusBillDefault
        [System.Runtime.Serialization.DataMember]
        bool _StatusBillDefault = false;
        /// <summary>
        /// Plain persisted switch with a default of false.
        /// </summary>
        public bool StatusBillDefault
        {
            get { return _StatusBillDefault; }
            set
            {
                if (_StatusBillDefault != value)
                {
                    _StatusBillDefault = value;
                    SendPropertyChanged("StatusBillDefault");
                }

            }
        }
        #endregion

        #region CheckBrithdayCustomerFriendly
        [System.Runtime.Serialization.DataMember]
        bool _CheckBrithdayCustomerFriendly = false;
        /// <summary>
        /// Defaults to false. The day count it works with is the separate
        /// NumCheckBrithdayCustomerFriendly setting below.
        /// </summary>
        public bool CheckBrithdayCustomerFriendly
        {
            get { return _CheckBrithdayCustomerFriendly; }
            set
            {
                if (_CheckBrithdayCustomerFriendly != value)
                {
                    _CheckBrithdayCustomerFriendly = value;
                    SendPropertyChanged("CheckBrithdayCustomerFriendly");
                }
            }
        }
        #endregion

        #region NumCheckBrithdayCustomerFriendly
        [System.Runtime.Serialization.DataMember]
        int _NumCheckBrithdayCustomerFriendly = 0;
        /// <summary>
        /// Plain integer with a default of 0. The getter applies no fallback, so 0 is returned as
        /// stored.
        /// </summary>
        public int NumCheckBrithdayCustomerFriendly
        {
            get { return _NumCheckBrithdayCustomerFriendly; }
            set
            {
                if (_NumCheckBrithdayCustomerFriendly != value)
                {
                    _NumCheckBrithdayCustomerFriendly = value;
                    SendPropertyChanged("NumCheckBrithdayCustomerFriendly");
                }

            }
        }
        #endregion

        #region GetDataFromServerEngineTimeSecond
        [System.Runtime.Serialization.DataMember]
        int _GetDataFromServerEngineTimeSecond = 0;
        public int GetDataFromServerEngineTimeSecond
        {
            // A stored 0 becomes 60 directly in the field, with no event, so the default reaches
            // disk only along with another change. Negative values are kept.
            get { if (_GetDataFromServerEngineTimeSecond == 0)_GetDataFromServerEngineTimeSecond = 60; return _GetDataFromServerEngineTimeSecond; }
            set
            {
                if (_GetDataFromServerEngineTimeSecond != value)
                {
                    _GetDataFromServerEngineTimeSecond = value;
                    SendPropertyChanged("GetDataFromServerEngineTimeSecond");
                }
            }
        }
        #endregion

        #region SyncDataFromIdentity2NonIdentityEngineTimeSecond
        [System.Runtime.Serialization.DataMember]
        int _SyncDataFromIdentity2NonIdentityEngineTimeSecond = 0;
        public int SyncDataFromIdentity2NonIdentityEngineTimeSecond
        {
            // A stored 0 becomes 300 directly in the field, with no event raised.
            get { if (_SyncDataFromIdentity2NonIdentityEngineTimeSecond == 0)_SyncDataFromIdentity2NonIdentityEngineTimeSecond = 300; return _SyncDataFromIdentity2NonIdentityEngineTimeSecond; }
            set
            {
                if (_SyncDataFromIdentity2NonIdentityEngineTimeSecond != value)
                {
                    _SyncDataFromIdentity2NonIdentityEngineTimeSecond = value;
                    SendPropertyChanged("SyncDataFromIdentity2NonIdentityEngineTimeSecond");
                }
            }
        }
        #endregion


        #region MiliSecond2FilterAtComboBox
        [System.Runtime.Serialization.DataMember]
        int _MiliSecond2FilterAtComboBox = 0;
        public int MiliSecond2FilterAtComboBox
        {
            // Zero or negative becomes 800 in the field, again without an event. Example: -5 read
            // from the file is returned as 800.
            get { if (_MiliSecond2FilterAtComboBox <= 0)_MiliSecond2FilterAtComboBox = 800; return _MiliSecond2FilterAtComboBox; }
            set
            {
                if (_MiliSecond2FilterAtComboBox != value)
                {
                    _MiliSecond2FilterAtComboBox = value;
                    SendPropertyChanged("MiliSecond2FilterAtComboBox");
                }
            }
        }
        #endregion

        #region Report_IsNoticeWhenDataEmpty
        [System.Runtime.Serialization.DataMember]
        bool _Report_IsNoticeWhenDataEmpty = false;
        /// <summary>
        /// Defaults to false. The message text is stored separately in
        /// Report_MessageNoticeWhenDataEmpty.
        /// </summary>
        public bool Report_IsNoticeWhenDataEmpty
        {
            get { return _Report_IsNoticeWhenDataEmpty; }
            set
            {
                if (_Report_IsNoticeWhenDataEmpty != value)
                {
                    _Report_IsNoticeWhenDataEmpty = value;
                    SendPropertyChanged("Report_IsNoticeWhenDataEmpty");
                }
            }
        }
        #endregion

        #region Report_MessageNoticeWhenDataEmpty
        [System.Runtime.Serialization.DataMember]
        string _Report_MessageNoticeWhenDataEmpty = "Không tồn tại dữ liệu";
        /// <summary>
        /// Unlike the printer names, an empty or null message has no fallback. It is returned
        /// exactly as stored.
        /// </summary>
        public string Report_MessageNoticeWhenDataEmpty
        {
            get { return _Report_MessageNoticeWhenDataEmpty; }
            set
            {
                if (_Report_MessageNoticeWhenDataEmpty != value)
                {
                    _Report_MessageNoticeWhenDataEmpty = value;
                    SendPropertyChanged("Report_MessageNoticeWhenDataEmpty");
                }
            }
        }
        #endregion


        #region MenuItemCodeVisibility

        [System.Runtime.Serialization.DataMember]
        Visibility _MenuItemCodeVisibility = Visibility.Collapsed;
        /// <summary>
        /// The code column of menu items starts Collapsed, while name, image and price start
        /// Visible. Visibility values are stored as they are and returned unchanged.
        /// </summary>
        public Visibility MenuItemCodeVisibility
        {
            get { return _MenuItemCodeVisibility; }
            set
            {
                if (_MenuItemCodeVisibility != value)
                {
                    _MenuItemCodeVisibility = value;
                    SendPropertyChanged("MenuItemCodeVisibility");
                }

            }
        }
        #endregion

        #region MenuItemNameVisibility
        [System.Runtime.Serialization.DataMember]
        Visibility _MenuItemNameVisibility = Visibility.Visible;
        /// <summary>
        /// Defaults to Visible. It is a plain stored Visibility value.
        /// </summary>
        public Visibility MenuItemNameVisibility
        {
            get { return _MenuItemNameVisibility; }
            set
            {
                if (_MenuItemNameVisibility != value)
                {
                    _MenuItemNameVisibility = value;
                    SendPropertyChanged("MenuItemNameVisibility");
                }
            }
        }
        #endregion

        #region MenuItemImageVisibility
        [System.Runtime.Serialization.DataMember]
        Visibility _MenuItemImageVisibility = Visibility.Visible;
        /// <summary>
        /// Defaults to Visible, stored and raised like the other menu visibility settings.
        /// </summary>
        public Visibility MenuItemImageVisibility
        {
            get { return _MenuItemImageVisibility; }
            set
            {
                if (_MenuItemImageVisibility != value)
                {
                    _MenuItemImageVisibility = value;
                    SendPropertyChanged("MenuItemImageVisibility");
                }
            }
        }
        #endregion

        #region MenuItemNameVisibility
        [System.Runtime.Serialization.DataMember]
        Visibility _MenuItemPriceVisibility = Visibility.Visible;
        /// <summary>
        /// Defaults to Visible. The field name shows this is the price column, even though the
        /// region label above repeats the name region's label.
        /// </summary>
        public Visibility MenuItemPriceVisibility
        {
            get { return _MenuItemPriceVisibility; }
            set
            {
                if (_MenuItemPriceVisibility != value)
                {
                    _MenuItemPriceVisibility = value;
                    SendPropertyChanged("MenuItemPriceVisibility");
                }
            }
        }
        #endregion

        #region Menu

        /// <summary>
        /// Integer source for the border thickness, default 1. It is the only stored part;
        /// MenuItemBorderThickness is derived from it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        int _MenuItemBorderThicknessValue = 1;
        public int MenuItemBorderThicknessValue
        {
            get { return _MenuItemBorderThicknessValue; }
            set
            {
                if (_MenuItemBorderThicknessValue != value)
                {
                    _MenuItemBorderThicknessValue = value;
                    // Both names are raised, so bindings to the derived Thickness refresh along
                    // with the raw number. With autosave on, this means two writes per change.
                    SendPropertyChanged("MenuItemBorderThicknessValue");
                    SendPropertyChanged("MenuItemBorderThickness");
                }
            }
        }


        public Thickness MenuItemBorderThickness
        {
            // Builds a uniform Thickness on every read from the stored integer; for example, 1
            // gives 1 on all four sides. There is no setter, so changes go through
            // MenuItemBorderThicknessValue.
            get { return new Thickness(_MenuItemBorderThicknessValue); }
        }

        [System.Runtime.Serialization.DataMember]
        int _MenuItemBorderCornerRadiusValue = 2;
        public int MenuItemBorderCornerRadiusValue
        {
            get { return _MenuItemBorderCornerRadiusValue; }
            set
            {
                if (_MenuItemBorderCornerRadiusValue != value)
                {
                    _MenuItemBorderCornerRadiusValue = value;
                    // Like the thickness, this raises both the raw name and the derived
                    // CornerRadius name. With autosave on, that is two saves.
                    SendPropertyChanged("MenuItemBorderCornerRadiusValue");
                    SendPropertyChanged("MenuItemBorderCornerRadius");
                }
            }
        }


        public CornerRadius MenuItemBorderCornerRadius
        {
            // Builds a uniform CornerRadius on every read; the default 2 rounds all four corners
            // by 2.
            get { return new CornerRadius(_MenuItemBorderCornerRadiusValue); }
        }

        /// <summary>
        /// The four channels each default separately: red 255, green 255, blue 0 and alpha 255.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        byte _MenuItemBorderColorRed = 255;
        public byte MenuItemBorderColorRed
        {
            get { return _MenuItemBorderColorRed; }
            set
            {
                if (_MenuItemBorderColorRed != value)
                {
                    _MenuItemBorderColorRed = value;
                    SendPropertyChanged("MenuItemBorderColorRed");
                    // Each colour channel raises its own name plus MenuItemBorderBrush, so a bound
                    // brush is rebuilt after any channel changes.
                    SendPropertyChanged("MenuItemBorderBrush");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        byte _MenuItemBorderColorGreen = 255;
        public byte MenuItemBorderColorGreen
        {
            get { return _MenuItemBorderColorGreen; }
            set
            {
                if (_MenuItemBorderColorGreen != value)
                {
                    _MenuItemBorderColorGreen = value;
                    SendPropertyChanged("MenuItemBorderColorGreen");
                    SendPropertyChanged("MenuItemBorderBrush");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        byte _MenuItemBorderColorBlue = 0;
        public byte MenuItemBorderColorBlue
        {
            get { return _MenuItemBorderColorBlue; }
            set
            {
                if (_MenuItemBorderColorBlue != value)
                {
                    _MenuItemBorderColorBlue = value;
                    SendPropertyChanged("MenuItemBorderColorBlue");
                    SendPropertyChanged("MenuItemBorderBrush");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        byte _MenuItemBorderColorA = 255;
        public byte MenuItemBorderColorA
        {
            get { return _MenuItemBorderColorA; }
            set
            {
                if (_MenuItemBorderColorA != value)
                {
                    _MenuItemBorderColorA = value;
                    SendPropertyChanged("MenuItemBorderColorA");
                    // Alpha follows the same two-event pattern as the colour channels. Setting it
                    // to 0 makes the border fully transparent whatever the other three channels
                    // hold.
                    SendPropertyChanged("MenuItemBorderBrush");
                }
            }
        }


        public Brush MenuItemBorderBrush
        {
            // Builds a new SolidColorBrush on every read from the four channels, in A, R, G, B
            // order. With the defaults 255, 255, 255, 0 the result is opaque yellow. Each read
            // returns a separate brush object.
            get { return new SolidColorBrush(Color.FromArgb(_MenuItemBorderColorA, _MenuItemBorderColorRed, _MenuItemBorderColorGreen, _MenuItemBorderColorBlue)); }
        }

        [System.Runtime.Serialization.DataMember]
        int _MenuItemAnimationMilliseconds = 100;
        /// <summary>
        /// Defaults to 100 milliseconds and has no fallback. A 0 read from the file is returned as
        /// 0.
        /// </summary>
        public int MenuItemAnimationMilliseconds
        {
            get { return _MenuItemAnimationMilliseconds; }
            set
            {
                if (_MenuItemAnimationMilliseconds != value)
                {
                    _MenuItemAnimationMilliseconds = value;
                    SendPropertyChanged("MenuItemAnimationMilliseconds");
                }
            }
        }

        #endregion

        #region IsUseScanCode
        [System.Runtime.Serialization.DataMember]
        bool _IsUseScanCode = false;
        /// <summary>
        /// Sử dụng mã vạch
        /// Nếu sử dụng mã vạch, trang add file mã vạch sẽ mặc định là add file excel
        /// </summary>
        public bool IsUseScanCode
        {
            // Defaults to false. Setting it changes only this flag; no other setting is adjusted.
            get { return _IsUseScanCode; }
            set
            {
                if (_IsUseScanCode != value)
                {
                    _IsUseScanCode = value;
                    SendPropertyChanged("IsUseScanCode");
                }
            }
        }
        #endregion

        #region POS_SearchingMaterial
        /// <summary>
        /// The POS item search defaults to StartWith, while stock-note number lookup below defaults
        /// to Contain.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        Enum_SearchString _POS_SearchingMaterial = Enum_SearchString.StartWith;
        public Enum_SearchString POS_SearchingMaterial
        {
            get { return _POS_SearchingMaterial; }
            set
            {
                if (_POS_SearchingMaterial != value)
                {
                    _POS_SearchingMaterial = value;
                    SendPropertyChanged("POS_SearchingMaterial");
                }
            }
        }
        #endregion



        #region POS_Material_NotNeedSpaceWhenFilter

        /// <summary>
        /// Defaults to false. It is a plain persisted switch.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _POS_Material_NotNeedSpaceWhenFilter = false;
        public bool POS_Material_NotNeedSpaceWhenFilter
        {
            get { return _POS_Material_NotNeedSpaceWhenFilter; }
            set
            {
                if (_POS_Material_NotNeedSpaceWhenFilter != value)
                {
                    _POS_Material_NotNeedSpaceWhenFilter = value;
                    SendPropertyChanged("POS_Material_NotNeedSpaceWhenFilter");
                }
            }
        }
        #endregion



        #region POS_Material_MinLenWhenFilter
        [System.Runtime.Serialization.DataMember]
        int _POS_Material_MinLenWhenFilter = 0;
        /// <summary>
        /// Defaults to 0 and has no fallback; the value is returned as stored.
        /// </summary>
        public int POS_Material_MinLenWhenFilter
        {
            get { return _POS_Material_MinLenWhenFilter; }
            set
            {
                if (_POS_Material_MinLenWhenFilter != value)
                {
                    _POS_Material_MinLenWhenFilter = value;
                    SendPropertyChanged("POS_Material_MinLenWhenFilter");
                }
            }
        }
        #endregion

        #region POS_GetMinLenWhenDisplayItemCodeInPos
        /// <summary>
        /// The initial value is 13, the same as the stock-side display length and the maximum code
        /// length further down.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        int _POS_MinLenWhenDisplayItemCodeInPos = 13;
        public int POS_MinLenWhenDisplayItemCodeInPos
        {
            get { return _POS_MinLenWhenDisplayItemCodeInPos; }
            set
            {
                if (_POS_MinLenWhenDisplayItemCodeInPos != value)
                {
                    _POS_MinLenWhenDisplayItemCodeInPos = value;
                    SendPropertyChanged("POS_MinLenWhenDisplayItemCodeInPos");
                }
            }
        }
        #endregion

        #region POS_Material_RoundPriceValue
        [System.Runtime.Serialization.DataMember]
        int? _POS_Material_RoundPriceValue = null;
        /// <summary>
        /// Làm tròn giá tiền của hóa đơn POS
        /// </summary>
        public int? POS_Material_RoundPriceValue
        {
            // Unlike the other nullable settings, no default is substituted here. Null is returned
            // to callers unchanged.
            get { return _POS_Material_RoundPriceValue; }
            set
            {
                if (_POS_Material_RoundPriceValue != value)
                {
                    _POS_Material_RoundPriceValue = value;
                    SendPropertyChanged("POS_Material_RoundPriceValue");
                }
            }
        }
        #endregion

        #region IsNot_AutoStart_NetworkGetDataService
        /// <summary>
        /// DefaultValue is only metadata and does not set the field; the false comes from the
        /// initializer. When this flag is true, CheckAutoStart starts nothing.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(false)]
        bool _IsNot_AutoStart_NetworkGetDataService = false;
        /// <summary>
        /// Có tự tắt tự bật chương trình NetworkGetDataService hay không
        /// </summary>
        public bool IsNot_AutoStart_NetworkGetDataService
        {
            get { return _IsNot_AutoStart_NetworkGetDataService; }
            set
            {
                if (_IsNot_AutoStart_NetworkGetDataService != value)
                {
                    _IsNot_AutoStart_NetworkGetDataService = value;
                    SendPropertyChanged("IsNot_AutoStart_NetworkGetDataService");
                }
            }
        }
        #endregion

        #region Network_NotRaiseMessgeWhenCannotConnect

        /// <summary>
        /// The DefaultValue attribute here is also metadata only. The initializer gives the actual
        /// false.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(false)]
        bool _Network_NotRaiseMessgeWhenCannotConnect = false;
        /// <summary>
        /// Log quá trình không thể kết nối đến server
        /// </summary>
        public bool Network_NotRaiseMessgeWhenCannotConnect
        {
            get { return _Network_NotRaiseMessgeWhenCannotConnect; }
            set
            {
                if (_Network_NotRaiseMessgeWhenCannotConnect != value)
                {
                    _Network_NotRaiseMessgeWhenCannotConnect = value;
                    SendPropertyChanged("Network_NotRaiseMessgeWhenCannotConnect");
                }
            }
        }
        #endregion

        #region IsNotPrintBillWhenCusPay
        /// <summary>
        /// Defaults to true, so a fresh configuration starts with bill printing off for this
        /// action.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IsNotPrintBillWhenCusPay = true;
        /// <summary>
        /// Không in bill khi bấm CusPay
        /// </summary>
        public bool IsNotPrintBillWhenCusPay
        {
            get { return _IsNotPrintBillWhenCusPay; }
            set
            {
                if (_IsNotPrintBillWhenCusPay != value)
                {
                    _IsNotPrintBillWhenCusPay = value;
                    SendPropertyChanged("IsNotPrintBillWhenCusPay");
                }
            }
        }
        #endregion

        #region IsCheckServerVersion
        /// <summary>
        /// Defaults to true, which keeps CheckAutoStart from calling HardCodeConnectSever. Only
        /// false lets a callback that has been set run there.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IsNotHardCodeServerConnect = true;
        /// <summary>
        /// Có chọn tailieu họ hay k
        /// </summary>
        public bool IsNotHardCodeServerConnect
        {
            get { return _IsNotHardCodeServerConnect; }
            set
            {
                if (_IsNotHardCodeServerConnect != value)
                {
                    _IsNotHardCodeServerConnect = value;
                    SendPropertyChanged("IsNotHardCodeServerConnect");
                }
            }
        }
        #endregion

        #region IsShowButtonSelectCustomer
        /// <summary>
        /// Defaults to true. It is a plain persisted switch.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IsShowButtonSelectCustomer = true;
        /// <summary>
        /// Ẩn hiện button chọn khách hàng trên REPORT
        /// </summary>
        public bool IsShowButtonSelectCustomer
        {
            get { return _IsShowButtonSelectCustomer; }
            set
            {
                if (_IsShowButtonSelectCustomer != value)
                {
                    _IsShowButtonSelectCustomer = value;
                    SendPropertyChanged("IsShowButtonSelectCustomer");
                }
            }
        }
        #endregion


        #region ReportNXT__IsNotShowGiaVon/ReportNXT__IsNotShowGrpMaterial

        /// <summary>
        /// Both NXT report switches default to true, so a fresh configuration starts with these
        /// columns left out.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _ReportNXT_IsNotShowGiaVon = true;
        /// <summary>
        /// Check in danh sách nhh nxt không in cột giá đơn vị và thành tiền
        /// </summary>
        public bool ReportNXT_IsNotShowGiaVon
        {
            get { return _ReportNXT_IsNotShowGiaVon; }
            set
            {
                if (_ReportNXT_IsNotShowGiaVon != value)
                {
                    _ReportNXT_IsNotShowGiaVon = value;
                    SendPropertyChanged("ReportNXT_IsNotShowGiaVon");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        bool _ReportNXT_IsNotShowGrpMaterial = true;
        /// <summary>
        /// Check in danh sách nhh nxt không in nhóm hàng
        /// </summary>
        public bool ReportNXT_IsNotShowGrpMaterial
        {
            get { return _ReportNXT_IsNotShowGrpMaterial; }
            set
            {
                if (_ReportNXT_IsNotShowGrpMaterial != value)
                {
                    _ReportNXT_IsNotShowGrpMaterial = value;
                    SendPropertyChanged("ReportNXT_IsNotShowGrpMaterial");
                }
            }
        }



        /// <summary>
        /// Defaults to false, so serial or IMEI numbers are left out of this report until it is
        /// switched on.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _ReportNXT_IsShowSerialNumber = false;
        /// <summary>
        /// True nếu muốn in cả số serial number/IMEI
        /// </summary>
        public bool ReportNXT_IsShowSerialNumber
        {
            get { return _ReportNXT_IsShowSerialNumber; }
            set
            {
                if (_ReportNXT_IsShowSerialNumber != value)
                {
                    _ReportNXT_IsShowSerialNumber = value;
                    SendPropertyChanged("ReportNXT_IsShowSerialNumber");
                }
            }
        }
        #endregion


        #region Report_BanSiBanLe
        [System.Runtime.Serialization.DataMember]
        int _Report_BanSiBanLe = 0;
        /// <summary>
        /// Plain integer with a default of 0. The getter applies no fallback.
        /// </summary>
        public int Report_BanSiBanLe
        {
            get { return _Report_BanSiBanLe; }
            set
            {
                if (_Report_BanSiBanLe != value)
                {
                    _Report_BanSiBanLe = value;
                    SendPropertyChanged("Report_BanSiBanLe");
                }
            }
        }
        #endregion

        #region Material_MinLenWhenDisplayItemCodeInStock
        [System.Runtime.Serialization.DataMember]
        int _Material_MinLenWhenDisplayItemCodeInStock = 13;
        /// <summary>
        /// Defaults to 13 and has no fallback, so a 0 from the file stays 0.
        /// </summary>
        public int Material_MinLenWhenDisplayItemCodeInStock
        {
            get { return _Material_MinLenWhenDisplayItemCodeInStock; }
            set
            {
                if (_Material_MinLenWhenDisplayItemCodeInStock != value)
                {
                    _Material_MinLenWhenDisplayItemCodeInStock = value;
                    SendPropertyChanged("Material_MinLenWhenDisplayItemCodeInStock");
                }
            }
        }
        #endregion

        #region Material_MaxLenOfMaterialCode
        [System.Runtime.Serialization.DataMember]
        int _Material_MaxLenOfMaterialCode = 13;
        /// <summary>
        /// Defaults to 13. Nothing here checks it against the display-length settings.
        /// </summary>
        public int Material_MaxLenOfMaterialCode
        {
            get { return _Material_MaxLenOfMaterialCode; }
            set
            {
                if (_Material_MaxLenOfMaterialCode != value)
                {
                    _Material_MaxLenOfMaterialCode = value;
                    SendPropertyChanged("Material_MaxLenOfMaterialCode");
                }
            }
        }
        #endregion

        #region IOStock_WayToGetPrice4Input

        [System.Runtime.Serialization.DataMember]
        int _ChangeStockConfig_WayToGetPrice4ChangeStock = 1;
        /// <summary>
        /// Giá nhập kho
        /// </summary>
        public int ChangeStockConfig_WayToGetPrice4ChangeStock
        {
            get
            {
                // A stored 0 becomes 1 directly in the field, with no event. Negative values are
                // returned as stored.
                if (_ChangeStockConfig_WayToGetPrice4ChangeStock == 0)
                    _ChangeStockConfig_WayToGetPrice4ChangeStock = 1;

                return _ChangeStockConfig_WayToGetPrice4ChangeStock;
            }
            set
            {
                if (_ChangeStockConfig_WayToGetPrice4ChangeStock != value)
                {
                    _ChangeStockConfig_WayToGetPrice4ChangeStock = value;
                    SendPropertyChanged("ChangeStockConfig_WayToGetPrice4ChangeStock");
                }
            }
        }
        [System.Runtime.Serialization.DataMember]
        int _OrderBillConfig_WayToGetPrice4OrderBill4Output = 2;
        /// <summary>
        /// Giá xuất kho
        /// </summary>
        public int OrderBillConfig_WayToGetPrice4OrderBill4Output
        {
            get
            {
                // A stored 0 becomes 2 directly in the field, with no event. That makes 2 both the
                // initializer and the fallback.
                if (_OrderBillConfig_WayToGetPrice4OrderBill4Output == 0)
                    _OrderBillConfig_WayToGetPrice4OrderBill4Output = 2;

                return _OrderBillConfig_WayToGetPrice4OrderBill4Output;
            }
            set
            {
                if (_OrderBillConfig_WayToGetPrice4OrderBill4Output != value)
                {
                    _OrderBillConfig_WayToGetPrice4OrderBill4Output = value;
                    SendPropertyChanged("OrderBillConfig_WayToGetPrice4OrderBill4Output");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        int _WayGetWholePrice = 1;
        public int WayGetWholePrice
        {
            get
            {
                // A stored 0 becomes 1 directly in the field, following the same pattern as the
                // stock-change price way above.
                if (_WayGetWholePrice == 0)
                    _WayGetWholePrice = 1;

                return _WayGetWholePrice;
            }
            set
            {
                if (_WayGetWholePrice != value)
                {
                    _WayGetWholePrice = value;
                    SendPropertyChanged("WayGetWholePrice");
                }
            }
        }
        #endregion

        #region NumOfDateWillDate

        [System.Runtime.Serialization.DataMember]
        int _IOStock_NumOfDayWillPayment = 7;
        /// <summary>
        /// Defaults to 7 and is returned as stored; 0 and negative values get no fallback.
        /// </summary>
        public int IOStock_NumOfDayWillPayment
        {
            get { return _IOStock_NumOfDayWillPayment; }
            set
            {
                if (_IOStock_NumOfDayWillPayment != value)
                {
                    _IOStock_NumOfDayWillPayment = value;
                    SendPropertyChanged("IOStock_NumOfDayWillPayment");
                }
            }
        }
        #endregion

        #region IOStock_CreateNewBillAfterPrint
        [System.Runtime.Serialization.DataMember]

        bool _IOStock_CreateNewBillAfterPrint = false;
        /// <summary>
        /// Defaults to false. It is a plain persisted switch.
        /// </summary>
        public bool IOStock_CreateNewBillAfterPrint
        {
            get { return _IOStock_CreateNewBillAfterPrint; }
            set
            {
                if (_IOStock_CreateNewBillAfterPrint != value)
                {
                    _IOStock_CreateNewBillAfterPrint = value;
                    SendPropertyChanged("IOStock_CreateNewBillAfterPrint");
                }
            }
        }
        #endregion

        #region IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting = false;
        /// <summary>
        /// Hiển thị nhóm hàng khi in lên bảng kê N-X
        /// </summary>
        public bool IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting
        {
            // Defaults to false, kept apart from IOStock_IsShowDetailSummary_GrpMaterial above,
            // which defaults to true.
            get { return _IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting; }
            set
            {
                if (_IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting != value)
                {
                    _IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting = value;
                    SendPropertyChanged("IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting");
                }
            }
        }
        #endregion

        #region IOStock_AllowChangeUserOwner4IOStock
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_AllowChangeUserOwner4IOStock = false;
        /// <summary>
        /// Cho phép thay đổi người nhập cho phiếu N-X
        /// </summary>
        public bool IOStock_AllowChangeUserOwner4IOStock
        {
            // Defaults to false. It is a plain persisted switch.
            get { return _IOStock_AllowChangeUserOwner4IOStock; }
            set
            {
                if (_IOStock_AllowChangeUserOwner4IOStock != value)
                {
                    _IOStock_AllowChangeUserOwner4IOStock = value;
                    SendPropertyChanged("IOStock_AllowChangeUserOwner4IOStock");
                }
            }
        }
        #endregion

        #region IOStock_IsSaveOutputStockDataPayment
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsSaveOutputStockDataPayment = false;
        /// <summary>
        /// Có lưu thông tin thanh toán cho phiếu xuất hay không /mặc định k lưu
        /// </summary>
        public bool IOStock_IsSaveOutputStockDataPayment
        {
            // Defaults to false, so payment data is not saved for output notes unless this is
            // switched on.
            get { return _IOStock_IsSaveOutputStockDataPayment; }
            set
            {
                if (_IOStock_IsSaveOutputStockDataPayment != value)
                {
                    _IOStock_IsSaveOutputStockDataPayment = value;
                    SendPropertyChanged("IOStock_IsSaveOutputStockDataPayment");
                }
            }
        }
        #endregion

        #region IOStock_JustDisplayMaterialBySupplier
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_JustDisplayMaterialBySupplier = false;
        /// <summary>
        /// Chỉ hiển thị mã hàng theo nhà cho voi cac phieu nxt cho phép ng dùng tu lp them sua , coi nhà tài trợ mới có quyền này , cấu hình quyeenf hieern mặt hàng theo nhà cung cấp hiển thị
        /// </summary>
        public bool IOStock_JustDisplayMaterialBySupplier
        {
            // Defaults to false. It works alongside NumSupplierOfMaterial, which defaults to many
            // suppliers.
            get { return _IOStock_JustDisplayMaterialBySupplier; }
            set
            {
                if (_IOStock_JustDisplayMaterialBySupplier != value)
                {
                    _IOStock_JustDisplayMaterialBySupplier = value;
                    SendPropertyChanged("IOStock_JustDisplayMaterialBySupplier");
                }
            }
        }
        #endregion

        #region IOStock_DisplayPlanQuantity
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_DisplayPlanQuantity = false;
        /// <summary>
        /// Cho phép hiển thị số lượng kế hoạch.Nếu phiếu NX là phiếu xuất chuyển kho là chuyen , có số lưopựong thuc teea
        /// </summary>
        public bool IOStock_DisplayPlanQuantity
        {
            get { return _IOStock_DisplayPlanQuantity; }
            set
            {
                if (_IOStock_DisplayPlanQuantity != value)
                {
                    _IOStock_DisplayPlanQuantity = value;
                    SendPropertyChanged("IOStock_DisplayPlanQuantity");
                }
            }
        }
        #endregion

        #region IOStock_DisplayNote
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_DisplayNote = false;
        /// <summary>
        /// Cho phép hiển thị ghi chú dòng hàng ở phiếu N-X
        /// </summary>
        public bool IOStock_DisplayNote
        {
            get { return _IOStock_DisplayNote; }
            set
            {
                if (_IOStock_DisplayNote != value)
                {
                    _IOStock_DisplayNote = value;
                    SendPropertyChanged("IOStock_DisplayNote");
                }
            }
        }
        #endregion

        #region IOStock_DisplayExpireDate4Used
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_DisplayExpireDate4Used = false;
        /// <summary>
        /// Cho phép hiển thị hạn sử dụng trong phiếu NX
        /// </summary>
        public bool IOStock_DisplayExpireDate4Used
        {
            get { return _IOStock_DisplayExpireDate4Used; }
            set
            {
                if (_IOStock_DisplayExpireDate4Used != value)
                {
                    _IOStock_DisplayExpireDate4Used = value;
                    SendPropertyChanged("IOStock_DisplayExpireDate4Used");
                }
            }
        }
        #endregion

        #region IOStock_DisplayItemNumberLine
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_DisplayItemNumberLine = false;
        /// <summary>
        /// Số dòng hàng, Cho phép tự sắp xếp theo số dòng đôi khi 1 bill có 12 dòng mà chỉ muốn lấy ra 1 2 dòng thì sắp xếp lại giúp. Đảm bảo bảng kê sếp đúng yêu cầu
        /// </summary>
        public bool IOStock_DisplayItemNumberLine
        {
            get { return _IOStock_DisplayItemNumberLine; }
            set
            {
                if (_IOStock_DisplayItemNumberLine != value)
                {
                    _IOStock_DisplayItemNumberLine = value;
                    SendPropertyChanged("IOStock_DisplayItemNumberLine");
                }
            }
        }
        #endregion

        #region IOStock_CanImportIODetailFromExelClipBoard
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_CanImportIODetailFromExelClipBoard = false;
        /// <summary>
        /// Có cho phép copy từ ECXEL vào không
        /// </summary>
        public bool IOStock_CanImportIODetailFromExelClipBoard
        {
            get { return _IOStock_CanImportIODetailFromExelClipBoard; }
            set
            {
                if (_IOStock_CanImportIODetailFromExelClipBoard != value)
                {
                    _IOStock_CanImportIODetailFromExelClipBoard = value;
                    SendPropertyChanged("IOStock_CanImportIODetailFromExelClipBoard");
                }
            }
        }
        #endregion

        #region IOStock_WayToFindIONUmber
        [System.Runtime.Serialization.DataMember]
        Enum_SearchString _IOStock_WayToFindIONUmber = Enum_SearchString.Contain;
        /// <summary>
        /// Defaults to Contain, unlike the POS item search, which starts with StartWith.
        /// </summary>
        public Enum_SearchString IOStock_WayToFindIONUmber
        {
            get { return _IOStock_WayToFindIONUmber; }
            set
            {
                if (_IOStock_WayToFindIONUmber != value)
                {
                    _IOStock_WayToFindIONUmber = value;
                    SendPropertyChanged("IOStock_WayToFindIONUmber");
                }
            }
        }
        #endregion

        #region IOStock_NewDetailWillBeOnTheTop
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_NewDetailWillBeOnTheTop = false;
        public bool IOStock_NewDetailWillBeOnTheTop
        {
            get { return _IOStock_NewDetailWillBeOnTheTop; }
            set
            {
                if (_IOStock_NewDetailWillBeOnTheTop != value)
                {
                    _IOStock_NewDetailWillBeOnTheTop = value;
                    SendPropertyChanged("IOStock_NewDetailWillBeOnTheTop");
                }
            }
        }
        #endregion

        #region IOStock_GroupItemAndSumQuantity
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_GroupItemAndSumQuantity = false;
        /// <summary>
        /// True thì khi add cùng item code/itemid, giá thì nó sẽ tự động hiểu là 1 và cộng dồn lại
        /// </summary>
        public bool IOStock_GroupItemAndSumQuantity
        {
            // IsUseSerialNumber forces this to false whenever serial numbers are switched on.
            // Setting it to true afterwards is still allowed.
            get { return _IOStock_GroupItemAndSumQuantity; }
            set
            {
                if (_IOStock_GroupItemAndSumQuantity != value)
                {
                    _IOStock_GroupItemAndSumQuantity = value;
                    SendPropertyChanged("IOStock_GroupItemAndSumQuantity");
                }
            }
        }
        #endregion

        #region IOStock_IsShowOrderBill
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsShowOrderBill = false;
        /// <summary>
        /// Hiển thị đơn hàng
        /// </summary>
        public bool IOStock_IsShowOrderBill
        {
            get { return _IOStock_IsShowOrderBill; }
            // A compact setter with the same rule: it raises only on a real change.
            set { if (_IOStock_IsShowOrderBill != value) { _IOStock_IsShowOrderBill = value; SendPropertyChanged("IOStock_IsShowOrderBill"); } }
        }
        #endregion

        #region IOStock_IsInsertSameItemCode
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsInsertSameItemCode = false;
        /// <summary>
        /// Có cho tự sinh 2 hay k
        /// </summary>
        public bool IOStock_IsInsertSameItemCode
        {
            get { return _IOStock_IsInsertSameItemCode; }
            set
            {
                if (_IOStock_IsInsertSameItemCode != value)
                {
                    _IOStock_IsInsertSameItemCode = value;
                    SendPropertyChanged("IOStock_IsInsertSameItemCode");
                }
            }
        }
        #endregion

        #region IOStock_IsDisplaySupplierDebtBill
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsDisplaySupplierDebtBill = false;
        public bool IOStock_IsDisplaySupplierDebtBill
        {
            get { return _IOStock_IsDisplaySupplierDebtBill; }
            // Defaults to false, set and raised in the same single-line form.
            set { if (_IOStock_IsDisplaySupplierDebtBill != value) { _IOStock_IsDisplaySupplierDebtBill = value; SendPropertyChanged("IOStock_IsDisplaySupplierDebtBill"); } }
        }
        #endregion

        #region IOStock_IsDisplaySpend
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsDisplaySpend = false;
        public bool IOStock_IsDisplaySpend
        {
            get { return _IOStock_IsDisplaySpend; }
            set { if (_IOStock_IsDisplaySpend != value) { _IOStock_IsDisplaySpend = value; SendPropertyChanged("IOStock_IsDisplaySpend"); } }
        }
        #endregion

        #region IOStock_IsDisplayAssignPriceCost
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsDisplayAssignPriceCost = false;
        /// <summary>
        /// Hiện nút phân bổ chi phí cho lips de dang hơn khi nhập hàng
        /// </summary>
        public bool IOStock_IsDisplayAssignPriceCost
        {
            get { return _IOStock_IsDisplayAssignPriceCost; }
            set
            {
                if (_IOStock_IsDisplayAssignPriceCost != value)
                {
                    _IOStock_IsDisplayAssignPriceCost = value;
                    SendPropertyChanged("IOStock_IsDisplayAssignPriceCost");
                }
            }
        }
        #endregion

        #region IOStock_DistributeByValue
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_DistributeByValue = true;
        /// <summary>
        /// Phân bổ theo giá trị
        /// </summary>
        public bool IOStock_DistributeByValue
        {
            // Defaults to true, unlike most IOStock switches.
            get { return _IOStock_DistributeByValue; }
            set { if (_IOStock_DistributeByValue != value) { _IOStock_DistributeByValue = value; SendPropertyChanged("IOStock_DistributeByValue"); } }
        }
        #endregion

        #region IOStock_IsNotRoundPriceFromMaterial

        [System.Runtime.Serialization.DataMember]
        bool _IOStock_IsNotRoundPriceFromMaterial = false;
        /// <summary>
        /// Cho phép giá nhập được sử ly lẻ tối thiểu, nếu giá nhập nhỏ hơn giá bán của chính nhà cung cấp đó thì mới cho phép
        /// </summary>
        public bool IOStock_IsNotRoundPriceFromMaterial
        {
            // Defaults to false. It is a plain persisted switch.
            get { return _IOStock_IsNotRoundPriceFromMaterial; }
            set
            {
                if (_IOStock_IsNotRoundPriceFromMaterial != value)
                {
                    _IOStock_IsNotRoundPriceFromMaterial = value;
                    SendPropertyChanged("IOStock_IsNotRoundPriceFromMaterial");
                }
            }
        }
        #endregion

        #region IOStock_Input_ForeignCurrency
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_Input_ForeignCurrency = false;
        /// <summary>
        /// Cho phép nhập liệu theo ngoại tệ
        /// </summary>
        public bool IOStock_Input_ForeignCurrency
        {
            // Defaults to false. It is stored and raised on its own, with no linked currency
            // settings here.
            get { return _IOStock_Input_ForeignCurrency; }
            set
            {
                if (_IOStock_Input_ForeignCurrency != value)
                {
                    _IOStock_Input_ForeignCurrency = value;
                    SendPropertyChanged("IOStock_Input_ForeignCurrency");
                }
            }
        }
        #endregion

        #region IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper
        /// <summary>
        /// Có cho serial number, imei trong phiếu này đụng độ với cái ở trong phiếu khác hay không
        /// Không cho serialnumber/imei trùng trên phiếu
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper = false;
        /// <summary>
        /// Defaults to false, so by default the same serial or IMEI may appear again.
        /// </summary>
        public bool IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper
        {
            get { return _IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper; }
            set
            {
                if (_IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper != value)
                {
                    _IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper = value;
                    SendPropertyChanged("IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper");
                }
            }
        }
        #endregion


        #region IOStock_SortByItemCodeBeforePrint
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_SortByItemCodeBeforePrint = false;
        /// <summary>
        /// Defaults to false. It is a plain persisted switch.
        /// </summary>
        public bool IOStock_SortByItemCodeBeforePrint
        {
            get { return _IOStock_SortByItemCodeBeforePrint; }
            set
            {
                if (_IOStock_SortByItemCodeBeforePrint != value)
                {
                    _IOStock_SortByItemCodeBeforePrint = value;
                    SendPropertyChanged("IOStock_SortByItemCodeBeforePrint");
                }
            }
        }
        #endregion

        #region IOStock_GroupCodeNamePriceBeforePrint

        /// <summary>
        /// In Bill c p voi cac pieu nx , moĩ line nhom nhung mwst hang co cac thuoc tinh meo code,name, price ,mathang xuat hien 1 lan
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_GroupCodeNamePriceBeforePrint = false;
        /// <summary>
        /// IsUseSerialNumber sets this to true when serial numbers are switched on.
        /// </summary>
        public bool IOStock_GroupCodeNamePriceBeforePrint
        {
            get { return _IOStock_GroupCodeNamePriceBeforePrint; }
            set
            {
                if (_IOStock_GroupCodeNamePriceBeforePrint != value)
                {
                    _IOStock_GroupCodeNamePriceBeforePrint = value;
                    SendPropertyChanged("IOStock_GroupCodeNamePriceBeforePrint");
                }
            }
        }
        #endregion


        #region Tự thêm vào

        [System.Runtime.Serialization.DataMember]
        bool _IOStock_DisplaySerialNumberWhenPrint = false;
        /// <summary>
        /// Also forced to true by IsUseSerialNumber. It keeps its value when serial numbers are
        /// switched off again.
        /// </summary>
        public bool IOStock_DisplaySerialNumberWhenPrint
        {
            get
            {
                return _IOStock_DisplaySerialNumberWhenPrint;
            }
            set
            {
                if (_IOStock_DisplaySerialNumberWhenPrint != value)
                {
                    _IOStock_DisplaySerialNumberWhenPrint = value;
                    SendPropertyChanged("IOStock_DisplaySerialNumberWhenPrint");
                }
            }
        }
        #endregion

        #region IOStock_DisplayItemCodeWhenPrint
        //HIỂN THỊ MÃ HÀNG LÊN PHIẾU NX
        [System.Runtime.Serialization.DataMember]
        bool _IOStock_DisplayItemCodeWhenPrint = true;
        /// <summary>
        /// Defaults to true, so item codes appear on printed notes in a fresh configuration.
        /// </summary>
        public bool IOStock_DisplayItemCodeWhenPrint
        {
            get { return _IOStock_DisplayItemCodeWhenPrint; }
            set
            {
                if (_IOStock_DisplayItemCodeWhenPrint != value)
                {
                    _IOStock_DisplayItemCodeWhenPrint = value;
                    SendPropertyChanged("IOStock_DisplayItemCodeWhenPrint");
                }
            }
        }
        #endregion

        #region POS Setting

        [System.Runtime.Serialization.DataMember]
        int _POS_RouteOfPOS = 0;
        public int POS_RouteOfPOS
        {
            // A stored 0 becomes 1 directly in the field, with no event. Other values, negative
            // ones included, are returned as stored.
            get { if (_POS_RouteOfPOS == 0)_POS_RouteOfPOS = 1; return _POS_RouteOfPOS; }
            set
            {
                if (_POS_RouteOfPOS != value)
                {
                    _POS_RouteOfPOS = value;
                    SendPropertyChanged("POS_RouteOfPOS");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _OnlyAddItem4UserSale = true;
        /// <summary>
        /// Defaults to true. It is a plain persisted switch.
        /// </summary>
        public bool OnlyAddItem4UserSale
        {
            get { return _OnlyAddItem4UserSale; }
            set
            {
                if (_OnlyAddItem4UserSale != value)
                {
                    _OnlyAddItem4UserSale = value;
                    SendPropertyChanged("OnlyAddItem4UserSale");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        int _POS_FocusWhenBeginEditOfPOS = 0;
        public int POS_FocusWhenBeginEditOfPOS
        {
            // Same pattern: 0 becomes 1 in the field without raising PropertyChanged.
            get { if (_POS_FocusWhenBeginEditOfPOS == 0)_POS_FocusWhenBeginEditOfPOS = 1; return _POS_FocusWhenBeginEditOfPOS; }
            set
            {
                if (_POS_FocusWhenBeginEditOfPOS != value)
                {
                    _POS_FocusWhenBeginEditOfPOS = value;
                    SendPropertyChanged("POS_FocusWhenBeginEditOfPOS");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _POS_Alway_InsertNewItemWhenAdd = false;
        /// <summary>
        /// Defaults to false. It is a plain persisted switch.
        /// </summary>
        public bool POS_Alway_InsertNewItemWhenAdd
        {
            get { return _POS_Alway_InsertNewItemWhenAdd; }
            set
            {
                if (_POS_Alway_InsertNewItemWhenAdd != value)
                {
                    _POS_Alway_InsertNewItemWhenAdd = value;
                    SendPropertyChanged("POS_Alway_InsertNewItemWhenAdd");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _POS_DisplayMaterialImage = false;
        public bool POS_DisplayMaterialImage
        {
            get { return _POS_DisplayMaterialImage; }
            set { if (_POS_DisplayMaterialImage != value) { _POS_DisplayMaterialImage = value; SendPropertyChanged("POS_DisplayMaterialImage"); } }
        }

        [System.Runtime.Serialization.DataMember]
        int _POS_MaterialImageHeight = 0;
        public int POS_MaterialImageHeight
        {
            // Zero or negative becomes 80 directly in the field. Example: a file holding 0 reads
            // back as 80, but 80 is stored only with the next save.
            get { if (_POS_MaterialImageHeight <= 0) _POS_MaterialImageHeight = 80; return _POS_MaterialImageHeight; }
            set { if (_POS_MaterialImageHeight != value) { _POS_MaterialImageHeight = value; SendPropertyChanged("POS_MaterialImageHeight"); } }
        }

        [System.Runtime.Serialization.DataMember]
        bool _POS_DisplayUserDiscount = false;
        public bool POS_DisplayUserDiscount
        {
            get { return _POS_DisplayUserDiscount; }
            // The POS switches from here down are single-line properties with the same change-only
            // raise.
            set { if (_POS_DisplayUserDiscount != value) { _POS_DisplayUserDiscount = value; SendPropertyChanged("POS_DisplayUserDiscount"); } }
        }

        [System.Runtime.Serialization.DataMember]
        bool _POS_AlowSellItemNotPrice = false;
        public bool POS_AlowSellItemNotPrice
        {
            get { return _POS_AlowSellItemNotPrice; }
            set { if (_POS_AlowSellItemNotPrice != value) { _POS_AlowSellItemNotPrice = value; SendPropertyChanged("POS_AlowSellItemNotPrice"); } }
        }
        [System.Runtime.Serialization.DataMember]
        bool _POS_AlowUseDiscountCard = false;
        public bool POS_AlowUseDiscountCard
        {
            get { return _POS_AlowUseDiscountCard; }
            set { if (_POS_AlowUseDiscountCard != value) { _POS_AlowUseDiscountCard = value; SendPropertyChanged("POS_AlowUseDiscountCard"); } }
        }

        [System.Runtime.Serialization.DataMember]
        bool _POS_AlowUseDiscountVoucher = false;
        public bool POS_AlowUseDiscountVoucher
        {
            get { return _POS_AlowUseDiscountVoucher; }
            set { if (_POS_AlowUseDiscountVoucher != value) { _POS_AlowUseDiscountVoucher = value; SendPropertyChanged("POS_AlowUseDiscountVoucher"); } }
        }

        [System.Runtime.Serialization.DataMember]
        bool _POS_DivideWhenMaterialCanKy = false;
        public bool POS_DivideWhenMaterialCanKy
        {
            get { return _POS_DivideWhenMaterialCanKy; }
            set { if (_POS_DivideWhenMaterialCanKy != value) { _POS_DivideWhenMaterialCanKy = value; SendPropertyChanged("POS_DivideWhenMaterialCanKy"); } }
        }

        /// <summary>
        /// Defaults to false. It is a plain persisted switch.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _POS_ExceptionCatcher_NoCatch = false;
        public bool POS_ExceptionCatcher_NoCatch
        {
            get { return _POS_ExceptionCatcher_NoCatch; }
            set { if (_POS_ExceptionCatcher_NoCatch != value) { _POS_ExceptionCatcher_NoCatch = value; SendPropertyChanged("POS_ExceptionCatcher_NoCatch"); } }
        }

        #endregion

        #region Sửa thêm vào như thế nào thì thêm tên file control đó vào new Type(Container thì đặt tên là Container)
        /// <summary>
        /// Phục vụ view có gì cần thêm thì cho vào đây
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _MaterialControl_DisplayGrpMaterial = false;
        /// <summary>
        /// MaterialControl_DisplayGrpMaterial
        /// </summary>
        public bool MaterialControl_DisplayGrpMaterial
        {
            // Defaults to false. It is a plain persisted switch.
            get { return _MaterialControl_DisplayGrpMaterial; }
            set
            {
                if (_MaterialControl_DisplayGrpMaterial != value)
                {
                    _MaterialControl_DisplayGrpMaterial = value;
                    SendPropertyChanged("MaterialControl_DisplayGrpMaterial");
                }

            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _MaterialControl_DisplaySellPrice = false;
        public bool MaterialControl_DisplaySellPrice
        {
            get { return _MaterialControl_DisplaySellPrice; }
            set { if (_MaterialControl_DisplaySellPrice != value) { _MaterialControl_DisplaySellPrice = value; SendPropertyChanged("MaterialControl_DisplaySellPrice"); } }
        }

        [System.Runtime.Serialization.DataMember]
        bool _MaterialCatalogy_ShowMaterialImage = false;
        public bool MaterialCatalogy_ShowMaterialImage
        {
            get { return _MaterialCatalogy_ShowMaterialImage; }
            set { if (_MaterialCatalogy_ShowMaterialImage != value) { _MaterialCatalogy_ShowMaterialImage = value; SendPropertyChanged("MaterialCatalogy_ShowMaterialImage"); } }
        }

        /// <summary>
        /// Defaults to false. It is a plain persisted switch.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _Category_CacheMaterialInLocal = false;
        /// <summary>
        /// Có cache các thông tin đã load hay không
        /// </summary>
        public bool Category_CacheMaterialInLocal
        {
            get { return _Category_CacheMaterialInLocal; }
            set
            {
                if (_Category_CacheMaterialInLocal != value)
                {
                    _Category_CacheMaterialInLocal = value;
                    SendPropertyChanged("Category_CacheMaterialInLocal");
                }
            }
        }

        /// <summary>
        /// Defaults to false, set and raised in single-line form.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _Category_IsCheckBarcode13 = false;
        /// <summary>
        /// Có xác nhận barcode 13 số hay k
        /// </summary>
        public bool Category_IsCheckBarcode13
        {
            get { return _Category_IsCheckBarcode13; }
            set { if (_Category_IsCheckBarcode13 != value) { _Category_IsCheckBarcode13 = value; SendPropertyChanged("Category_IsCheckBarcode13"); } }
        }

        /// <summary>
        /// Both supplier display switches default to true.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        bool _SupplierControl_ShowAddress = true;
        public bool SupplierControl_ShowAddress
        {
            get { return _SupplierControl_ShowAddress; }
            set
            {
                if (_SupplierControl_ShowAddress != value)
                {
                    _SupplierControl_ShowAddress = value;
                    SendPropertyChanged("SupplierControl_ShowAddress");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _SupplierControl_ShowTaxCode = true;
        public bool SupplierControl_ShowTaxCode
        {
            get { return _SupplierControl_ShowTaxCode; }
            set
            {
                if (_SupplierControl_ShowTaxCode != value)
                {
                    _SupplierControl_ShowTaxCode = value;
                    SendPropertyChanged("SupplierControl_ShowTaxCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        string _PrinterNameWhenPrintBillAtKitchen = "";
        public string PrinterNameWhenPrintBillAtKitchen
        {
            get
            {
                // A null or empty name is filled from PrinterHelper.DefaultPrinterName into the
                // field without an event, as for the bill printer. The kitchen, cashier and bill
                // printer names are stored separately, so each can differ.
                if (string.IsNullOrEmpty(_PrinterNameWhenPrintBillAtKitchen))
                    _PrinterNameWhenPrintBillAtKitchen = PrinterHelper.DefaultPrinterName;

                return _PrinterNameWhenPrintBillAtKitchen;
            }
            set
            {
                if (_PrinterNameWhenPrintBillAtKitchen != value)
                {
                    _PrinterNameWhenPrintBillAtKitchen = value;
                    SendPropertyChanged("PrinterNameWhenPrintBillAtKitchen");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        string _PrinterNameWhenPrintBillAtCashier = "";
        public string PrinterNameWhenPrintBillAtCashier
        {
            get
            {
                // Same fallback to the default printer, written silently into the field and saved
                // only with a later change or SaveConfig.
                if (string.IsNullOrEmpty(_PrinterNameWhenPrintBillAtCashier))
                    _PrinterNameWhenPrintBillAtCashier = PrinterHelper.DefaultPrinterName;

                return _PrinterNameWhenPrintBillAtCashier;
            }
            set
            {
                if (_PrinterNameWhenPrintBillAtCashier != value)
                {
                    _PrinterNameWhenPrintBillAtCashier = value;
                    SendPropertyChanged("PrinterNameWhenPrintBillAtCashier");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _IsDisplayItemByDate = false;
        /// <summary>
        /// Có hiẻn thị mặt hàng theo ngày hay không, nếu có thì hiển thị ngày hiện tại lấy từ điẻm
        /// </summary>
        public bool IsDisplayItemByDate
        {
            get { return _IsDisplayItemByDate; }
            set
            {
                if (_IsDisplayItemByDate != value)
                {
                    _IsDisplayItemByDate = value;
                    SendPropertyChanged("IsDisplayItemByDate");
                }
            }
        }

        /// <summary>
        /// Starts as an empty array, not null, so callers can enumerate it without a null check.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        long[] _IsDisplayItemByDate_GroupItemID = new long[] { };
        /// <summary>
        /// ID của nhóm đò theo ngày
        /// </summary>
        public long[] IsDisplayItemByDate_GroupItemID
        {
            get { return _IsDisplayItemByDate_GroupItemID; }
            set
            {
                // Arrays are compared by reference. Assigning a new array with the same contents
                // still raises and saves, while changing an element of the current array in place
                // raises nothing and triggers no autosave.
                if (_IsDisplayItemByDate_GroupItemID != value)
                {
                    _IsDisplayItemByDate_GroupItemID = value;
                    SendPropertyChanged("IsDisplayItemByDate_GroupItemID");
                }
            }
        }

        /// <summary>
        /// Defaults to PersonCartoon. It is a plain persisted enum.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        Enum_TableImageType _TableImageType = Enum_TableImageType.PersonCartoon;
        public Enum_TableImageType TableImageType
        {
            get { return _TableImageType; }
            set { if (_TableImageType != value) { _TableImageType = value; SendPropertyChanged("TableImageType"); } }
        }


        [System.Runtime.Serialization.DataMember]
        bool _IsPosTouch = true;
        /// <summary>
        /// Defaults to true. It is a plain persisted switch.
        /// </summary>
        public bool IsPosTouch
        {
            get { return _IsPosTouch; }
            set { if (_IsPosTouch != value) { _IsPosTouch = value; SendPropertyChanged("IsPosTouch"); } }
        }


        [System.Runtime.Serialization.DataMember]
        bool _SaveLog4Build = true;
        /// <summary>
        /// Defaults to true. It is a plain persisted switch.
        /// </summary>
        public bool SaveLog4Build
        {
            get { return _SaveLog4Build; }
            set { if (_SaveLog4Build != value) { _SaveLog4Build = value; SendPropertyChanged("SaveLog4Build"); } }
        }

        [System.Runtime.Serialization.DataMember]
        int _DiscountOnBuild_PercentDefault = 0;
        /// <summary>
        /// Phần trăm giảm giá mặc định
        /// </summary>
        public int DiscountOnBuild_PercentDefault
        {
            // Defaults to 0 and has no fallback or range check, so any integer is stored.
            get { return _DiscountOnBuild_PercentDefault; }
            set { if (_DiscountOnBuild_PercentDefault != value) { _DiscountOnBuild_PercentDefault = value; SendPropertyChanged("DiscountOnBuild_PercentDefault"); } }
        }

        [System.Runtime.Serialization.DataMember]
        bool _DiscountOnBuild_AllowChanngePercentAtBill = false;
        /// <summary>
        /// Cho phép thay đổi phần trăm giảm giá
        /// </summary>
        public bool DiscountOnBuild_AllowChanngePercentAtBill
        {
            get { return _DiscountOnBuild_AllowChanngePercentAtBill; }
            set { if (_DiscountOnBuild_AllowChanngePercentAtBill != value) { _DiscountOnBuild_AllowChanngePercentAtBill = value; SendPropertyChanged("DiscountOnBuild_AllowChanngePercentAtBill"); } }
        }

        [System.Runtime.Serialization.DataMember]
        bool _IsUseSerialNumber = false;
        public bool IsUseSerialNumber
        {
            get { return _IsUseSerialNumber; }
            set
            {
                // The event for this property fires before the cascade below, so listeners see the
                // new flag while the linked settings still hold their old values.
                if (_IsUseSerialNumber != value)
                {
                    _IsUseSerialNumber = value;

                    SendPropertyChanged("IsUseSerialNumber");

                    // Switching serial numbers on forces three linked settings: serial numbers
                    // shown when printing, lines grouped by code, name and price, and quantity
                    // summing off. Each assignment goes through its setter, so each raises its own
                    // event and, with autosave on, its own write. Switching serial numbers off
                    // leaves all three as they are.
                    if (_IsUseSerialNumber)
                    {
                        IOStock_DisplaySerialNumberWhenPrint = true;
                        IOStock_GroupCodeNamePriceBeforePrint = true;
                        IOStock_GroupItemAndSumQuantity = false;
                    }
                }
            }
        }

        /// <summary>
        /// Derived from the backing field on each read: Visible when serial numbers are on,
        /// Collapsed otherwise.
        /// </summary>
        public Visibility IsUseSerialNumber_VisibleWhenTrue { get { return _IsUseSerialNumber ? Visibility.Visible : Visibility.Collapsed; } }
        /// <summary>
        /// The same flag exposed as a bool, for bindings that take a read-only state.
        /// </summary>
        public bool IsUseSerialNumber_ReadOnlyWhenTrue { get { return _IsUseSerialNumber; } }

        [System.Runtime.Serialization.DataMember]
        public const string CONST_SERIALNUMBER = "IMEI";
        string _SerialNumberText = CONST_SERIALNUMBER;
        public string SerialNumberText
        {
            // A null or empty label falls back to the constant in the returned value only; the
            // field itself is not written.
            get { return string.IsNullOrEmpty(_SerialNumberText) ? CONST_SERIALNUMBER : _SerialNumberText; }
            set
            {
                if (_SerialNumberText != value)
                {
                    _SerialNumberText = value;
                    SendPropertyChanged("SerialNumberText");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        int _LenOfSerialNumber = 0;
        /// <summary>
        /// Defaults to 0 and has no fallback. The value is returned as stored.
        /// </summary>
        public int LenOfSerialNumber
        {
            get { return _LenOfSerialNumber; }
            set
            {
                if (_LenOfSerialNumber != value)
                {
                    _LenOfSerialNumber = value;
                    SendPropertyChanged("LenOfSerialNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _NetworkGetDataService_NotRunServer2Client = false;
        /// <summary>
        /// The three NetworkGetDataService switches all default to false and are stored
        /// independently; none of them is read by CheckAutoStart.
        /// </summary>
        public bool NetworkGetDataService_NotRunServer2Client
        {
            get { return _NetworkGetDataService_NotRunServer2Client; }
            set
            {
                if (_NetworkGetDataService_NotRunServer2Client != value)
                {
                    _NetworkGetDataService_NotRunServer2Client = value;
                    SendPropertyChanged("NetworkGetDataService_NotRunServer2Client");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        bool _NetworkGetDataService_NotRunClient2Server = false;
        public bool NetworkGetDataService_NotRunClient2Server
        {
            get { return _NetworkGetDataService_NotRunClient2Server; }
            set
            {
                if (_NetworkGetDataService_NotRunClient2Server != value)
                {
                    _NetworkGetDataService_NotRunClient2Server = value;
                    SendPropertyChanged("NetworkGetDataService_NotRunClient2Server");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        bool _NetworkGetDataService_NotRunClient2Server_NonIdentity = false;
        public bool NetworkGetDataService_NotRunClient2Server_NonIdentity
        {
            get { return _NetworkGetDataService_NotRunClient2Server_NonIdentity; }
            set
            {
                if (_NetworkGetDataService_NotRunClient2Server_NonIdentity != value)
                {
                    _NetworkGetDataService_NotRunClient2Server_NonIdentity = value;
                    SendPropertyChanged("NetworkGetDataService_NotRunClient2Server_NonIdentity");
                }
            }
        }

        #endregion

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Call when value of property change.
        /// </summary>
        /// <param name="propertyName">Property's name</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Raises the event with whatever name the caller passes. The names are string
            // literals, so a renamed property needs its literal renamed too, or bindings stop
            // refreshing. With no subscriber nothing happens, so a Config other than Instance
            // changes silently and is never autosaved.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Instance has the static save handler attached in the static constructor. Bindings and
        /// other listeners attach their own handlers alongside it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
