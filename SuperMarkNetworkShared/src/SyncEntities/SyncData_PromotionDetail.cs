/*
 * Describes how PromotionDetail records take part in sync, and both direction flags are true. Only
 * the numeric id is meaningful: the unique, display, sync-code and client-code getters all return
 * empty strings. IsMyClientCode is false for every entity, so every detail counts as not belonging
 * to this client. Only Set4EnityServer2Client loads data, fetching the detail named by the log
 * entry; Set4EnityClient2Server returns true without loading anything.
 */
using System;

using MyConfig = SuperMartConfig;
using MyEntity = WelviNix.PromotionDetail;
using DBMLHelper;
using WelviNix;
using SuperMarkNetworkShared.Data;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_PromotionDetail : ISyncData
    {

        public bool IsSyncClient2Server
        {
            get { return true; }
        }

        public bool IsSyncServer2Client
        {
            get { return true; }
        }


        public Enum_EntityType Enum_Entity
        {
            get
            {
                return Enum_EntityType.PromotionDetail;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(MyEntity); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return new Type[] { typeof(WelviNix.PromotionDetail) }; }
        }

        /// <summary>
        /// Matches on PromotionDetailId, the same key Set4EnityServer2Client uses.
        /// </summary>
        public object GetGenericEntity(long Id)
        {
            return DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(c => c.PromotionDetailId == Id);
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
        /// Returns true for any entity, because the two-argument IsMyClientCode always returns
        /// false.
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

        /// <summary>
        /// Returns PromotionDetailId for either promotion detail class; any other type, including null,
        /// throws.
        /// </summary>
        public long GetId(object entity)
        {
            MyEntity e = entity as MyEntity;
            if (e != null)
                return e.PromotionDetailId;

            WelviNix.PromotionDetail e2 = entity as WelviNix.PromotionDetail;
            if (e2 != null)
                return e2.PromotionDetailId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string for every entity, so details cannot be told apart by this key;
        /// GetDisplay does the same.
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
        /// Fetches the detail whose PromotionDetailId equals the log's ObjectId. A missing row
        /// leaves PromotionDetail null and returns false.
        /// </summary>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.PromotionDetail = DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(t => t.PromotionDetailId == entity.Log.ObjectId);

            return (entity.PromotionDetail != null);
        }

        /// <summary>
        /// Promotion details carry no sync code or client code here, so a save stamps nothing.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { 
            
        }


    }
}
