/*
 * Defines the data-contract enums used by the configuration settings, plus two small option
 * classes. Every enum member carries [EnumMember], so DataContractSerializer writes and reads it
 * by member name; renaming a member changes what is stored, and old data then no longer maps to
 * it. ChangeStockConfig pairs a serialized price-source choice with a lazily built static list of
 * id/description pairs for display. Those ids are the enum's int values, so a chosen id casts back
 * to the enum. Supplier4ControlsConfig holds two display flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;

namespace SuperMartConfig
{
    #region Enum_NumSupplierOfMaterial
    [DataContract]
    public enum Enum_NumSupplierOfMaterial
    {
        [EnumMember]
        One, [EnumMember]
        Many
    }

    #endregion Enum_NumSupplierOfMaterial

    #region Enum_IOStockReport
    [DataContract]
    public enum Enum_IOStockReport
    {
        [EnumMember]
        PhieuNX, [EnumMember]
        PhieuNX_A5
    }

    #endregion Enum_IOStockReport

    #region POSConfigRoute
    [DataContract]
    public enum POSConfigRoute
    {
        /// <summary>
        /// Numbering starts at 1, so the three members are 1, 2 and 3. No member has the value 0,
        /// which is what an unassigned field of this type holds.
        /// </summary>
        [EnumMember]
        Quantity_Material_List_NoChangePrice = 1,//-Nhập số lượng và sản phấm
        [EnumMember]
        Quantity_Material_List_CanChangePriceInSomeCaseThenList,//-Nhập số lượng và sản phấm
        [EnumMember]
        Material_Price_Quantity_List,
    }
    #endregion  POSConfigRoute

    #region POSConfigFocusWhenBeginEdit_Enter
    [DataContract]
    public enum POSConfigFocusWhenBeginEdit_Enter
    {
        /// <summary>
        /// Explicit values 1 and 2. Here too, 0 is not a member.
        /// </summary>
        [EnumMember]
        Quantity=1,
        [EnumMember]
        Price=2
    }
    #endregion POSConfigFocusWhenBeginEdit_Enter

    #region ResPOSConfigRoute
    [DataContract]
    public enum ResPOSConfigRoute
    {
        /// <summary>
        /// Starts at 1, so the second member is 2 by implicit numbering.
        /// </summary>
        [EnumMember]
        Material_List_NoChangePrice =1,
        [EnumMember]
        Material_Quantity_List_NoChangePrice,
    }
    #endregion  ResPOSConfigRoute

    #region Enum_TableImageType
    [DataContract]
    public enum Enum_TableImageType
    {
        [EnumMember]
        Flag,
        [EnumMember]
        PersonCartoon
    }
    #endregion Enum_TableImageType
    #region Enum_PrintMode
    [DataContract]
    public enum Enum_PrintMode
    {
        [EnumMember]
        PrintPreview
        ,[EnumMember]
        PrintToPrinter
        ,[EnumMember]
        PrintToPDF
        ,[EnumMember]
        PrintToImage
    }
    #endregion Enum_PrintMode

    #region WayToGetPrice4OutStock
    [DataContract]
    public enum WayToGetPrice4OutStock
    {
        /// <summary>
        /// Custom is 0, the value a new field of this type starts with. The other members follow as
        /// 1, 2 and 3.
        /// </summary>
        [EnumMember]
        Custom = 0
        ,
        [EnumMember]
        LastPriceOfOutStock
        ,
        [EnumMember]
        LastPriceOfOutStockOfThisCustomer
        ,
        [EnumMember]
        //Giá bán sỉ sau thuế trên danh mục hàng hóa
        WholePriceOfMaterial
    }
    #endregion  WayToGetPrice4OutStock

    #region eBanSiBanLe
    /// <summary>
    /// Các chính sách bán sỉ và bán lẻ
    /// </summary>
    [DataContract]
    public enum eBanSiBanLe
    {
        /// <summary>
        /// Explicit values 0 and 1, so these can be stored as ints and cast back without depending
        /// on declaration order.
        /// </summary>
        [EnumMember]
        BanLe = 0, [EnumMember]
        BanSi = 1
    }
    #endregion eBanSiBanLe

    #region Enum_SearchString
    [DataContract]
    public enum Enum_SearchString
    {
        /// <summary>
        /// StartWith is 0, Contain 1 and EndWith 2. The config screen casts the selected combo
        /// value straight to this type.
        /// </summary>
        [EnumMember]
        StartWith = 0,
        [EnumMember]
        Contain,
        [EnumMember]
        EndWith
    }
    #endregion Enum_SearchString

    #region eChangeStockConfig_WayToGetPrice4ChangeStock
    [DataContract]
    public enum eChangeStockConfig_WayToGetPrice4ChangeStock
    {
        /// <summary>
        /// None is 0 and has no entry in ChangeStockConfig's display list, so a combo bound to that
        /// list has no item matching a config that still holds None.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        BuyPriceAfterVATOfMaterial = 1,
        [EnumMember]
        WholePriceAfterVATOfMaterial = 2,
        [EnumMember]
        SellPriceAfterVATOfMaterial = 3,
    }
    #endregion eChangeStockConfig_WayToGetPrice4ChangeStock

    #region eOrderBillConfig_WayToGetPrice4OrderBill4Output
    /// <summary>
    /// Same names and values as eChangeStockConfig_WayToGetPrice4ChangeStock, so an int taken from
    /// one casts to the matching member of the other. They remain separate types.
    /// </summary>
    [DataContract]
    public enum eOrderBillConfig_WayToGetPrice4OrderBill4Output
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        BuyPriceAfterVATOfMaterial = 1,
        [EnumMember]
        WholePriceAfterVATOfMaterial = 2,
        [EnumMember]
        SellPriceAfterVATOfMaterial = 3,
    }
    #endregion eOrderBillConfig_WayToGetPrice4OrderBill4Output

    [DataContract]
    public class ChangeStockConfig
    {
        /// <summary>
        /// Cache for the display list. It is null until the property below is first read.
        /// </summary>
        static CDisplayObject[] changeStockConfig_WayToGetPrice4ChangeStockIntances;
        public static CDisplayObject[] ChangeStockConfig_WayToGetPrice4ChangeStockIntances
        {
            get
            {
                // Built on the first access and then reused: every later get returns the same
                // array instance, so a caller that edits an element changes it for all callers.
                // The list holds ids 1, 2 and 3 in that order and leaves None out.
                if (changeStockConfig_WayToGetPrice4ChangeStockIntances == null)
                    changeStockConfig_WayToGetPrice4ChangeStockIntances = new List<CDisplayObject>() {
                                new CDisplayObject (){Id = (int)eChangeStockConfig_WayToGetPrice4ChangeStock.BuyPriceAfterVATOfMaterial, Description = "Giá mua sau thuế"},
                                new CDisplayObject (){Id = (int)eChangeStockConfig_WayToGetPrice4ChangeStock.WholePriceAfterVATOfMaterial, Description = "Giá bán sỉ sau thuế"},
                                new CDisplayObject (){Id = (int)eChangeStockConfig_WayToGetPrice4ChangeStock.SellPriceAfterVATOfMaterial, Description = "Giá bán lẻ sau thuế"},
                    }.ToArray();
                return changeStockConfig_WayToGetPrice4ChangeStockIntances;
            }
        }
        #region 
        /// <summary>
        /// Defaults to None (0) on a new object and on deserialized data that lacks this member.
        /// </summary>
        eChangeStockConfig_WayToGetPrice4ChangeStock wayToGetPrice4ChangeStock; [DataMember()]
        public eChangeStockConfig_WayToGetPrice4ChangeStock WayToGetPrice4ChangeStock { get { return wayToGetPrice4ChangeStock; } set { wayToGetPrice4ChangeStock = value;} }
        #endregion 
    }

    #region eCheckUserRoleType
    [DataContract]
    public enum eCheckUserRoleType
    {
        /// <summary>
        /// The values 0, 1 and 2 are set explicitly, so reordering these lines keeps the stored
        /// ints unchanged.
        /// </summary>
        [EnumMember]
        Menu4RoleBasic = 0,
        [EnumMember]
        Menu4User = 1,
        [EnumMember]
        Menu4Role = 2,
    }
    #endregion eCheckLevelRoleType

    #region eDiscountOnBillType
    [DataContract]
    public enum eDiscountOnBillType
    {
        /// <summary>
        /// None is 0, the default value of any field of this type.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        Percent = 1,
        [EnumMember]
        Money = 2,
    }
    #endregion eDiscountOnBillType

    [DataContract]
    public class Supplier4ControlsConfig
    {
        #region IsDisplayAddress
        /// <summary>
        /// Both flags default to false. The properties are the serialized members; the fields are
        /// not.
        /// </summary>
        Boolean isDisplayAddress;
        [DataMember]
        public Boolean IsDisplayAddress
        {
            get { return isDisplayAddress; }
            set { isDisplayAddress = value;}
        }
        #endregion IsDisplayAddress

        #region IsDisplayTaxCode
        Boolean isDisplayTaxCode;
        [DataMember]
        public Boolean IsDisplayTaxCode
        {
            get { return isDisplayTaxCode; }
            set { isDisplayTaxCode = value;}
        }
        #endregion IsDisplayTaxCode

    }
}
