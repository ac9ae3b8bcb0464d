/*
 * Adapts the CustomerCard entity to ISyncData for sync that runs only from server to client.
 * Lookups, the unique key and the display text all come from CustomerCardId. When a server sync
 * log names a card, Set4EnityServer2Client fetches it by the log's ObjectId and attaches it to the
 * outgoing record. The client-code and sync-code members return constants (empty strings, false or
 * true), so they do not depend on the entity passed in.
 */
using System;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_CustomerCard : ISyncData
    {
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
                return Enum_EntityType.CustomerCard;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.CustomerCard); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Each read allocates a fresh single-element array.
            get { return new Type[] { typeof(WelviNix.CustomerCard) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.CustomerCard>(c => c.CustomerCardId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Ignores syncCode and returns string.Empty instead of a card.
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
            // Always false, so IsNotMyClientCode is true for any card and any client code,
            // including the configured one.
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // Returns the id for a CustomerCard; null and every other type throw
            // NotImplementedException.
            if (entity is WelviNix.CustomerCard)
                return ((WelviNix.CustomerCard)entity).CustomerCardId;

            if (entity is WelviNix.CustomerCard)
                return ((WelviNix.CustomerCard)entity).CustomerCardId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        public string GetUnique(object entity)
        {
            // The numeric id doubles as the unique key; for example, card id 15 gives "15", and
            // GetDisplay returns the same string.
            if (entity is WelviNix.CustomerCard)
                return ((WelviNix.CustomerCard)entity).CustomerCardId.ToString();

            if (entity is WelviNix.CustomerCard)
                return ((WelviNix.CustomerCard)entity).CustomerCardId.ToString();

            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.CustomerCard)
                return ((WelviNix.CustomerCard)entity).CustomerCardId.ToString();

            if (entity is WelviNix.CustomerCard)
                return ((WelviNix.CustomerCard)entity).CustomerCardId.ToString();

            throw new NotImplementedException("GetDisplay");
        }

        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            // Both SetSyncRef overloads report success without touching the entity or the log.
            return true;
        }

        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Reads entity.Log.ObjectId, so the log must not be null. A false return means no card
            // has that id, and CustomerCard is left null.
            entity.CustomerCard = DataContextHelper.GetGenericEntity<WelviNix.CustomerCard>(t => t.CustomerCardId == entity.Log.ObjectId);
            return entity.CustomerCard != null;
        }

        /// <summary>
        /// 设置ClientCode
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {

        }
    }
}
