/*
 * Describes how Material records take part in sync: the flags report server-to-client transfer
 * only. Lookup by MaterialId works, but the sync-code and client-code members return empty
 * strings. IsMyClientCode returns false for every entity, so every material counts as not
 * belonging to this client. GetId, GetUnique and GetDisplay read MaterialId or MaterialCode after
 * a type check, and they throw NotImplementedException for anything else, including null. The only
 * data load happens in Set4EnityServer2Client, which fetches the material named by the log entry.
 */
using System;

using MyConfig = SuperMartConfig;
using MyEntity = WelviNix.Material;
using DBMLHelper;
using WelviNix;
using SuperMarkNetworkShared.Data;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_Material : ISyncData
    {

        /// <summary>
        /// Materials are reported as not going from client to server, and Set4EnityClient2Server
        /// returns true without loading anything.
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
                return Enum_EntityType.Material;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(MyEntity); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // The WelviNix.Material type is also recognised, so lookups accept either class.
            get { return new Type[] { typeof(WelviNix.Material) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(c => c.MaterialId == Id);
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
        /// Because the two-argument IsMyClientCode always returns false, this returns true for any
        /// entity, whatever the configured client code is.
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
                return e.MaterialId;

            WelviNix.Material e2 = entity as WelviNix.Material;
            if (e2 != null)
                return e2.MaterialId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// MaterialCode is the unique key and is also the display text returned by GetDisplay.
        /// </summary>
        public string GetUnique(object entity)
        {
            MyEntity e = entity as MyEntity;
            if (e != null)
                return e.MaterialCode;

            WelviNix.Material e2 = entity as WelviNix.Material;
            if (e2 != null)
                return e2.MaterialCode;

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
                return e.MaterialCode;

            WelviNix.Material e2 = entity as WelviNix.Material;
            if (e2 != null)
                return e2.MaterialCode;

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
        /// Fetches the material whose MaterialId equals the log's ObjectId. A missing row leaves
        /// Material null and returns false.
        /// </summary>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.Material = DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(t => t.MaterialId == entity.Log.ObjectId);

            return (entity.Material != null);
        }

        /// <summary>
        /// Materials carry no sync code or client code here, so nothing is stamped on save.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { 
            
        }


    }
}
