/*
 * Describes how material-supplier links sync, and they move only server-to-client. Rows are found
 * by MaterialSupId. Sync-code lookup, client code, sync code, unique key and display text all give
 * string.Empty, and no row counts as this client's. Only GetId reads the entity, throwing for
 * anything that is not a WelviNix.MaterialSupplier. The server-to-client wrapper is filled from
 * the log's ObjectId, while the client-to-server path and save-time stamping do nothing.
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
    /// <summary>
    /// 材料供应商知识
    /// </summary>
    class SyncData_MaterialSupplier : ISyncData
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
                return Enum_EntityType.MaterialSupplier;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.MaterialSupplier); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return new Type[] { typeof(WelviNix.MaterialSupplier) }; }
        }


        /// <summary>
        /// Lookup is by MaterialSupId only.
        /// </summary>
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.MaterialSupplier>(c => c.MaterialSupId == Id);
        }

        /// <summary>
        /// Returns string.Empty for every sync code rather than an entity.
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
        /// This is a constant false, so both IsNotMyClientCode overloads return true for any row.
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
        /// Reads MaterialSupId; throws NotImplementedException for null or any other type.
        /// </summary>
        public long GetId(object entity)
        {
            var e = entity as WelviNix.MaterialSupplier;
            if (e != null)
            {
                return e.MaterialSupId;
            }

            var e2 = entity as WelviNix.MaterialSupplier;
            if (e2 != null)
            {
                return e2.MaterialSupId;
            }

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// Unlike the other entity kinds, neither the unique key nor the display text is derived
        /// from the row; both are empty strings.
        /// </summary>
        public string GetUnique(object entity)
        {
            return string.Empty;
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            return string.Empty;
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
        /// Reports success without loading anything; this kind is not synced client-to-server.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Loads the row whose MaterialSupId equals the log's ObjectId; returns false if none
            // exists.
            entity.MaterialSupplier = DataContextHelper.GetGenericEntity<WelviNix.MaterialSupplier>(t => t.MaterialSupId == entity.Log.ObjectId);
            return entity.MaterialSupplier != null;
        }

        /// <summary>
        /// No codes are stamped on these rows when saved.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { }
    }
}
