/*
 * Describes how per-branch material prices sync, and they move only server-to-client. Rows are
 * found by their ID column. Sync-code lookup, client code and sync code all give string.Empty, and
 * no price counts as this client's. Unique key and display text join BranchId and MaterialCode
 * with a hyphen, and non-price objects throw. On the server-to-client path the price row named in
 * the log's ObjectId is loaded into the transfer wrapper; the client-to-server path and save-time
 * stamping do nothing.
 */
using System;
using DBMLHelper;
using MyDebug;
using SuperMartConfig;
using WelviNix;
using Log4SyncClient = WelviNix.Log4SyncClient;
using Log4SyncServer = WelviNix.Log4SyncServer;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_MaterialPrice4Branch : ISyncData
    {
        public bool IsSyncClient2Server
        {
            get
            {
                return false;
            }
        }

        public bool IsSyncServer2Client
        {
            get
            {
                return true;
            }
        }

        public Enum_EntityType Enum_Entity
        {
            get
            {
                return Enum_EntityType.MaterialPrice4Branch;
            }
        }

        /// <summary>
        /// WelviNix.MaterialPrice4Branch is the type looked up by ID;
        /// WelviNix.MaterialPrice4Branch is also accepted by GetId, GetUnique and GetDisplay.
        /// </summary>
        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.MaterialPrice4Branch); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return new Type[] { typeof(WelviNix.MaterialPrice4Branch) }; }
        }


        /// <summary>
        /// Lookup uses the ID column rather than the branch and material pair.
        /// </summary>
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.MaterialPrice4Branch>(c => c.ID == Id);
        }

        /// <summary>
        /// Returns string.Empty, not an entity or null, for every sync code.
        /// </summary>
        public object GetGenericEntity(string syncCode)
        {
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

        /// <summary>
        /// This is a constant false, so both IsNotMyClientCode overloads return true for every
        /// price row.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        /// <summary>
        /// Reads the ID column from a WelviNix.MaterialPrice4Branch.
        /// </summary>
        public long GetId(object entity)
        {
            var e = entity as WelviNix.MaterialPrice4Branch;
            if (e != null)
            {
                return e.ID;
            }

            var e2 = entity as WelviNix.MaterialPrice4Branch;
            if (e2 != null)
            {
                return e2.ID;
            }

            // Thrown for null or for any object that is not a WelviNix.MaterialPrice4Branch.
            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds the key from branch and material, so the same material priced in two branches
        /// gets two keys; for example, BranchId 3 and MaterialCode "A01" give "3-A01".
        /// </summary>
        public string GetUnique(object entity)
        {
            var e = entity as WelviNix.MaterialPrice4Branch;
            if (e != null)
            {
                return e.BranchId+"-"+e.MaterialCode;
            }

            var e2 = entity as WelviNix.MaterialPrice4Branch;
            if (e2 != null)
            {
                return e2.BranchId + "-" + e2.MaterialCode;
            }


            // Reached only when the entity is null or of another type.
            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// Display text is built exactly like the unique key.
        /// </summary>
        public string GetDisplay(object entity)
        {
            var e = entity as WelviNix.MaterialPrice4Branch;
            if (e != null)
            {
                return e.BranchId + "-" + e.MaterialCode;
            }
            var e2 = entity as WelviNix.MaterialPrice4Branch;
            if (e2 != null)
            {
                return e2.BranchId + "-" + e2.MaterialCode;
            }
            throw new NotImplementedException("GetDisplay");
        }

        /// <summary>
        /// Both SetSyncRef overloads change nothing and report success.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            return true;
        }

        /// <summary>
        /// Reports success without loading anything; prices are not synced client-to-server.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Fills the wrapper's MaterialPrice4Branch from the log's ObjectId matched against ID;
            // returns false when no row is found.
            entity.MaterialPrice4Branch = DataContextHelper.GetGenericEntity<WelviNix.MaterialPrice4Branch>(t => t.ID == entity.Log.ObjectId);
            return entity.MaterialPrice4Branch != null;
        }

        /// <summary>
        /// Nothing is stamped on price rows at save time.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { }
    }
}
