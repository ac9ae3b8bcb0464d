/*
 * Adapts the Shelf entity to ISyncData for server-to-client sync. A shelf is found by ShelfId, and
 * ShelfCode is used as both its unique key and its display text. Set4EnityServer2Client looks up
 * the shelf a sync log points to and attaches it to the outgoing record, reporting whether it was
 * found. The client-code and sync-code members return fixed values, and SetClientCodeAndSyncCode,
 * which the save hook calls on insert, leaves the entity unchanged.
 */
using System;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;
using SuperMartShared.SharedData;

namespace SuperMarkNetworkShared.SyncEntities
{
    /// <summary>
    /// 柜台的SyncData
    /// </summary>
    class SyncData_Shelf : ISyncData
    {
        public bool IsSyncClient2Server
        {
            // Shelves are never sent from client to server.
            get { return false; }
        }

        public bool IsSyncServer2Client
        {
            get { return true; }
        }

        public Enum_EntityType Enum_Entity
        {
            get
            {
                return Enum_EntityType.Shelf;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Shelf); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Built anew on each get; the only extra type listed is Shelf itself.
            get { return new Type[] { typeof(WelviNix.Shelf) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Shelf>(c => c.ShelfId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Returns string.Empty whatever syncCode is given.
            return string.Empty;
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
            // Always false, so IsNotMyClientCode answers true for any shelf and client code.
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        /// <summary>
        /// Accepts both the networked WelviNix.Shelf and the local WelviNix.Shelf, since the same
        /// record exists on both sides; any other type throws.
        /// </summary>
        public long GetId(object entity)
        {
            if (entity is WelviNix.Shelf)
                return ((WelviNix.Shelf)entity).ShelfId;

            if (entity is WelviNix.Shelf)
                return ((WelviNix.Shelf)entity).ShelfId;

            // Null and any object that is not a Shelf fail both type checks and land here.
            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        public string GetUnique(object entity)
        {
            // ShelfCode is returned as is, so it may be null if the entity's code is null.
            if (entity is WelviNix.Shelf)
                return ((WelviNix.Shelf)entity).ShelfCode;

            if (entity is WelviNix.Shelf)
                return ((WelviNix.Shelf)entity).ShelfCode;

            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.Shelf)
                return ((WelviNix.Shelf)entity).ShelfCode;

            if (entity is WelviNix.Shelf)
                return ((WelviNix.Shelf)entity).ShelfCode;

            throw new NotImplementedException("GetDisplay");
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
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Compares ShelfId with entity.Log.ObjectId, which requires a non-null Log. A false
            // return means no shelf matched, and Shelf stays null.
            entity.Shelf = DataContextHelper.GetGenericEntity<WelviNix.Shelf>(t => t.ShelfId == entity.Log.ObjectId);
            return entity.Shelf != null;
        }

        /// <summary>
        /// 设置ClientCode
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            
        }
    }
}
