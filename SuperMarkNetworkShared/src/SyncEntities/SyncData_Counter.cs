/*
 * Describes how Counter records take part in sync: the flags report server-to-client transfer
 * only. Lookup by database id works, but the sync-code and client-code members return empty
 * strings. The two-argument IsMyClientCode returns false for every entity, so every counter counts
 * as not belonging to this client. GetId, GetUnique and GetDisplay check the type before reading
 * and throw NotImplementedException for anything else, including null. Set4EnityServer2Client is
 * the only method that loads data, and it fetches the counter named by the log entry.
 */
using System;

using MyConfig = SuperMartConfig;
using MyEntity = WelviNix.Counter;
using DBMLHelper;
using WelviNix;
using SuperMarkNetworkShared.Data;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_Counter : ISyncData
    {

        /// <summary>
        /// Counters are reported as not going from client to server, and Set4EnityClient2Server
        /// just returns true without loading anything.
        /// </summary>
        public bool IsSyncClient2Server
        {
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
                return Enum_EntityType.Counter;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(MyEntity); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // The WelviNix.Counter type is also recognised, so GetId, GetUnique and
            // GetDisplay accept either class.
            get { return new Type[] { typeof(WelviNix.Counter) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(c => c.CounterId == Id);
        }


        public object GetGenericEntity(string syncCode)
        {
            return string.Empty;
        }

        public bool IsMyClientCode(object entity)
        {
            return IsMyClientCode(entity, MyConfig.Config.Instance.ClientCode);
        }


        /// <summary>
        /// The two-argument IsMyClientCode always returns false, so this returns true for any
        /// entity and the configured client code makes no difference.
        /// </summary>
        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, MyConfig.Config.Instance.ClientCode);
        }

        public bool IsMyClientCode(object entity, string myClientCode)
        {
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            MyEntity e = entity as MyEntity;
            if (e != null)
                return e.CounterId;

            WelviNix.Counter e2 = entity as WelviNix.Counter;
            if (e2 != null)
                return e2.CounterId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// CounterCode is the unique key and is also the display text returned by GetDisplay.
        /// </summary>
        public string GetUnique(object entity)
        {
            MyEntity e = entity as MyEntity;
            if (e != null)
                return e.CounterCode;

            WelviNix.Counter e2 = entity as WelviNix.Counter;
            if (e2 != null)
                return e2.CounterCode;

            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            MyEntity e = entity as MyEntity;
            if (e != null)
                return e.CounterCode;

            WelviNix.Counter e2 = entity as WelviNix.Counter;
            if (e2 != null)
                return e2.CounterCode;

            throw new NotImplementedException("GetDisplay");
        }

        public bool SetSyncRef(object entity, WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(object entity, WelviNix.Log4SyncClient log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        /// <summary>
        /// Looks up the counter whose CounterId equals the log's ObjectId, then returns false and
        /// leaves Counter null when no row matches.
        /// </summary>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.Counter = DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(t => t.CounterId == entity.Log.ObjectId);

            return (entity.Counter != null);
        }

        /// <summary>
        /// Counters carry no sync code or client code here, so a save stamps nothing.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { 
            
        }


    }
}
