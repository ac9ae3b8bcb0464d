/*
 * Adapts the Promotion entity to ISyncData. Unlike the other adapters here, it is flagged to sync
 * in both directions, client to server and server to client. Only the id is read from the entity:
 * GetUnique, GetDisplay, GetClientCode and GetSyncCode all return string.Empty.
 * Set4EnityServer2Client loads a promotion by the log's ObjectId, while Set4EnityClient2Server
 * returns true without filling anything.
 */
using System;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_Promotion : ISyncData
    {
        public bool IsSyncClient2Server
        {
            // True here, where the other shown adapters return false.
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
                return Enum_EntityType.Promotion;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Promotion); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return new Type[] { typeof(WelviNix.Promotion) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Promotion>(c => c.PromotionId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Returns string.Empty for any syncCode, never a Promotion.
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
            // Always false, which makes both IsNotMyClientCode overloads true for every promotion.
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // Returns PromotionId; null or a non-Promotion object throws.
            if (entity is WelviNix.Promotion)
                return ((WelviNix.Promotion)entity).PromotionId;

            if (entity is WelviNix.Promotion)
                return ((WelviNix.Promotion)entity).PromotionId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        public string GetUnique(object entity)
        {
            // Every promotion yields the same empty key, so this value cannot tell two promotions
            // apart.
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
            // Succeeds without putting any data on the record.
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Needs entity.Log to be non-null. It returns false when no promotion has the log's
            // ObjectId, leaving Promotion null.
            entity.Promotion = DataContextHelper.GetGenericEntity<WelviNix.Promotion>(t => t.PromotionId == entity.Log.ObjectId);
            return entity.Promotion != null;
        }

        /// <summary>
        /// 设置ClientCode
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {

        }
    }
}
