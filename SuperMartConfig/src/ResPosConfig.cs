using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using DBMLHelper;
using WelviNix;

namespace SuperMartConfig
{
    /// <summary>
    /// Two of these members are computed from Config.Instance rather than stored on this object.
    /// </summary>
    [DataContract]
    public class ResPosConfig
    {
        [DataMember]
        public POSConfigRoute RouteOfPOS { get; set; }
        [DataMember]
        public bool IsSumQuantityWhenExitItem { get; set; }
        [DataMember]
        public bool AllowPrintBill { get; set; }
        [DataMember]
        public bool AllowChooseItem { get; set; }
        /// <summary>
        /// Ap dung cho may tinh dang Food, hay Drink. Khi thu ngan an nut in hoa don, he thong se nho khu vuc an nhap vao
        /// roi in theo nhung mat hang thuoc nhom do.
        /// Luu y rang, trong CauHinh.Co cau hinh trong phieu nhap hang tra o hay khong
        /// </summary>
        [DataMember]
        public bool IsFilterFoodAndDrink2Print { get; set; }
        /// <summary>
        /// The discount type is stored here, while the default percent and whether it may be
        /// changed come from the global config.
        /// </summary>
        [DataMember]
        public eDiscountOnBillType DiscountOnBuildType { get; set; }
        /// <summary>
        /// Has only an empty private setter and always reads the global Config instance; a value that comes in during
        /// deserialization cannot be kept on this object.
        /// </summary>
        [DataMember]
        public int DiscountOnBuild_PercentDefault { get { return Config.Instance.DiscountOnBuild_PercentDefault; } private set { } }
        /// <summary>
        /// Read-only like the percent above; change it on Config.Instance, not here.
        /// </summary>
        [DataMember]
        public bool DiscountOnBuild_AllowChanngePercentAtBill { get { return Config.Instance.DiscountOnBuild_AllowChanngePercentAtBill; } private set { } }
        /// <summary>
        /// Khong yeu cau chon cua hang khi ban
        /// </summary>
        [DataMember]
        public bool NeedNotATableWhenSale { get; set; }
        /// <summary>
        /// Bat buoc phai chon khach hang khi ban
        /// </summary>
        [DataMember]
        public bool NeedACustomerWhenSale { get; set; }
        [DataMember]
        public bool POS_OnlyAddItem4UserSale { get; set; }
        [DataMember]
        public bool IsUserScanCode { get; set; }
    }
}
