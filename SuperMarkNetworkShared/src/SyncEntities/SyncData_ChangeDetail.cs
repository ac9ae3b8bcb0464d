/*
 * Brings ChangeDetail rows into two-way sync as detail lines under a ChangeStock parent. Rows are
 * looked up by ChangeDetailId or SyncCode and belong to whichever client code is stored on them.
 * ChangeDetailNum serves as both the unique key and the display text. On save, a missing sync code
 * and client code are filled in; SetSyncRef puts the parent ChangeStock's sync code on the log,
 * and the Set4Enity methods load the row by the log's ObjectId into the payload for either
 * direction.
 */
using System;
using WelviNix;
using System.Diagnostics;
using SuperMartConfig;
using DBMLHelper;
namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_ChangeDetail : ISyncData
    {
        public bool IsSyncClient2Server { get { return true; } }

        public bool IsSyncServer2Client { get { return true; } }

        public Enum_EntityType Enum_Entity { get { return Enum_EntityType.ChangeDetail; } }

        public Type TypeOfEntity { get { return typeof(ChangeDetail); } }

        public Type[] TypeOfEntitiesExt { get { return null; } }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<ChangeDetail>(c => c.ChangeDetailId == Id);
        }
        public object GetGenericEntity(string syncCode)
        {
            return DataContextHelper.GetGenericEntity<ChangeDetail>(c => c.SyncCode == syncCode);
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
        /// A direct cast, so a non-ChangeDetail throws InvalidCastException; the codes are compared
        /// with ordinal equality.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            ChangeDetail o = (ChangeDetail)entity;
            return (o.ClientCode == myClientCode);
        }
        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            ChangeDetail obj = (ChangeDetail)entity;
            return obj.ChangeDetailId;
        }
        public string GetClientCode(object entity)
        {
            ChangeDetail obj = (ChangeDetail)entity;
            return obj.ClientCode;
        }
        /// <summary>
        /// Uses ChangeDetailNum rather than the database id as the key; if the number is unset,
        /// null is returned as is.
        /// </summary>
        public string GetUnique(object entity) {
            ChangeDetail obj = (ChangeDetail)entity;
            return obj.ChangeDetailNum; 
        }

        public string GetSyncCode(object entity)
        {
            ChangeDetail obj = (ChangeDetail)entity;
            return obj.SyncCode;
        }
        public string GetDisplay(object entity)
        {
            ChangeDetail obj = (ChangeDetail)entity;
            return obj.ChangeDetailNum; 
        }

        /// <summary>
        /// Resolves the parent ChangeStock through ChangeStockId and copies its SyncCode to
        /// log.RefSyncCode. If the parent is missing, Debug.Assert fires in debug builds only,
        /// RefSyncCode stays unset and the method returns false.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            ChangeDetail obj = (ChangeDetail)entity;
            ChangeStock _master = DataContextHelper.GetGenericEntity<ChangeStock>(i => i.ChangeStockId == obj.ChangeStockId);
            Debug.Assert(_master != null);
            if (_master != null) log.RefSyncCode = _master.SyncCode;
            return (_master != null);
        }
        /// <summary>
        /// Same lookup as the server-log overload, for the client-side log type.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            ChangeDetail obj = (ChangeDetail)entity;
            ChangeStock _master = DataContextHelper.GetGenericEntity<ChangeStock>(i => i.ChangeStockId == obj.ChangeStockId);
            Debug.Assert(_master != null);
            if (_master != null) log.RefSyncCode = _master.SyncCode;
            return (_master != null);
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            entity.ChangeDetail = DataContextHelper.GetGenericEntity<ChangeDetail>(t =>
                  t.ChangeDetailId == entity.Log.ObjectId);
            if (entity.ChangeDetail == null)
                return false;
            return true;
        }
        /// <summary>
        /// Returns false when no ChangeDetail has the log's ObjectId, leaving entity.ChangeDetail
        /// null.
        /// </summary>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.ChangeDetail = DataContextHelper.GetGenericEntity<ChangeDetail>(t =>
                  t.ChangeDetailId == entity.Log.ObjectId);
            if (entity.ChangeDetail == null)
                return false;
            return true;
        }
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            ChangeDetail o = e.Entity as ChangeDetail;
            // Existing codes are kept, so stamping happens only on the first save and repeated
            // saves change nothing.
            if (string.IsNullOrEmpty(o.SyncCode))
            {
                o.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(ChangeDetail));
            }
            if (string.IsNullOrEmpty(o.ClientCode)) 
            {
                o.ClientCode = Config.Instance.ClientCode;
            }
        }
    }
}
