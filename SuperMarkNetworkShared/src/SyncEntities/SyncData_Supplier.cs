/*
 * Describes how supplier records sync, and they move only server-to-client. Rows are found by
 * SupplierId. Sync-code lookup, client code and sync code yield string.Empty, and every supplier
 * counts as not this client's. Id, unique key and display text come from a WelviNix.Supplier, and
 * other objects throw NotImplementedException. The server-to-client path loads the supplier named
 * in the log's ObjectId into the transfer wrapper, while the client-to-server path and save-time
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
    class SyncData_Supplier : ISyncData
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
                return Enum_EntityType.Supplier;
            }
        }

        /// <summary>
        /// WelviNix.Supplier is the type looked up by id; WelviNix.Supplier is also accepted by
        /// GetId, GetUnique and GetDisplay.
        /// </summary>
        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Supplier); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return new Type[] { typeof(WelviNix.Supplier) }; }
        }


        /// <summary>
        /// Lookup is by SupplierId only; suppliers carry no sync code to search by.
        /// </summary>
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Supplier>(c => c.SupplierId == Id);
        }

        /// <summary>
        /// Returns string.Empty for every sync code instead of an entity or null.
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
        /// This is a constant false, so both IsNotMyClientCode overloads return true for any
        /// supplier.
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
        /// Reads SupplierId from a WelviNix.Supplier.
        /// </summary>
        public long GetId(object entity)
        {
            var e = entity as WelviNix.Supplier;
            if (e != null)
            {
                return e.SupplierId;
            }

            var e2 = entity as WelviNix.Supplier;
            if (e2 != null)
            {
                return e2.SupplierId;
            }

            // Thrown for null or for any object that is not a WelviNix.Supplier.
            throw new NotImplementedException("GetId");
        }

        /// <summary>
        /// Suppliers carry no client code here, so an empty string is returned.
        /// </summary>
        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// SupplierCode is both the unique key and the display text.
        /// </summary>
        public string GetUnique(object entity)
        {
            var e = entity as WelviNix.Supplier;
            if (e != null)
            {
                return e.SupplierCode;
            }

            var e2 = entity as WelviNix.Supplier;
            if (e2 != null)
            {
                return e2.SupplierCode;
            }


            // Reached only for null or a non-Supplier entity.
            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            var e = entity as WelviNix.Supplier;
            if (e != null)
            {
                return e.SupplierCode;
            }
            var e2 = entity as WelviNix.Supplier;
            if (e2 != null)
            {
                return e2.SupplierCode;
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
        /// Reports success without loading anything; suppliers are not synced client-to-server.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Fills the wrapper's Supplier from the log's ObjectId; returns false when no supplier
            // has that id.
            entity.Supplier = DataContextHelper.GetGenericEntity<WelviNix.Supplier>(t => t.SupplierId == entity.Log.ObjectId);
            return entity.Supplier != null;
        }

        /// <summary>
        /// No client or sync code is stamped on suppliers at save time.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { }
    }
}
