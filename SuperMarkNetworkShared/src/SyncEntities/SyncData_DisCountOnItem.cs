/*
 * Registers DisCountOnItem for sync in both directions, but most members return fixed values. The
 * sync-code lookup returns an empty string. Client-code checks report false. The client code,
 * unique, sync code and display getters all return empty strings. Only the id-based members do
 * real work: GetGenericEntity(long) and Set4EnityServer2Client query DataContextHelper by
 * DisCountOnItemId, and GetId reads that id from either listed type.
 */
using System;
using WelviNix;
using SuperMartConfig;
using System.Linq.Expressions;
using DBMLHelper;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_DisCountOnItem : ISyncData
    {
        #region ISyncData 成员
        public bool IsSyncClient2Server => true;
        public bool IsSyncServer2Client => true;


        public Enum_EntityType Enum_Entity
        {
            get { return Enum_EntityType.DisCountOnItem; }
        }

        public Type TypeOfEntity
        {
            get
            {
                return typeof(global::WelviNix.DisCountOnItem);
            }
        }

        public Type[] TypeOfEntitiesExt
        {
            get
            {
                // The unqualified name is resolved from this namespace outward before the WelviNix
                // using, so it may name a different type than TypeOfEntity. GetId accepts both.
                return new Type[] { typeof(DisCountOnItem) };
            }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<global::WelviNix.DisCountOnItem>(c => c.DisCountOnItemId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Returns an empty string rather than an entity or null, whatever sync code is passed.
            return string.Empty;
        }

        public bool IsMyClientCode(object entity)
        {
            // The two-argument overload always returns false, so this returns false and
            // IsNotMyClientCode returns true for every entity.
            return this.IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            return !this.IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsMyClientCode(object entity, string myClientCode)
        {
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !this.IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // Tries the WelviNix type first, then the extension type. Anything else, null
            // included, reaches the throw.
            global::WelviNix.DisCountOnItem _entity = entity as global::WelviNix.DisCountOnItem;
            if (_entity != null)
                return _entity.DisCountOnItemId;

            DisCountOnItem entity_ext = entity as DisCountOnItem;
            if (entity_ext != null)
                return entity_ext.DisCountOnItemId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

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

       #region 服务器端应该使用的方法
        public bool SetSyncRef(object entity, global::WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Client-to-server transfer loads nothing and reports success.
            return true;
        }

        /// <summary>
        /// 通过外键值，设置其导航属性的值
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>如果返回为FALSE，则表示属性获取失败了，应该重新下载这个实体类</returns>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Loads the row whose DisCountOnItemId equals the log's ObjectId. False means it was
            // not found.
            entity.DisCountOnItem = DataContextHelper.GetGenericEntity<global::WelviNix.DisCountOnItem>(t => t.DisCountOnItemId == entity.Log.ObjectId);

            return entity.DisCountOnItem != null;
        }

        #endregion

        #region 客户端应有的方法
        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            return true;
        }
        #endregion
        #endregion

        /// <summary>
        /// Saving leaves the entity unchanged, because no client or sync code is assigned for this
        /// type.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
        }
    }
}
