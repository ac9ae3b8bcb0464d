/*
 * Adapts Build records to the ISyncData contract so sync code can handle them as plain objects,
 * with both directions enabled. Lookups go through DataContextHelper by BuildId or SyncCode. The
 * per-entity accessors cast the incoming object to Build and read its id, client code, sync code
 * or IONumber. Ownership checks compare ClientCode with Config.Instance.ClientCode. On save,
 * SetClientCodeAndSyncCode fills in codes that are missing, and the Set4Enity methods reload the
 * Build that a sync log points at.
 */
using System;
using WelviNix;
using SuperMartConfig;
using System.Linq.Expressions;
using DBMLHelper;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_Build : ISyncData
    {
        #region ISyncData 成员
        public bool IsSyncClient2Server
        {
            get
            {
                return true;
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
            get { return Enum_EntityType.Build; }
        }

        public Type TypeOfEntity
        {
            get
            {
                return typeof(Build);
            }
        }

        public Type[] TypeOfEntitiesExt
        {
            get
            {
                return null;
            }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<Build>(c => c.BuildId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            return DataContextHelper.GetGenericEntity<Build>(c => c.SyncCode == syncCode);
        }

        public bool IsMyClientCode(object entity)
        {
            // The one-argument overloads read Config.Instance.ClientCode on each call, so they
            // always compare against the currently configured code.
            return this.IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            return !this.IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // A direct cast with no type check: a non-Build argument throws InvalidCastException,
            // and a null argument throws NullReferenceException.
            return ((Build)entity).ClientCode == myClientCode;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !this.IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            return ((Build)entity).BuildId;
        }

        public string GetClientCode(object entity)
        {
            return ((Build)entity).ClientCode;
        }

        /// <summary>
        /// IONumber serves as both the unique key and the display text.
        /// </summary>
        public string GetUnique(object entity)
        {
            return ((Build)entity).IONumber;
        }

        public string GetSyncCode(object entity)
        {
            
            return ((Build)entity).SyncCode;
        }

        public string GetDisplay(object entity)
        {
            return ((Build)entity).IONumber;
        }

       #region 服务器端应该使用的方法
        public bool SetSyncRef(object entity, global::WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Loads the Build whose BuildId equals the log's ObjectId. False means no such row was
            // found.
            entity.Build = DataContextHelper.GetGenericEntity<Build>(t => t.BuildId == entity.Log.ObjectId);

            return entity.Build != null;
        }

        /// <summary>
        /// 通过外键值，设置其导航属性的值
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>如果返回为FALSE，则表示属性获取失败了，应该重新下载这个实体类</returns>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.Build = DataContextHelper.GetGenericEntity<Build>(t => t.BuildId == entity.Log.ObjectId);

            return entity.Build != null;
        }

        #endregion

        #region 客户端应有的方法
        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            return true;
        }
        #endregion
        #endregion

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // The as cast yields null for a non-Build entity, and the next line would then throw
            // NullReferenceException.
            Build entity = e.Entity as Build;

            // Only empty or null codes are filled, so a code the entity already carries survives
            // later saves. A new sync code comes from SyncCodeEngine keyed by the Build type.
            if (string.IsNullOrEmpty(entity.SyncCode))
                entity.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(Build));
            if (string.IsNullOrEmpty(entity.ClientCode))
                entity.ClientCode = SuperMartConfig.Config.Instance.ClientCode;
        }
    }
}
