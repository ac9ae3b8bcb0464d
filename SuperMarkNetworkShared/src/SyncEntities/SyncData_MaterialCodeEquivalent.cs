/*
 * Describes how MaterialCodeEquivalent records take part in sync: the flags report
 * server-to-client transfer only. Rows are found by MaterialCodeEquivalentId, and their Code field
 * is used both as the unique key and as the display text. The client-code and sync-code members
 * return empty strings, and IsMyClientCode is false for every entity, so every row counts as not
 * belonging to this client. The type-checked getters throw NotImplementedException for any other
 * type, including null. Set4EnityServer2Client loads the row named by the log entry.
 */
using System;

using MyConfig = SuperMartConfig;
using MyEntity = WelviNix.MaterialCodeEquivalent;
using DBMLHelper;
using WelviNix;
using SuperMarkNetworkShared.Data;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_MaterialCodeEquivalent : ISyncData
    {

        /// <summary>
        /// These rows are reported as not going from client to server, and Set4EnityClient2Server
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
                return Enum_EntityType.MaterialCodeEquivalent;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(MyEntity); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // The WelviNix.MaterialCodeEquivalent type is also recognised, so lookups accept
            // either class.
            get { return new Type[] { typeof(WelviNix.MaterialCodeEquivalent) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(c => c.MaterialCodeEquivalentId == Id);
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
        /// This returns true for any entity, because the two-argument overload it negates always
        /// returns false.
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
                return e.MaterialCodeEquivalentId;

            WelviNix.MaterialCodeEquivalent e2 = entity as WelviNix.MaterialCodeEquivalent;
            if (e2 != null)
                return e2.MaterialCodeEquivalentId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// Code, not the id, identifies the row here; GetDisplay returns the same value.
        /// </summary>
        public string GetUnique(object entity)
        {
            MyEntity e = entity as MyEntity;
            if (e != null)
                return e.Code;

            WelviNix.MaterialCodeEquivalent e2 = entity as WelviNix.MaterialCodeEquivalent;
            if (e2 != null)
                return e2.Code;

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
                return e.Code;

            WelviNix.MaterialCodeEquivalent e2 = entity as WelviNix.MaterialCodeEquivalent;
            if (e2 != null)
                return e2.Code;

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
        /// Fetches the row whose MaterialCodeEquivalentId equals the log's ObjectId. A missing row
        /// leaves MaterialCodeEquivalent null and returns false.
        /// </summary>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.MaterialCodeEquivalent = DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(t => t.MaterialCodeEquivalentId == entity.Log.ObjectId);

            return (entity.MaterialCodeEquivalent != null);
        }

        /// <summary>
        /// Nothing is stamped on save, because these rows carry no sync code or client code here.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { 
            
        }


    }
}
