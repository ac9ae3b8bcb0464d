/*
 * Describes how branch records sync, and they flow only server-to-client. Rows are found by
 * BranchId alone: the sync-code lookup, client code and sync code all yield string.Empty.
 * Ownership tests treat every branch as not this client's. Id, unique key and display text come
 * from a WelviNix.Branch, and any other object throws. On the server-to-client path the branch
 * named in the log's ObjectId is loaded into the transfer wrapper, whereas the client-to-server
 * path and save-time stamping do nothing.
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
    /// 上下级商户知识
    /// </summary>
    class SyncData_Branch : ISyncData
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
                return Enum_EntityType.Branch;
            }
        }

        /// <summary>
        /// WelviNix.Branch is the type looked up by id; TypeOfEntitiesExt lists the
        /// WelviNix.Branch type that GetId, GetUnique and GetDisplay also accept.
        /// </summary>
        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Branch); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return new Type[] {typeof (WelviNix.Branch)}; }
        }


        /// <summary>
        /// Lookup is by BranchId only; branches have no sync code to search by.
        /// </summary>
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Branch>(c => c.BranchId == Id);
        }

        /// <summary>
        /// Returns string.Empty, not a Branch or null, for every sync code.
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
        /// This is a constant false, so both IsNotMyClientCode overloads return true for any entity
        /// and any code.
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
        /// Reads BranchId from a WelviNix.Branch.
        /// </summary>
        public long GetId(object entity)
        {
            var e = entity as WelviNix.Branch;
            if (e != null)
            {
                return e.BranchId;
            }

            var e2 = entity as WelviNix.Branch;
            if (e2 != null)
            {
                return e2.BranchId;
            }

            // Reached for null or for any object that is not a WelviNix.Branch.
            throw new NotImplementedException("GetId");
        }

        /// <summary>
        /// Branches carry no client code here, so an empty string is returned.
        /// </summary>
        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// BranchCode is both the unique key and the display text.
        /// </summary>
        public string GetUnique(object entity)
        {
            var e = entity as WelviNix.Branch;
            if (e != null)
            {
                return e.BranchCode;
            }

            var e2 = entity as WelviNix.Branch;
            if (e2 != null)
            {
                return e2.BranchCode;
            }


            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            var e = entity as WelviNix.Branch;
            if (e != null)
            {
                return e.BranchCode;
            }
            var e2 = entity as WelviNix.Branch;
            if (e2 != null)
            {
                return e2.BranchCode;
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
        /// Reports success without loading anything; this kind is not synced client-to-server.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Fills the wrapper's Branch from the id recorded in the log; returns false if no
            // branch has that BranchId.
            entity.Branch = DataContextHelper.GetGenericEntity<WelviNix.Branch>(t => t.BranchId == entity.Log.ObjectId);
            return entity.Branch != null;
        }

        /// <summary>
        /// No client or sync code is stamped on branches when they are saved.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { }
    }
}
