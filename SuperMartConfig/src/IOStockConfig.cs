using System;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

using WelviNix;
using DBMLHelper;

namespace SuperMartConfig
{
    /// <summary>
    /// Only members marked DataMember are written by the data contract serializer; a property
    /// without it is lost on a round trip.
    /// </summary>
    [DataContract]
    public class IOStockConfig
    {
        /// <summary>
        /// Static and not a DataMember, so it is never serialized and is shared by every instance;
        /// it must be assigned in code.
        /// </summary>
        public static Func<IOStock, decimal> GetWholePrice4OutStockCustom;
        [DataMember]
        public bool AllowChangeUserOwner4IOStock { get; set; }
        [DataMember]
        public bool AllowModifyIOStockOtherUser { get; set; }
        [DataMember]
        public bool ExportPos2StockChoseBranch { get; set; }
        [DataMember]
        public bool IsSaveOutputStockDataPayment { get; set; }
        /// <summary>
        /// Stored as the enum's underlying value, so renaming members keeps old data, but
        /// renumbering them changes what is read back.
        /// </summary>
        [DataMember]
        public WayToGetPrice4OutStock GetWholePrice { get; set; }
        /// <summary>
        /// A plain int with no range check here; zero and negative values are accepted as they
        /// stand.
        /// </summary>
        [DataMember]
        public int NumOfDayWillPayment { get; set; }
        [DataMember]
        public bool IsShowDiscountItemIOStock { get; set; }
        [DataMember]
        public bool DiscountDeliveryNow { get; set; }
        [DataMember]
        public bool IsShowDetailSummary_GrpMaterial { get; set; }
        [DataMember]
        public bool IsShowDetailSummary_MaterialCode { get; set; }
        /// <summary>
        /// Khi xuat kho neu so luong xuat (khi cong voi so luong so voi so luong trong kho) > so luong trong kho thi khong cho xuat kho
        /// </summary>
        [DataMember]
        public bool CanNotOutputWhenInventoryLowerThenQuantity { get; set; }
        /// <summary>
        /// Adding or removing a DataMember changes the contract; older stored data still reads, and
        /// members it lacks take their default values.
        /// </summary>
        [DataMember]
        public bool JustDisplayMaterialBySupplier { get; set; }
        [DataMember]
        public bool DisplayPlanQuantity { get; set; }
        [DataMember]
        public bool DisplayNote { get; set; }
        [DataMember]
        public bool IsDistributeByValue { get; set; }
        /// <summary>
        /// Dislpay expire date time on New/Edit IOStock document
        /// </summary>
        [DataMember]
        public bool DisplayExpireDate4Used { get; set; }
        /// <summary>
        /// Hien so dong. Qui tac: So dong xem ListView. TH: Xem dong thu 3, gia tri hien len la 3
        /// </summary>
        [DataMember]
        public bool DisplayItemNumberLine { get; set; }
        /// <summary>
        /// Hien thi hay khong hien thi thong ke theo nhom cap hang - khi in 
        /// </summary>
        [DataMember]
        public bool IsShowDetailSummary_GrpMaterial_WhenPrinting { get; set; }
        [DataMember]
        public bool CreateNewBillAfterPrint { get; set; }
        /// <summary>
        /// Khi chon vao listview chi tiet => CTRL + V (dan) => Xac dinh thong tin roi thu them chi tiet vao Listiew
        /// Chua xac nhan de dung
        /// </summary>
        [DataMember]
        public bool CanImportIODetailFromExelClipBoard { get; set; }
        /// <summary>
        /// Cach tim kiem so chung tu
        /// </summary>
        [DataMember]
        public Enum_SearchString WayToFindIONUmber { get; set; }
        [DataMember]
        public bool GroupItemAndSumQuantity { get; set; }
        [DataMember]
        public bool NewDetailWillBeOnTheTop { get; set; }
        /// <summary>
        /// An hien cap nhat don dat hang vao phieu nhap/phieu xuat
        /// </summary>
        [DataMember]
        public bool IsShowOrderBill { get; set; }
        /// <summary>
        /// Cho phep them vat tu trung ma trong luoi nhap
        /// </summary>
        [DataMember]
        public bool IsInsertSameItemCode { get; set; }
        [DataMember]
        public bool IsDisplaySupplierDebtBill { get; set; }
        [DataMember]
        public bool IsDisplaySpend { get; set; }
        [DataMember]
        public bool IsDisplayAssignPriceCost { get; set; }
        [DataMember]
        public bool SortByItemCodeBeforePrint { get; set; }
        [DataMember]
        public bool GroupCodeNamePriceBeforePrint { get; set; }
        [DataMember]
        public bool DisplaySerialNumberWhenPrint { get; set; }
        [DataMember]
        public bool DisplayItemCodeWhenPrint { get; set; }
        /// <summary>
        /// Co duoc thay doi don gia ngay khi lay thong tin tu danh muc hang hoa hay khong
        /// </summary>
        [DataMember]
        public bool IsNotRoundPriceFromMaterial { get; set; }
        /// <summary>
        /// Them cot VND tinh thanh tien trong phieu nhap/xuat
        /// </summary>
        [DataMember]
        public bool Input_ForeignCurrency { get; set; }
        [DataMember]
        public bool NotAllow_Dupplicate_SerialNumber_OnPaper { get; set; }
    }
}
