/*
 * Sets up BuildDetail rows for sync in both directions. Rows are looked up by BuildDetailId or by
 * SyncCode through DataContextHelper, and a row counts as this client's when its ClientCode equals
 * the configured one. When a row is saved, SetClientCodeAndSyncCode gives it a sync code and the
 * local client code if it has none. SetSyncRef then puts the parent Build's sync code on a sync
 * log, and the Set4Enity methods load the row named by a log's ObjectId into the outgoing payload.
 */
using System;
using WelviNix;
using MyDebug;
using SuperMartConfig;
using DBMLHelper;
namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_BuildDetail : ISyncData
    {
        public bool IsSyncClient2Server { get { return true; } }

        public bool IsSyncServer2Client { get { return true; } }

        public Enum_EntityType Enum_Entity { get { return Enum_EntityType.BuildDetail; } }

        public Type TypeOfEntity { get { return typeof(BuildDetail); } }

        /// <summary>
        /// Returns null rather than an empty array, so callers get no extra entity types for this
        /// handler.
        /// </summary>
        public Type[] TypeOfEntitiesExt { get { return null; } }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<BuildDetail>(c => c.BuildDetailId == Id);
        }
        public object GetGenericEntity(string syncCode)
        {
            return DataContextHelper.GetGenericEntity<BuildDetail>(c => c.SyncCode == syncCode);
        }
        /// <summary>
        /// The overloads that take no client code compare against Config.Instance.ClientCode, the
        /// code of the running installation.
        /// </summary>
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
            // This is a direct cast, so anything other than a BuildDetail throws
            // InvalidCastException. The codes are compared with ordinal string equality, and two
            // null codes count as a match.
            BuildDetail o = (BuildDetail)entity;
            return (o.ClientCode == myClientCode);
        }
        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            BuildDetail obj = (BuildDetail)entity;
            return obj.BuildDetailId;
        }
        public string GetClientCode(object entity)
        {
            BuildDetail obj = (BuildDetail)entity;
            return obj.ClientCode;
        }
        /// <summary>
        /// Builds a natural key from item code, price and quantity, formatted with the current
        /// culture; for example, ItemCode A1 with Price 10 and Quantity 3 gives A1-10-3. A
        /// non-BuildDetail or an empty ItemCode yields an empty string.
        /// </summary>
        public string GetUnique(object entity)
        {
            BuildDetail obj = entity as BuildDetail;
            if (obj != null)
            {
                string itemcode = obj.ItemCode;
                if (!string.IsNullOrEmpty(itemcode))
                    return string.Format("{0}-{1}-{2}",
                        itemcode, obj.Price, obj.Quantity); 
            }
            return string.Empty;
        }
                                     

        public string GetSyncCode(object entity)
        {
            BuildDetail obj = (BuildDetail)entity;
            return obj.SyncCode;
        }
        public string GetDisplay(object entity) { return string.Empty; }

        /// <summary>
        /// The Build type is fully qualified to pick the WelviNix entity. A missing parent
        /// asserts in debug builds and returns false with the ref left unset.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            BuildDetail obj = (BuildDetail)entity;
            // Finds the parent through BuildId; the log then carries the parent's SyncCode, not
            // its local id.
            WelviNix.Build _master = DataContextHelper.GetGenericEntity<WelviNix.Build>(i => i.BuildId == obj.BuildId);
            MyDebug.MyDebug.Assert(_master != null);
            if (_master != null) log.RefSyncCode = _master.SyncCode;
            return (_master != null);
        }
        /// <summary>
        /// Same parent lookup as the server overload, for the client-side log; a missing parent
        /// behaves the same way.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            BuildDetail obj = (BuildDetail)entity;
            WelviNix.Build _master = DataContextHelper.GetGenericEntity<WelviNix.Build>(i => i.BuildId == obj.BuildId);
            MyDebug.MyDebug.Assert(_master != null);
            if (_master != null) log.RefSyncCode = _master.SyncCode;
            return (_master != null);
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Reloads the row named by the log's ObjectId. False tells the caller that the row is
            // gone and there is nothing to attach.
            entity.BuildDetail = DataContextHelper.GetGenericEntity<BuildDetail>(t =>
                  t.BuildDetailId == entity.Log.ObjectId);
            if (entity.BuildDetail == null)
                return false;
            return true;
        }
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.BuildDetail = DataContextHelper.GetGenericEntity<BuildDetail>(t =>
                  t.BuildDetailId == entity.Log.ObjectId);
            if (entity.BuildDetail == null)
                return false;
            return true;
        }
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            BuildDetail o = e.Entity as BuildDetail;
            // Only empty values are filled, so a row that already has a sync code or client code
            // keeps them on later saves.
            if (string.IsNullOrEmpty(o.SyncCode))
            {
                o.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(BuildDetail));
            }
            if (string.IsNullOrEmpty(o.ClientCode))
            {
                o.ClientCode = Config.Instance.ClientCode;
            }
        }
    }
}
