/*
 * Declares the WCF contract through which client stores exchange table rows with a server, the
 * numbering of the synced tables, and the per-table adapter interface ISyncData. Through the
 * service a client can log in, check its client code, pull rows for one table type, push one
 * envelope of its own, mark a sync log with a status, and fetch an inventory report. ISyncData
 * implementations turn untyped rows into ids, codes and display text, and load rows into the wire
 * envelopes.
 */
using System;
using System.ServiceModel;

using System.Runtime.Serialization;
using System.Security.Authentication;
using System.Security.Cryptography;

using DBMLHelper;
using WelviNix;
using SuperMarkNetworkShared.SyncEntities;
using SuperMartShared;
using SuperMartConfig;

namespace SuperMarkNetworkShared
{
    /// <summary>
    /// Values are implicit after Unit = 1 and Build = 101, so Voucher is 25 and OrderDetail is 113;
    /// inserting a member in the middle of a block shifts every later number in that block.
    /// </summary>
    [DataContract]
    public enum Enum_EntityType
    {
        [EnumMember]
        Unit = 1,
        [EnumMember]
        Material,
        [EnumMember]
        GrpMaterial,
        [EnumMember]
        Supplier,
        [EnumMember]
        LoginUserList,
        [EnumMember]
        Company,
        [EnumMember]
        Stock,
        [EnumMember]
        Branch,
        [EnumMember]
        Counter,
        [EnumMember]
        TradeGood,
        [EnumMember]
        TypeGood,
        [EnumMember]
        MaterialSupplier,
        [EnumMember]
        MaterialCodeEquivalent,
        [EnumMember]
        Promotion,
        [EnumMember]
        PromotionDetail,
        [EnumMember]
        DisCountOnItem,
        [EnumMember]
        CardType,
        [EnumMember]
        CustomerCard,
        [EnumMember]
        CusFriendly,
        [EnumMember]
        DisCountOnBuild, 
        [EnumMember]
        MaterialPrice4Branch,
        [EnumMember]
        DisCountOnBuildByTotalMoney,
        [EnumMember]
        Shelf,
        [EnumMember]
        MaterialShelf,
        [EnumMember]
        Voucher,
        [EnumMember]
        Build = 101,
        [EnumMember]
        BuildDetail,
        [EnumMember]
        SupplierDebt,
        [EnumMember]
        Inventory,
        [EnumMember]
        BeginAccount,
        [EnumMember]
        ChangeStock,
        [EnumMember]
        ChangeDetail,
        [EnumMember]
        InventoryWarning,
        [EnumMember]
        IOStock,
        [EnumMember]
        IODetail,
        [EnumMember]
        CustomerPayment,
        [EnumMember]
        OrderStock,
        [EnumMember]
        OrderDetail
    }

    /// <summary>
    /// Has no DataContract attribute and no explicit values, so its members run from 0 for
    /// EntityNotFound to 5 for RecordNotSave.
    /// </summary>
    public enum Enum_Log4SyncClientFail
    {
        EntityNotFound,
        HasALogDelete,
        RefObjectNotFound,
        KhongTimThayDuLieu,
        LoiDataContextHelper,
        RecordNotSave
    }

    [ServiceContract]
    public interface ISuperMartNetworkData
    {
        [OperationContract]
        bool LoginServer(string sUserName, string sPassword);

        [OperationContract]
        bool CheckClient(string ClientCode);

        [OperationContract]
        void UpdateLog4SyncClient(long LogId, bool status);

        /// <summary>
        /// Works on one table type per call, so pulling several tables takes one call for each
        /// Enum_EntityType value.
        /// </summary>
        [OperationContract]
        EnityServer2Client[] GetEnityServer2Clients(string ClientCode, Enum_EntityType entityType);

        [OperationContract]
        bool SendEnityClient2Server(string ClientCode, EnityClient2Server entities);

        [OperationContract]
        WelviNix.Data.sp_GetNhapXuatTonResult[] GetReportData_Inventory(DateTime? datefrom, DateTime? dateTo,
            long? nStockId, long? nGrpMaterialId, long? nTypeMaterialId, long? nTradeMaterial, string sMaterialCode, long? nSupplierId);
    }

    public interface ISuperMartNetworkDataCallBack
    {
        /// <summary>
        /// One-way: the sender does not wait for a reply and receives no fault if the handler
        /// throws.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void MyCallbackFunction(string callbackValue);
    }

    // Nội dung các phương thức giao tiếp giữa Server & Client
    public interface ISyncData
    {
        /// <summary>
        /// In SyncModeler, Inventory and DisCountOnBuildByTotalMoney set both flags, while
        /// TradeGood, GrpMaterial and Company set only IsSyncServer2Client.
        /// </summary>
        bool IsSyncClient2Server { get; }
        bool IsSyncServer2Client { get; }

        Type TypeOfEntity { get; }
        /// <summary>
        /// May be null, as SyncData_Inventory returns, so callers must test it before enumerating.
        /// </summary>
        Type[] TypeOfEntitiesExt { get; }
        object GetGenericEntity(long Id);
        object GetGenericEntity(string syncCode);
        /// <summary>
        /// Implementations load the row whose key equals the envelope's Log.ObjectId and return
        /// false when none matches; some return true without loading anything.
        /// </summary>
        bool Set4EnityClient2Server(EnityClient2Server entity);
        bool Set4EnityServer2Client(EnityServer2Client entity);

        Enum_EntityType Enum_Entity { get; }

        bool IsMyClientCode(Object entity);
        bool IsNotMyClientCode(Object entity);
        bool IsMyClientCode(Object entity, string myClientCode);
        bool IsNotMyClientCode(Object entity, string myClientCode);

        long GetId(Object entity);
        string GetClientCode(Object entity);
        string GetUnique(Object entity);
        string GetSyncCode(Object entity);
        string GetDisplay(Object entity);
        void SetClientCodeAndSyncCode(EntitySavedEventArgs e);

        // Set mã đồng bộ sau đó lưu lại vào DB
        // Dữ liệu sinh ra trên máy mới sẽ cập nhật mã đồng bộ
        // Dữ liệu sinh ra trên máy nhận sẽ không cập nhật mã đồng bộ
        bool SetSyncRef(Object entity, WelviNix.Log4SyncServer log);
        bool SetSyncRef(Object entity, WelviNix.Log4SyncClient log);
    }
}
