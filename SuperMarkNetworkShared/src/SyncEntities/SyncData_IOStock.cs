/*
 * Adapts IOStock records to the ISyncData contract, with sync enabled both from client to server
 * and from server to client. Entities are fetched through DataContextHelper by IOStockId or by
 * SyncCode. The accessors cast the object to IOStock, with IONumber used as both the unique key
 * and the display text. Ownership means the entity's ClientCode equals a given code, by default
 * Config.Instance.ClientCode. SetClientCodeAndSyncCode stamps missing codes onto a saved entity,
 * and the Set4Enity methods resolve a sync log's ObjectId back into an IOStock.
 */
using System;
using WelviNix;
using SuperMartConfig;
using DBMLHelper;
using System.Linq.Expressions;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_IOStock : ISyncData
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
            get { return Enum_EntityType.IOStock; }
        }

        public Type TypeOfEntity
        {
            get
            {
                return typeof(IOStock);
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
            return DataContextHelper.GetGenericEntity<IOStock>(c => c.IOStockId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Matches on SyncCode. Null means no row carries that code.
            return DataContextHelper.GetGenericEntity<IOStock>(c => c.SyncCode == syncCode);
        }

        public bool IsMyClientCode(object entity)
        {
            return this.IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            // Negates the configured-code check, so for a valid IOStock exactly one of the pair is
            // true.
            return !this.IsMyClientCode(entity, Config.Instance.ClientCode);
        }

        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // Plain string equality: a null ClientCode matches only a null code, not an empty one.
            return ((IOStock)entity).ClientCode == myClientCode;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !this.IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // Every accessor casts directly, so a wrong type throws InvalidCastException instead
            // of returning a default.
            return ((IOStock)entity).IOStockId;
        }

        public string GetClientCode(object entity)
        {
            return ((IOStock)entity).ClientCode;
        }

        public string GetUnique(object entity)
        {
            return ((IOStock)entity).IONumber;
        }

        public string GetSyncCode(object entity)
        {
            
            return ((IOStock)entity).SyncCode;
        }

        public string GetDisplay(object entity)
        {
            return ((IOStock)entity).IONumber;
        }

       #region 服务器端应该使用的方法
        /// <summary>
        /// Both SetSyncRef overloads return true without touching the entity or the log.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Looks up the IOStock whose IOStockId equals the log's ObjectId. False means the row
            // is missing locally.
            entity.IOStock = DataContextHelper.GetGenericEntity<IOStock>(t => t.IOStockId == entity.Log.ObjectId);

            return entity.IOStock != null;
        }

        /// <summary>
        /// 通过外键值，设置其导航属性的值
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>如果返回为FALSE，则表示属性获取失败了，应该重新下载这个实体类</returns>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.IOStock = DataContextHelper.GetGenericEntity<IOStock>(t => t.IOStockId == entity.Log.ObjectId);

            return entity.IOStock != null;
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
            // A non-IOStock entity becomes null here and then throws on the following check.
            IOStock entity = e.Entity as IOStock;

            // Each code is assigned only when empty. Saving an entity twice keeps the first
            // generated sync code, and a client code that is already set is never overwritten by
            // the local configuration.
            if (string.IsNullOrEmpty(entity.SyncCode))
                entity.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(IOStock));
            if (string.IsNullOrEmpty(entity.ClientCode))
                entity.ClientCode = SuperMartConfig.Config.Instance.ClientCode;
        }
    }
}
