/*
 * Groups point-of-sale settings into one data contract. Every property carries [DataMember], so
 * the whole set is written and read together. The members are independent flags and values with no
 * logic linking them, and route and focus behaviour are held in separately declared types.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMartConfig
{
    /// <summary>
    /// Data contract deserialization runs no constructor, so members missing from stored data come
    /// back as false, 0 or null.
    /// </summary>
    [DataContract]
    public class POSConfig
    {
        [DataMember]
        public POSConfigRoute RouteOfPOS { get; set; }
        [DataMember]
        public POSConfigFocusWhenBeginEdit_Enter FocusWhenBeginEditOfPOS { get; set; }

        [DataMember]
        public bool IsDisplayShelfOfItem { get; set; }
        [DataMember]
        public bool IsDisplayVAT { get; set; }
        [DataMember]
        public bool POS_OnlyAddItem4UserSale { get; set; }
        [DataMember]
        public bool IsDisplayRemainInStockOfItem { get; set; }
        [DataMember]
        public bool IsDisplayStockWhenConfigPos { get; set; }

        [DataMember]
        public bool AllowSellItemNotPrice { get; set; }
        [DataMember]
        public bool IsDisplayPercentPriceWhenConfigPos { get; set; }

        [DataMember]
        public bool IsShowButtonSelectCustomer { get; set; }
        [DataMember]
        public bool IsShowInputNote { get; set; }
        [DataMember]
        public bool IsSaveSaleInfo2Customer { get; set; }

        [DataMember]
        public bool IsShowDiscount4VipCard { get; set; }
        /// <summary>
        /// Nothing here limits this value to a range, and it is stored whether or not the VIP
        /// discount is shown.
        /// </summary>
        [DataMember]
        public int PercentDiscount4VipCard { get; set; }

        /// <summary>
        /// Nullable, so "not set" stays distinct from 0 after a serialization round trip.
        /// </summary>
        [DataMember]
        public System.Int32? Material_RoundPriceValue { get; set; }

        [DataMember]
        public bool Alway_InsertNewItemWhenAdd { get; set; }

        [DataMember]
        public bool IsDisplayMaterialImage { get; set; }
        [DataMember]
        public bool IsDisplayUserDiscount { get; set; }
        /// <summary>
        /// No unit or bound is enforced here, so 0 is a possible value.
        /// </summary>
        [DataMember]
        public int MaterialImageHeight { get; set; }

        [DataMember]
        public bool AlowUseDiscountCard { get; set; }
        [DataMember]
        public bool AlowUseDiscountVoucher { get; set; }
        [DataMember]
        public bool DivideWhenMaterialCanKy { get; set; }

        [DataMember]
        public bool ExceptionCatcher_NoCatch { get; set; }
    }
}
