/*
 * Adapts the Stock entity to ISyncData for one-way sync from server to client. Stock is located by
 * StockId and identified and displayed by StockCode. Set4EnityServer2Client resolves the stock
 * named by a sync log's ObjectId and stores it on the outgoing record. The ownership, client-code,
 * sync-code and reference-setting members return constants and never inspect the entity.
 */
using System;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_Stock : ISyncData
    {
        public bool IsSyncClient2Server
        {
            // Stock changes on a client are not sent to the server.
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
                return Enum_EntityType.Stock;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Stock); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Each read returns a fresh array containing only Stock.
            get { return new Type[] { typeof(WelviNix.Stock) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Stock>(c => c.StockId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Returns string.Empty instead of looking up by syncCode.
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
            // Always false, so both IsNotMyClientCode overloads return true for every stock.
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // A Stock gives its StockId; null or any other type throws NotImplementedException.
            if (entity is WelviNix.Stock)
                return ((WelviNix.Stock)entity).StockId;

            if (entity is WelviNix.Stock)
                return ((WelviNix.Stock)entity).StockId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        public string GetUnique(object entity)
        {
            // StockCode is used as the unique key and, in GetDisplay, as the display text.
            if (entity is WelviNix.Stock)
                return ((WelviNix.Stock)entity).StockCode;

            if (entity is WelviNix.Stock)
                return ((WelviNix.Stock)entity).StockCode;

            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.Stock)
                return ((WelviNix.Stock)entity).StockCode;

            if (entity is WelviNix.Stock)
                return ((WelviNix.Stock)entity).StockCode;

            throw new NotImplementedException("GetDisplay");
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
            // Returns true without setting anything on the record.
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // entity.Log must be non-null because its ObjectId is the lookup key. False means no
            // stock matched, and Stock is left null.
            entity.Stock = DataContextHelper.GetGenericEntity<WelviNix.Stock>(t => t.StockId == entity.Log.ObjectId);
            return entity.Stock != null;
        }

        /// <summary>
        /// 设置ClientCode
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {

        }
    }
}
