using System;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    /// <summary>
    /// Supplier debt slips sync both ways like the other stock documents: matched by SyncCode and
    /// owned by the shop named in ClientCode.
    /// </summary>
    class SyncData_SupplierDebt : ISyncData
    {
        public bool IsSyncClient2Server
        {
            get { return true; }
        }

        public bool IsSyncServer2Client
        {
            get { return true; }
        }

        public Enum_EntityType Enum_Entity
        {
            get { return Enum_EntityType.SupplierDebt; }
        }

        public Type TypeOfEntity
        {
            get { return typeof(SupplierDebt); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Null rather than an empty array, so only TypeOfEntity describes this table.
            get { return null; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<SupplierDebt>(c => c.SupplierDebtId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Null when no slip carries this exact SyncCode.
            return DataContextHelper.GetGenericEntity<SupplierDebt>(c => c.SyncCode == syncCode);
        }

        public bool IsMyClientCode(object entity)
        {
            return IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // This is a direct cast. Another type throws InvalidCastException, and a null entity
            // throws NullReferenceException. The == test is ordinal and case-sensitive, and a null
            // ClientCode matches only a null configured code.
            return ((SupplierDebt)entity).ClientCode == myClientCode;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // The same cast rule applies to every accessor in this class.
            return ((SupplierDebt)entity).SupplierDebtId;
        }

        public string GetClientCode(object entity)
        {
            return ((SupplierDebt)entity).ClientCode;
        }

        /// <summary>
        /// The slip number is both the unique key and the display text.
        /// </summary>
        public string GetUnique(object entity)
        {
            return ((SupplierDebt)entity).EntNumber;
        }

        public string GetSyncCode(object entity)
        {
            return ((SupplierDebt)entity).SyncCode;
        }

        public string GetDisplay(object entity)
        {
            return ((SupplierDebt)entity).EntNumber;
        }

        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Both directions load the slip by matching the log's ObjectId against SupplierDebtId.
            // The result is false when the slip has since been deleted.
            entity.SupplierDebt = DataContextHelper.GetGenericEntity<SupplierDebt>(t => t.SupplierDebtId == entity.Log.ObjectId);
            return entity.SupplierDebt != null;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.SupplierDebt = DataContextHelper.GetGenericEntity<SupplierDebt>(t => t.SupplierDebtId == entity.Log.ObjectId);
            return entity.SupplierDebt != null;
        }

        /// <summary>
        /// Only missing codes are stamped, so a slip received from another shop keeps its own.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // e.Entity must be a SupplierDebt. Any other type makes the as-cast null, and the next
            // line then throws NullReferenceException.
            var entity = e.Entity as SupplierDebt;
            if (string.IsNullOrEmpty(entity.SyncCode))
                entity.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(SupplierDebt));
            if (string.IsNullOrEmpty(entity.ClientCode))
                entity.ClientCode = Config.Instance.ClientCode;
        }
    }
}
