/*
 * Registers MaterialShelf for one-way sync, from server to client only. Apart from id-based lookup
 * and GetId, every member returns a fixed value. The sync-code lookup returns an empty string,
 * client-code checks report false, and the code and display getters return empty strings.
 * Set4EnityServer2Client reloads the shelf named by a log's ObjectId, while the client-to-server
 * counterpart does nothing.
 */
using System;
using WelviNix;
using SuperMartConfig;
using DBMLHelper;
using System.Linq.Expressions;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_MaterialShelf : ISyncData
    {
        #region ISyncData 成员
        public bool IsSyncClient2Server
        {
            get
            {
                // False here marks the type as not sent from client to server.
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
            get { return Enum_EntityType.MaterialShelf; }
        }

        public Type TypeOfEntity
        {
            get
            {
                return typeof(global::WelviNix.MaterialShelf);
            }
        }

        public Type[] TypeOfEntitiesExt
        {
            get
            {
                // The unqualified name is looked up in this namespace before the WelviNix using
                // applies. GetId handles both it and the type in TypeOfEntity.
                return new Type[] {typeof(MaterialShelf)};
            }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<global::WelviNix.MaterialShelf>(c => c.MaterialShelfId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // An empty string comes back instead of an entity, whatever syncCode is passed.
            return string.Empty;
        }

        public bool IsMyClientCode(object entity)
        {
            return this.IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            // Because the two-argument overload is fixed at false, every entity counts as not
            // belonging to this client.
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
            // Checks the WelviNix type first, then the extension type. Null or any other type
            // falls through to the throw.
            global::WelviNix.MaterialShelf _entity = entity as global::WelviNix.MaterialShelf;
            if (_entity != null)
                return _entity.MaterialShelfId;

            MaterialShelf entity_ext = entity as MaterialShelf;
            if (entity_ext != null)
                return entity_ext.MaterialShelfId;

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
            // Reports success without loading anything, in keeping with IsSyncClient2Server being
            // false.
            return true;
        }

        /// <summary>
        /// 通过外键值，设置其导航属性的值
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>如果返回为FALSE，则表示属性获取失败了，应该重新下载这个实体类</returns>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Fetches the shelf whose MaterialShelfId equals the log's ObjectId. A false result
            // means it was not found and the entity should be downloaded again.
            entity.MaterialShelf = DataContextHelper.GetGenericEntity<global::WelviNix.MaterialShelf>(t => t.MaterialShelfId == entity.Log.ObjectId);

            return entity.MaterialShelf != null;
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
        /// Saving assigns no codes, since this type reports no client or sync code.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
        }
    }
}
