using System.Runtime.Serialization;
using WelviNix;

namespace SuperMarkNetworkShared
{
    /// <summary>
    /// One server-to-client record on the wire: the Log4SyncClient row that says what a client has
    /// to apply, and the entity it names (filled by ISyncData.Set4EnityServer2Client). Only the
    /// property of the log's ObjectType is set; a delete carries the log alone.
    /// </summary>
    [DataContract]
    public class EnityServer2Client
    {
        /// <summary>
        /// Always set; the entity properties left empty are still serialized, as nulls.
        /// </summary>
        [DataMember]
        public Log4SyncClient Log { get; set; }

        /// <summary>
        /// Master-data slots, filled by the handler for the matching Enum_EntityType below 101.
        /// DisCountOnBuild has no slot, so a log of that kind can only travel without an entity.
        /// </summary>
        [DataMember]
        public Unit Unit { get; set; }
        [DataMember]
        public GrpMaterial GrpMaterial { get; set; }
        [DataMember]
        public Material Material { get; set; }
        [DataMember]
        public Supplier Supplier { get; set; }
        [DataMember]
        public LoginUserList LoginUserList { get; set; }
        [DataMember]
        public Company Company { get; set; }
        [DataMember]
        public Stock Stock { get; set; }
        [DataMember]
        public Branch Branch { get; set; }
        [DataMember]
        public Counter Counter { get; set; }
        [DataMember]
        public TradeGood TradeGood { get; set; }
        [DataMember]
        public TypeGood TypeGood { get; set; }
        [DataMember]
        public MaterialSupplier MaterialSupplier { get; set; }
        [DataMember]
        public MaterialCodeEquivalent MaterialCodeEquivalent { get; set; }
        [DataMember]
        public Promotion Promotion { get; set; }
        [DataMember]
        public PromotionDetail PromotionDetail { get; set; }
        [DataMember]
        public DisCountOnItem DisCountOnItem { get; set; }
        [DataMember]
        public CardType CardType { get; set; }
        [DataMember]
        public CustomerCard CustomerCard { get; set; }
        [DataMember]
        public CusFriendly CusFriendly { get; set; }
        [DataMember]
        public MaterialPrice4Branch MaterialPrice4Branch { get; set; }
        [DataMember]
        public DisCountOnBuildByTotalMoney DisCountOnBuildByTotalMoney { get; set; }
        [DataMember]
        public Shelf Shelf { get; set; }
        [DataMember]
        public MaterialShelf MaterialShelf { get; set; }
        [DataMember]
        public Voucher Voucher { get; set; }

        /// <summary>
        /// Transactional slots, the same set as EnityClient2Server, so these kinds can move in both
        /// directions. InventoryWarning, OrderStock and OrderDetail have no slot in either record.
        /// </summary>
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
