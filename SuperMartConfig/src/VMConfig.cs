/*
 * Builds typed settings objects for each screen area (POS, stock in/out, reports, catalogues,
 * controls, security) from the flat Config.Instance values, plus some fixed values. Each object is
 * built on first access and cached in a private static field. The static constructor subscribes to
 * Config.Instance.PropertyChanged, and every change event clears the cached fields named in the
 * handler, so the next read rebuilds them from current values. Public Action hooks let other code
 * adjust an object after it is built. Most getters call their hook on every read, while
 * CategoryMaterialConfigInstane calls its hook only when it builds the object.
 */
using WelviNix;
using SuperMartShared.SharedData;
using SuperMartShared.DatatCache;
using System;
using System.ComponentModel;

namespace SuperMartConfig
{
    public class VMConfig
    {
        #region Khai báo biến

        /// <summary>
        /// Each area uses a private cache field, filled lazily by its getter; several areas also
        /// have a public hook of the same type.
        /// </summary>
        private static ChangeStockConfig _ChangeStockConfigInstane;
        /// <summary>
        /// Hooks like this receive the cached instance and change it in place. Because most getters
        /// call their hook on every read, a hook should give the same result when applied
        /// repeatedly to an object it already changed.
        /// </summary>
        public static Action<ChangeStockConfig> ChangeStockConfig_Overwrite;

        private static OrderBillConfig _OrderBillConfigInstane;
        public static Action<OrderBillConfig> OrderBillConfig_Overwrite;

        private static POSConfig _POSConfigInstane;
        public static Action<POSConfig> POSConfig_Overwrite;

        private static ResPosConfig _ResPosConfigInstane;
        public static Action<ResPosConfig> ResPosConfig_Overwrite;

        private static ReportConfig _ReportConfigInstane;
        private static ReportNXTConfig _ReportNXTConfigInstane;

        private static CategoryMaterialConfig _CategoryMaterialConfigInstane;
        public static Action<CategoryMaterialConfig> CategoryMaterialConfig_Overwrite;

        private static CategoryCustomerConfig _CategoryCustomerConfigInstane;
        private static CategoryGrpMaterialConfig _CategoryGrpMaterialConfigInstane;


        private static IOStockConfig _IOStockConfigInstane;
        public static Action<IOStockConfig> IOStockConfigInstane_Overwrite;

        private static Order2SupplierConfig _Order2SupplierConfigInstane;

        public static Action<Materials4ControlsConfig> Materials4ControlsConfig_Overwrite;
        private static Materials4ControlsConfig _Materials4ControlsConfigInstane;

        public static Action<Supplier4ControlsConfig> Supplier4ControlsConfig_Overwrite;
        private static Supplier4ControlsConfig _Supplier4ControlsConfigInstane;

        public static Action<SecurityConfig> SecurityConfig_Overwrite;
        private static SecurityConfig _SecurityConfigInstane;
        #endregion Khai báo biến

        #region Constructor

        /// <summary>
        /// Runs once, before the first use of any VMConfig member, so the subscription is made a
        /// single time and only after VMConfig is first touched.
        /// </summary>
        static VMConfig()
        {
            Config.Instance.PropertyChanged += Instance_PropertyChanged;
        }

        /// <summary>
        /// Ignores e.PropertyName, so a change to any Config property clears every cache listed
        /// here. Objects that callers already hold are not updated; only later getter reads see
        /// rebuilt instances.
        /// </summary>
        static void Instance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _CategoryCustomerConfigInstane = null;
            _CategoryGrpMaterialConfigInstane = null;
            _CategoryMaterialConfigInstane = null;
            _IOStockConfigInstane = null;
            _Materials4ControlsConfigInstane = null;
            _POSConfigInstane = null;
            _ReportConfigInstane = null;
            _ReportNXTConfigInstane = null;
            _SecurityConfigInstane = null;
            _Order2SupplierConfigInstane = null;
            _Supplier4ControlsConfigInstane = null;
            _ChangeStockConfigInstane = null;
            _OrderBillConfigInstane = null;
        }

        #endregion Constructor

        #region Properties

        public static ChangeStockConfig ChangeStockConfigInstane
        {
            get
            {
                if (_ChangeStockConfigInstane == null)
                {
                    // Default used when reading or converting the stored value throws. Casting an
                    // integer to an enum does not throw in C#, so an undefined number is still
                    // passed through as that enum type.
                    var wayToGetPrice4ChangeStock = eChangeStockConfig_WayToGetPrice4ChangeStock.WholePriceAfterVATOfMaterial;
                    try
                    {
                        wayToGetPrice4ChangeStock = (eChangeStockConfig_WayToGetPrice4ChangeStock)Config.Instance.ChangeStockConfig_WayToGetPrice4ChangeStock;
                    }
                    catch (Exception)
                    {
                    }
                    _ChangeStockConfigInstane = new ChangeStockConfig
                    {
                        WayToGetPrice4ChangeStock = wayToGetPrice4ChangeStock,
                    };
                }
                // Called on every read, not only after a rebuild, so the hook sees the same cached
                // object each time.
                if (ChangeStockConfig_Overwrite != null)
                    ChangeStockConfig_Overwrite(_ChangeStockConfigInstane);
                return _ChangeStockConfigInstane;
            }
        }

        public static OrderBillConfig OrderBillConfigInstane
        {
            get
            {
                if (_OrderBillConfigInstane == null)
                {
                    // Follows the same default-then-override pattern as ChangeStockConfigInstane:
                    // the default survives only if reading the Config value throws.
                    var wayToGetPrice4OrderBill4Output = eOrderBillConfig_WayToGetPrice4OrderBill4Output.WholePriceAfterVATOfMaterial;
                    try
                    {
                        wayToGetPrice4OrderBill4Output = (eOrderBillConfig_WayToGetPrice4OrderBill4Output)Config.Instance.OrderBillConfig_WayToGetPrice4OrderBill4Output;
                    }
                    catch (Exception)
                    {
                    }
                    _OrderBillConfigInstane = new OrderBillConfig
                    {
                        WayToGetPrice4OrderBill4Output = wayToGetPrice4OrderBill4Output,
                    };
                }
                if (OrderBillConfig_Overwrite != null)
                    OrderBillConfig_Overwrite(_OrderBillConfigInstane);
                return _OrderBillConfigInstane;
            }
        }

        /// <summary>
        /// GeneralConfig reads IsDisplayStockWhenConfigPos, IsDisplayPercentPriceWhenConfigPos and
        /// IsShowDiscount4VipCard from this object to decide which fields to show.
        /// </summary>
        public static POSConfig POSConfigInstane
        {
            get
            {
                if (_POSConfigInstane == null)
                {
                    // Mixes values copied from Config.Instance with constants. RouteOfPOS and
                    // FocusWhenBeginEditOfPOS are cast from stored numbers, and the display
                    // switches and the VIP discount of 0 are fixed, so only POSConfig_Overwrite
                    // can change those.
                    _POSConfigInstane = new POSConfig()
                    {
                        RouteOfPOS = (POSConfigRoute)Config.Instance.POS_RouteOfPOS,
                        FocusWhenBeginEditOfPOS = (POSConfigFocusWhenBeginEdit_Enter)Config.Instance.POS_FocusWhenBeginEditOfPOS,
                        IsDisplayShelfOfItem = true,
                        IsDisplayStockWhenConfigPos = true,
                        IsDisplayPercentPriceWhenConfigPos = false,
                        IsShowButtonSelectCustomer = Config.Instance.IsShowButtonSelectCustomer,
                        IsSaveSaleInfo2Customer = true,
                        IsShowInputNote = false,
                        Material_RoundPriceValue = Config.Instance.POS_Material_RoundPriceValue,

                        IsShowDiscount4VipCard = false,
                        PercentDiscount4VipCard = 0,
                        IsDisplayVAT = true,
                        Alway_InsertNewItemWhenAdd = Config.Instance.POS_Alway_InsertNewItemWhenAdd,
                        IsDisplayMaterialImage = Config.Instance.POS_DisplayMaterialImage,
                        MaterialImageHeight = Config.Instance.POS_MaterialImageHeight,
                        IsDisplayUserDiscount = Config.Instance.POS_DisplayUserDiscount,
                        AlowUseDiscountCard = Config.Instance.POS_AlowUseDiscountCard,
                        AlowUseDiscountVoucher = Config.Instance.POS_AlowUseDiscountVoucher,
                        DivideWhenMaterialCanKy = Config.Instance.POS_DivideWhenMaterialCanKy,
                        AllowSellItemNotPrice = Config.Instance.POS_AlowSellItemNotPrice
                    };
                }
                if (POSConfig_Overwrite != null)
                    POSConfig_Overwrite(_POSConfigInstane);
                return _POSConfigInstane;
            }
        }

        /// <summary>
        /// Shares the POS_RouteOfPOS value with POSConfig but is built and cached separately.
        /// </summary>
        public static ResPosConfig ResPosConfigInstane
        {
            get
            {
                if (_ResPosConfigInstane == null)
                {
                    _ResPosConfigInstane = new ResPosConfig()
                    {
                        RouteOfPOS = (POSConfigRoute)Config.Instance.POS_RouteOfPOS,
                        POS_OnlyAddItem4UserSale = Config.Instance.OnlyAddItem4UserSale,
                    };
                }
                if (ResPosConfig_Overwrite != null)
                    ResPosConfig_Overwrite(_ResPosConfigInstane);
                return _ResPosConfigInstane;
            }
        }

        /// <summary>
        /// Has no overwrite hook; its contents come only from Config.Instance.
        /// </summary>
        public static ReportConfig ReportConfigInstane
        {
            get
            {
                if (_ReportConfigInstane == null)
                {
                    _ReportConfigInstane = new ReportConfig()
                    {
                        BanSiBanLePriority = (eBanSiBanLe)Config.Instance.Report_BanSiBanLe,
                        IsShowCommission = Config.Instance.IsShowCommissionCustomer,
                        UseSerialNumber = Config.Instance.IsUseSerialNumber,
                        IsGroupItem4Sale = Config.Instance.ReportGroupItem4Sale
                    };
                }
                return _ReportConfigInstane;
            }
        }

        /// <summary>
        /// Sets the two radio buttons from the cached report priority. For example, BanLe checks
        /// RadioButton_Sale and unchecks RadioButton_WholeSale. A value that is neither BanLe nor
        /// BanSi leaves both unchecked.
        /// </summary>
        public static void ReportConfig_SetupSiLe(System.Windows.Controls.RadioButton RadioButton_Sale, System.Windows.Controls.RadioButton RadioButton_WholeSale)
        {
            RadioButton_Sale.IsChecked = ReportConfigInstane.BanSiBanLePriority == eBanSiBanLe.BanLe;
            RadioButton_WholeSale.IsChecked = ReportConfigInstane.BanSiBanLePriority == eBanSiBanLe.BanSi;
        }

        /// <summary>
        /// IsDisplayPrice is always true here; the other three flags are copied from
        /// Config.Instance.
        /// </summary>
        public static ReportNXTConfig ReportNXTConfigInstane
        {
            get
            {
                if (_ReportNXTConfigInstane == null)
                {
                    _ReportNXTConfigInstane = new ReportNXTConfig()
                    {
                        IsDisplayPrice = true,
                        IsNotShowGiaVon = Config.Instance.ReportNXT_IsNotShowGiaVon,
                        IsNotShowGrpMaterial = Config.Instance.ReportNXT_IsNotShowGrpMaterial,
                        IsShowSerialNumber = Config.Instance.ReportNXT_IsShowSerialNumber
                    };
                }
                return _ReportNXTConfigInstane;
            }
        }

        /// <summary>
        /// Besides the barcode check and the image option from Config.Instance, the list and detail
        /// display switches are constants, and IsDisplayShelfNameOfItemOnList is the only one set
        /// to false.
        /// </summary>
        public static CategoryMaterialConfig CategoryMaterialConfigInstane
        {
            get
            {
                if (_CategoryMaterialConfigInstane == null)
                {
                    _CategoryMaterialConfigInstane = new CategoryMaterialConfig()
                    {
                        CheckBarcode13 = Config.Instance.Category_IsCheckBarcode13,
                        ShowButtonSetMaterial2Shelf = true,
                        ShowContextMenuSetMaterial2Shelf = true,
                        IsDisplayShelfNameOfItemOnList = false,
                        IsDisplayRecipeOfItemOnList = true,
                        IsDisplaySupplierCodeOfItemOnList = true,
                        IsDisplaySupplierNameOfItemOnList = true,
                        IsDisplayRecipeOfItemOnDetail = true,
                        IsDisplaySupplierCodeOfItemOnDetail = true,
                        IsDisplaySupplierNameOfItemOnDetail = true,
                        ShowAddMaterialImage = Config.Instance.MaterialCatalogy_ShowMaterialImage,
                    };
                    // Unlike the other hooks, this one runs only when the object is rebuilt, so a
                    // hook assigned after the first read takes effect only after the next
                    // PropertyChanged clears the cache.
                    if (CategoryMaterialConfig_Overwrite != null)
                        CategoryMaterialConfig_Overwrite(_CategoryMaterialConfigInstane);
                }
                return _CategoryMaterialConfigInstane;
            }
        }

        /// <summary>
        /// Holds a single constant flag and has no hook, so it never varies.
        /// </summary>
        public static CategoryCustomerConfig CategoryCustomerConfigInstane
        {
            get
            {
                if (_CategoryCustomerConfigInstane == null)
                {
                    _CategoryCustomerConfigInstane = new CategoryCustomerConfig()
                    {
                        ShowButtonSetCustomer2Sale = true
                    };
                }
                return _CategoryCustomerConfigInstane;
            }
        }

        /// <summary>
        /// Holds a single constant flag and has no hook.
        /// </summary>
        public static CategoryGrpMaterialConfig CategoryGrpMaterialConfigInstane
        {
            get
            {
                if (_CategoryGrpMaterialConfigInstane == null)
                {
                    _CategoryGrpMaterialConfigInstane = new CategoryGrpMaterialConfig()
                    {
                        CheckShowTypeGoods = true
                    };
                }
                return _CategoryGrpMaterialConfigInstane;
            }
        }

        /// <summary>
        /// Collects the stock in/out screen settings. Nearly all values are copied one-to-one from
        /// Config.Instance properties, apart from ExportPos2StockChoseBranch, which is fixed to
        /// true.
        /// </summary>
        public static IOStockConfig IOStockConfigInstane
        {
            get
            {
                if (_IOStockConfigInstane == null)
                {
                    // Some names differ between source and target: GetWholePrice is cast from
                    // WayGetWholePrice, IsShowDiscountItemIOStock reads ShowDiscountItemIOStock,
                    // and DiscountDeliveryNow reads IsDiscountDeliveryNow.
                    _IOStockConfigInstane = new IOStockConfig()
                    {
                        ExportPos2StockChoseBranch = true,
                        AllowChangeUserOwner4IOStock = Config.Instance.IOStock_AllowChangeUserOwner4IOStock,
                        IsSaveOutputStockDataPayment = Config.Instance.IOStock_IsSaveOutputStockDataPayment,
                        GetWholePrice = (WayToGetPrice4OutStock)Config.Instance.WayGetWholePrice,
                        NumOfDayWillPayment = Config.Instance.IOStock_NumOfDayWillPayment,
                        IsShowDiscountItemIOStock = Config.Instance.ShowDiscountItemIOStock,
                        IsShowDetailSummary_GrpMaterial = Config.Instance.IOStock_IsShowDetailSummary_GrpMaterial,
                        IsShowDetailSummary_MaterialCode = Config.Instance.IOStock_IsShowDetailSummary_MaterialCode,
                        AllowModifyIOStockOtherUser = Config.Instance.IOStock_IsAllowModifyIOStockOtherUser,
                        CanNotOutputWhenInventoryLowerThenQuantity = Config.Instance.IOStock_CanNotOutIfQuantityLowerThanInventory,
                        IsShowDetailSummary_GrpMaterial_WhenPrinting = Config.Instance.IOStock_IsShowDetailSummary_GrpMaterial_WhenPrinting,
                        CreateNewBillAfterPrint = Config.Instance.IOStock_CreateNewBillAfterPrint,
                        JustDisplayMaterialBySupplier = Config.Instance.IOStock_JustDisplayMaterialBySupplier,
                        DisplayPlanQuantity = Config.Instance.IOStock_DisplayPlanQuantity,
                        DisplayNote = Config.Instance.IOStock_DisplayNote,
                        DisplayExpireDate4Used = Config.Instance.IOStock_DisplayExpireDate4Used,
                        DisplayItemNumberLine = Config.Instance.IOStock_DisplayItemNumberLine,
                        CanImportIODetailFromExelClipBoard = Config.Instance.IOStock_CanImportIODetailFromExelClipBoard,
                        WayToFindIONUmber = Config.Instance.IOStock_WayToFindIONUmber,
                        GroupItemAndSumQuantity = Config.Instance.IOStock_GroupItemAndSumQuantity,
                        NewDetailWillBeOnTheTop = Config.Instance.IOStock_NewDetailWillBeOnTheTop,
                        IsShowOrderBill = Config.Instance.IOStock_IsShowOrderBill,
                        IsInsertSameItemCode = Config.Instance.IOStock_IsInsertSameItemCode,
                        IsDisplaySupplierDebtBill = Config.Instance.IOStock_IsDisplaySupplierDebtBill,
                        IsDisplaySpend = Config.Instance.IOStock_IsDisplaySpend,
                        IsDisplayAssignPriceCost = Config.Instance.IOStock_IsDisplayAssignPriceCost,
                        SortByItemCodeBeforePrint = Config.Instance.IOStock_SortByItemCodeBeforePrint,
                        IsNotRoundPriceFromMaterial = Config.Instance.IOStock_IsNotRoundPriceFromMaterial,
                        Input_ForeignCurrency = Config.Instance.IOStock_Input_ForeignCurrency,
                        NotAllow_Dupplicate_SerialNumber_OnPaper = Config.Instance.IOStock_NotAllow_Dupplicate_SerialNumber_OnPaper,
                        DiscountDeliveryNow = Config.Instance.IsDiscountDeliveryNow,
                        IsDistributeByValue = Config.Instance.IOStock_DistributeByValue,
                        GroupCodeNamePriceBeforePrint = Config.Instance.IOStock_GroupCodeNamePriceBeforePrint,
                        DisplayItemCodeWhenPrint = Config.Instance.IOStock_DisplayItemCodeWhenPrint,
                        DisplaySerialNumberWhenPrint = Config.Instance.IOStock_DisplaySerialNumberWhenPrint,
                    };
                }
                // This hook's name ends in _Overwrite after the full property name, unlike the
                // other hooks, but it is called on every read like most of them.
                if (IOStockConfigInstane_Overwrite != null)
                    IOStockConfigInstane_Overwrite(_IOStockConfigInstane);
                return _IOStockConfigInstane;
            }
        }

        /// <summary>
        /// Every value is a constant and there is no hook, so this object is the same on every
        /// rebuild.
        /// </summary>
        public static Order2SupplierConfig Order2SupplierConfigInstane
        {
            get
            {
                if (_Order2SupplierConfigInstane == null)
                {
                    // The format string uses the placeholders {ItemCode} and {QuantityPlan}, and
                    // "-" is the character set used when special characters are removed from
                    // fields.
                    _Order2SupplierConfigInstane = new Order2SupplierConfig()
                    {
                        ExportToTextFile_HasButton = true,
                        ExportToTextFile_RemoveSpecialChar_WhenGetField = true,
                        ExportToTextFile_SpecialChars_WhenGetField = "-",
                        ExportToTextFile_StringFormat = "'{ItemCode}',{QuantityPlan},'',''"
                    };
                }
                return _Order2SupplierConfigInstane;
            }
        }

        /// <summary>
        /// MinLenWhenFilter comes from POS_Material_MinLenWhenFilter, the value GeneralConfig's OK
        /// button writes. A rebuild after a PropertyChanged picks up the new length.
        /// </summary>
        public static Materials4ControlsConfig Materials4ControlsConfigInstane
        {
            get
            {
                if (_Materials4ControlsConfigInstane == null)
                {
                    // IsSpaceWhenFilter is copied directly from
                    // POS_Material_NotNeedSpaceWhenFilter, with no inversion.
                    _Materials4ControlsConfigInstane = new Materials4ControlsConfig()
                    {
                        IsAddParentLockerWhenLoadData = false,
                        IsSpaceWhenFilter = Config.Instance.POS_Material_NotNeedSpaceWhenFilter,
                        MinLenWhenFilter = Config.Instance.POS_Material_MinLenWhenFilter,
                        IsDisplayGrpMaterial = Config.Instance.MaterialControl_DisplayGrpMaterial,
                        IsDisplaySellPrice = Config.Instance.MaterialControl_DisplaySellPrice,
                        MinLenWhenDisplayItemCodeInPos = Config.Instance.POS_MinLenWhenDisplayItemCodeInPos,
                        MinLenWhenDisplayItemCodeInStock = Config.Instance.Material_MinLenWhenDisplayItemCodeInStock
                    };
                }
                if (Materials4ControlsConfig_Overwrite != null)
                    Materials4ControlsConfig_Overwrite(_Materials4ControlsConfigInstane);
                return _Materials4ControlsConfigInstane;
            }
        }

        /// <summary>
        /// Backed by _Supplier4ControlsConfigInstane and Supplier4ControlsConfig_Overwrite, even
        /// though the property name is spelled differently.
        /// </summary>
        public static Supplier4ControlsConfig Supllier4ControlsConfigInstane
        {
            get
            {
                if (_Supplier4ControlsConfigInstane == null)
                {
                    _Supplier4ControlsConfigInstane = new Supplier4ControlsConfig()
                    {
                        IsDisplayAddress = Config.Instance.SupplierControl_ShowAddress,
                        IsDisplayTaxCode = Config.Instance.SupplierControl_ShowTaxCode                       
                    };
                }
                if (Supplier4ControlsConfig_Overwrite != null)
                    Supplier4ControlsConfig_Overwrite(_Supplier4ControlsConfigInstane);
                return _Supplier4ControlsConfigInstane;
            }
        }

        /// <summary>
        /// The role-check mode and the excluded control names are constants; only
        /// SecurityConfig_Overwrite can change them.
        /// </summary>
        public static SecurityConfig SecurityConfigInstane
        {
            get
            {
                if (_SecurityConfigInstane == null)
                {
                    // ControlNameOutOfSecurity holds three control names joined by "***".
                    _SecurityConfigInstane = new SecurityConfig()
                    {
                        CheckUserRoleType = eCheckUserRoleType.Menu4User,
                        ControlNameOutOfSecurity = "TabItem_System***RibbonTabItem_Data***RibbonTabItem_Testing",
                    };
                }
                if (SecurityConfig_Overwrite != null)
                    SecurityConfig_Overwrite(_SecurityConfigInstane);
                return _SecurityConfigInstane;
            }
        }
        #endregion Properties
    }
}
