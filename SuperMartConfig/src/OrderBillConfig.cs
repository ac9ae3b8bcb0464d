/*
 * Stores which price an order bill output uses, and gives a cached list of the choices with
 * display labels. Each choice's Id is the integer value of an enum member, so a chosen Id can be
 * cast back to the enum.
 */
using System.Runtime.Serialization;

namespace SuperMartConfig
{
    [DataContract]
    public class OrderBillConfig
    {
        /// <summary>
        /// Backing cache that stays null until the static property is first read.
        /// </summary>
        private static CDisplayObject[] _OrderBillConfig_WayToGetPrice4OrderBill4OutputIntances;
        public static CDisplayObject[] OrderBillConfig_WayToGetPrice4OrderBill4OutputIntances
        {
            get
            {
                // The list is built on the first read only. Later reads return the same array
                // instance, so any change to its elements is seen by every caller.
                if (_OrderBillConfig_WayToGetPrice4OrderBill4OutputIntances == null)
                {
                    _OrderBillConfig_WayToGetPrice4OrderBill4OutputIntances = new System.Collections.Generic.List<CDisplayObject>()
                    {
                        new CDisplayObject(){ Id = (int)eOrderBillConfig_WayToGetPrice4OrderBill4Output.BuyPriceAfterVATOfMaterial, Description = "Giá mua sau thuế"},
                        new CDisplayObject(){ Id = (int)eOrderBillConfig_WayToGetPrice4OrderBill4Output.WholePriceAfterVATOfMaterial, Description = "Giá bán sỉ sau thuế"},
                        new CDisplayObject(){ Id = (int)eOrderBillConfig_WayToGetPrice4OrderBill4Output.SellPriceAfterVATOfMaterial, Description = "Giá bán lẻ sau thuế"},
                    }.ToArray();
                }

                return _OrderBillConfig_WayToGetPrice4OrderBill4OutputIntances;
            }
        }

        /// <summary>
        /// The static list has no [DataMember], so only this chosen value is serialized and the
        /// labels are never written out.
        /// </summary>
        [DataMember]
        public eOrderBillConfig_WayToGetPrice4OrderBill4Output WayToGetPrice4OrderBill4Output { get; set; }
    }
}
