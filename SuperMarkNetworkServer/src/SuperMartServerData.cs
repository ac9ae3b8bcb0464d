using System;
using System.Linq;
using DBMLHelper;
using SuperMarkNetworkShared;
using WelviNix;
using WelviNix.Data;

namespace SuperMarkNetworkServer
{
    /// <summary>
    /// What SuperMartNetworkData reads and keeps on the server.
    /// </summary>
    public interface ISuperMartServerData
    {
        bool CheckUser(string userName, string password);
        bool CheckClient(string clientCode);
        /// <summary>
        /// UpdateLog4SyncClient treats a null result as an unknown id.
        /// </summary>
        Log4SyncClient GetLog4SyncClient(long id);
        /// <summary>
        /// The pending (Status false) rows of one shop and one kind, by Id.
        /// </summary>
        Log4SyncClient[] GetLog4SyncClients(string clientCode, int objectType);
        bool SaveLog4SyncClient(Log4SyncClient log);
        /// <summary>
        /// Fills the record the log names; false when it can't be read.
        /// </summary>
        bool SetEnityServer2Client(EnityServer2Client enity);
        /// <summary>
        /// Adds, updates or deletes the shop's record here; false when it could not be applied.
        /// </summary>
        bool ApplyEnityClient2Server(EnityClient2Server enity);
        sp_GetNhapXuatTonResult[] GetReportData_Inventory(DateTime? datefrom, DateTime? dateTo,
            long? nStockId, long? nGrpMaterialId, long? nTypeMaterialId, long? nTradeMaterial, string sMaterialCode, long? nSupplierId);
    }

    /// <summary>
    /// The server's database, through DataContextHelper and the ISyncData handlers of
    /// SyncDataHelper.
    /// </summary>
    public class SuperMartServerData : ISuperMartServerData
    {
        public bool CheckUser(string userName, string password)
        {
            // Compares the password as passed, with no hashing here. LoginServer supplies the
            // hashed form itself in a second call.
            return DataContextHelper.CheckExistData<LoginUserList>(u => u.UserName == userName && u.Password == password);
        }

        public bool CheckClient(string clientCode)
        {
            // A shop whose row is inactive is refused as if unknown, and SyncData2Client gives it
            // no new logs.
            return DataContextHelper.CheckExistData<Client>(c => c.ClientCode == clientCode && c.IsActive);
        }

        public Log4SyncClient GetLog4SyncClient(long id)
        {
            return DataContextHelper.GetGenericEntity<Log4SyncClient>(l => l.Id == id);
        }

        public Log4SyncClient[] GetLog4SyncClients(string clientCode, int objectType)
        {
            // Ordered by Id, which GetEnityServer2Clients takes as oldest first.
            return DataContextHelper.GetGenericEntitiesWithExp<Log4SyncClient>(l =>
                l.Status == false && l.ClientCode == clientCode && l.ObjectType == objectType)
                .OrderBy(l => l.Id).ToArray();
        }

        public bool SaveLog4SyncClient(Log4SyncClient log)
        {
            return DataContextHelper.UpdateGenericEntity<Log4SyncClient>(log, true, l => l.Id == log.Id);
        }

        public bool SetEnityServer2Client(EnityServer2Client enity)
        {
            // A kind with no ISyncData handler gives false. GetEnityServer2Clients then holds its
            // add and update logs back as EntityNotFound on every call.
            ISyncData syncData = SyncDataHelper.GetSyncData((Enum_EntityType)enity.Log.ObjectType);
            return syncData != null && syncData.Set4EnityServer2Client(enity);
        }

        /// <summary>
        /// Documents are matched by SyncCode, as the shops match the server's; a detail's document
        /// is found by the log's RefSyncCode and its local key kept.
        /// </summary>
        public bool ApplyEnityClient2Server(EnityClient2Server enity)
        {
            // The log, not the record, decides the action and which record field is read; the
            // other fields of enity are ignored.
            var enumSaveType = (Enum_SaveType)enity.Log.ActionType;
            var sSyncCode = enity.Log.SyncCode;
            var sRefSyncCode = enity.Log.RefSyncCode;
            switch ((Enum_EntityType)enity.Log.ObjectType)
            {
                case Enum_EntityType.IOStock:
                    return SyncDataHelper.SyncData_Stock(enity.IOStock, enumSaveType, t => t.SyncCode == sSyncCode);
                case Enum_EntityType.IODetail:
                    // The parent document is looked up by RefSyncCode when the detail is saved.
                    // When that document is not on the server yet, the callback returns false.
                    return SyncDataHelper.SyncData_Stock(enity.IODetail, enumSaveType, t => t.SyncCode == sSyncCode, (t) =>
                    {
                        var objIOStock = DataContextHelper.GetGenericEntity<IOStock>(i => i.SyncCode == sRefSyncCode);
                        if (objIOStock == null) return false;
                        t.IOStockId = objIOStock.IOStockId;
                        return true;
                    }, "IOStockId");
                case Enum_EntityType.Inventory:
                    return SyncDataHelper.SyncData_Stock(enity.Inventory, enumSaveType, t => t.SyncCode == sSyncCode);
                case Enum_EntityType.SupplierDebt:
                    return SyncDataHelper.SyncData_Stock(enity.SupplierDebt, enumSaveType, t => t.SyncCode == sSyncCode);
                case Enum_EntityType.BeginAccount:
                    return SyncDataHelper.SyncData_Stock(enity.BeginAccount, enumSaveType, t => t.SyncCode == sSyncCode);
                case Enum_EntityType.CustomerPayment:
                    return SyncDataHelper.SyncData_Stock(enity.CustomerPayment, enumSaveType, t => t.SyncCode == sSyncCode);
                case Enum_EntityType.ChangeStock:
                    return SyncDataHelper.SyncData_Stock(enity.ChangeStock, enumSaveType, t => t.SyncCode == sSyncCode);
                case Enum_EntityType.ChangeDetail:
                    // Same pattern as IODetail, with ChangeStock as the parent document.
                    return SyncDataHelper.SyncData_Stock(enity.ChangeDetail, enumSaveType, t => t.SyncCode == sSyncCode, (t) =>
                    {
                        var objChangeStock = DataContextHelper.GetGenericEntity<ChangeStock>(i => i.SyncCode == sRefSyncCode);
                        if (objChangeStock == null) return false;
                        t.ChangeStockId = objChangeStock.ChangeStockId;
                        return true;
                    }, "ChangeStockId");
                case Enum_EntityType.Build:
                    return SyncDataHelper.SyncData_Stock(enity.Build, enumSaveType, t => t.SyncCode == sSyncCode);
                case Enum_EntityType.BuildDetail:
                    return SyncDataHelper.SyncData_Stock(enity.BuildDetail, enumSaveType, t => t.SyncCode == sSyncCode, (t) =>
                    {
                        var objBuild = DataContextHelper.GetGenericEntity<Build>(i => i.SyncCode == sRefSyncCode);
                        if (objBuild == null) return false;
                        t.BuildId = objBuild.BuildId;
                        return true;
                    }, "BuildId");
            }
            // Any other kind is never applied here and gives false, so the shop's log stays
            // pending.
            return false;
        }

        /// <summary>
        /// The stock report of the server's database. The procedure has no supplier filter, so
        /// nSupplierId narrows nothing.
        /// </summary>
        public sp_GetNhapXuatTonResult[] GetReportData_Inventory(DateTime? datefrom, DateTime? dateTo,
            long? nStockId, long? nGrpMaterialId, long? nTypeMaterialId, long? nTradeMaterial, string sMaterialCode, long? nSupplierId)
        {
            // ToArray reads every row before the using block disposes the context; a lazy result
            // could not be read after disposal.
            using (SuperMartProcDataContext db = new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
            {
                return db.sp_GetNhapXuatTon(datefrom, dateTo, nStockId, nGrpMaterialId, nTypeMaterialId, nTradeMaterial, sMaterialCode, null).ToArray();
            }
        }
    }
}
