/*
 * Holds settings for filtering and displaying materials as one data contract. Every property
 * carries [DataMember], so all seven are serialized together, and nothing here checks their
 * values.
 */
using System.Runtime.Serialization;

namespace SuperMartConfig
{
    [DataContract]
    public class Materials4ControlsConfig
    {
        [DataMember]
        public bool IsAddParentLockerWhenLoadData { get; set; }
        [DataMember]
        public bool IsSpaceWhenFilter { get; set; }
        /// <summary>
        /// No lower bound is enforced here, so zero or negative values pass through unchanged.
        /// </summary>
        [DataMember]
        public int MinLenWhenFilter { get; set; }
        [DataMember]
        public int MinLenWhenDisplayItemCodeInStock { get; set; }
        [DataMember]
        public int MinLenWhenDisplayItemCodeInPos { get; set; }
        [DataMember]
        public bool IsDisplayGrpMaterial { get; set; }
        [DataMember]
        public bool IsDisplaySellPrice { get; set; }
    }
}
