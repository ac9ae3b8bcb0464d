using System.Runtime.Serialization;
using WelviNix;

namespace SuperMarkNetworkShared
{
    /// <summary>
    /// One client-to-server record on the wire: the client's Log4SyncServer row and the entity it
    /// names (filled by ISyncData.Set4EnityClient2Server). Only the documents a shop makes travel
    /// this way; a delete carries the log alone.
    /// </summary>
    [DataContract]
    public class EnityClient2Server
    {
        [DataMember]
        public Log4SyncServer Log { get; set; }

        [DataMember]
        public Build Build { get; set; }
        [DataMember]
        public BuildDetail BuildDetail { get; set; }
        [DataMember]
        public SupplierDebt SupplierDebt { get; set; }
        [DataMember]
        public Inventory Inventory { get; set; }
        [DataMember]
        public BeginAccount BeginAccount { get; set; }
        [DataMember]
        public ChangeStock ChangeStock { get; set; }
        [DataMember]
        public ChangeDetail ChangeDetail { get; set; }
        [DataMember]
        public IOStock IOStock { get; set; }
        [DataMember]
        public IODetail IODetail { get; set; }
        [DataMember]
        public CustomerPayment CustomerPayment { get; set; }
    }
}
