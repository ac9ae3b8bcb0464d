/*
 * Brings IODetail rows into two-way sync as children of IOStock. Lookups go by IODetailId or
 * SyncCode, and ownership compares the row's ClientCode with the configured or given code. No
 * unique key or display text is provided; both are empty strings. Saving stamps a sync code and
 * client code when they are missing, SetSyncRef copies the parent IOStock's sync code onto the
 * log, and the Set4Enity methods put the row named by the log's ObjectId into the payload.
 */
using System;
using WelviNix;
using SuperMartConfig;
using MyDebug;
using DBMLHelper;
namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_IODetail : ISyncData
    {
        public bool IsSyncClient2Server { get { return true; } }

        public bool IsSyncServer2Client { get { return true; } }

        public Enum_EntityType Enum_Entity { get { return Enum_EntityType.IODetail; } }

        public Type TypeOfEntity { get { return typeof(IODetail); } }

        public Type[] TypeOfEntitiesExt { get { return null; } }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<IODetail>(c => c.IODetailId == Id);
        }
        public object GetGenericEntity(string syncCode)
        {
            return DataContextHelper.GetGenericEntity<IODetail>(c => c.SyncCode == syncCode);
        }
        public bool IsMyClientCode(object entity)
        {
            return IsMyClientCode(entity, Config.Instance.ClientCode);
        }
        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, Config.Instance.ClientCode);
        }
        /// <summary>
        /// A direct cast, so a non-IODetail throws InvalidCastException.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            IODetail o = (IODetail)entity;
            return (o.ClientCode == myClientCode);
        }
        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            IODetail obj = (IODetail)entity;
            return obj.IODetailId;
        }
        public string GetClientCode(object entity)
        {
            IODetail obj = (IODetail)entity;
            return obj.ClientCode;
        }
        /// <summary>
        /// Always empty, because no natural key is built from an IODetail's fields.
        /// </summary>
        public string GetUnique(object entity) { return string.Empty; }

        public string GetSyncCode(object entity)
        {
            IODetail obj = (IODetail)entity;
            return obj.SyncCode;
        }
        public string GetDisplay(object entity) { return string.Empty; }

        /// <summary>
        /// Fetches the parent IOStock via IOStockId. MyDebug.Assert flags a missing parent; in that
        /// case the log gets no RefSyncCode and the method returns false.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            IODetail obj = (IODetail)entity;
            IOStock _master = DataContextHelper.GetGenericEntity<IOStock>(i => i.IOStockId == obj.IOStockId);
            MyDebug.MyDebug.Assert(_master != null);
            if (_master != null) log.RefSyncCode = _master.SyncCode;
            return (_master != null);
        }
        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            IODetail obj = (IODetail)entity;
            IOStock _master = DataContextHelper.GetGenericEntity<IOStock>(i => i.IOStockId == obj.IOStockId);
            MyDebug.MyDebug.Assert(_master != null);
            if (_master != null) log.RefSyncCode = _master.SyncCode;
            return (_master != null);
        }

        /// <summary>
        /// Loads the row by the log's ObjectId; returns false when it is missing, so nothing is
        /// attached.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            entity.IODetail = DataContextHelper.GetGenericEntity<IODetail>(t =>
                  t.IODetailId == entity.Log.ObjectId);
            if (entity.IODetail == null)
                return false;
            return true;
        }
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.IODetail = DataContextHelper.GetGenericEntity<IODetail>(t =>
                  t.IODetailId == entity.Log.ObjectId);
            if (entity.IODetail == null)
                return false;
            return true;
        }
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            IODetail o = e.Entity as IODetail;
            // SyncCodeEngine makes the code from the entity type. It is generated only when none
            // is set, so a code already assigned is kept.
            if (string.IsNullOrEmpty(o.SyncCode))
            {
                o.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(IODetail));
            }
            // A row with no client code is given this installation's code.
            if (string.IsNullOrEmpty(o.ClientCode))
            {
                o.ClientCode = Config.Instance.ClientCode;
            }
        }
    }
}
