/*
 * Treats CardType as a server-to-client entity only: IsSyncClient2Server is false, and the client
 * code and sync code are always empty strings. Rows are found by CardTypeId, and CardTypeName
 * serves as both the unique key and the display text. Set4EnityServer2Client is the one hook that
 * does real work: it loads the card type named by the log's ObjectId. The other hooks return true
 * without touching the entity or the log, and saving stamps nothing.
 */
using System;
using WelviNix;
using SuperMarkNetworkShared.Data;
using SuperMartConfig;
using DBMLHelper;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_CardType : ISyncData
    {
        public bool IsSyncClient2Server { get { return false; } }

        public bool IsSyncServer2Client { get { return true; } }

        public Enum_EntityType Enum_Entity { get { return Enum_EntityType.CardType; } }

        public Type TypeOfEntity { get { return typeof(WelviNix.CardType); } }

        /// <summary>
        /// Both the Data and WelviNix CardType classes are handled here, which is why every
        /// accessor below tries both types.
        /// </summary>
        public Type[] TypeOfEntitiesExt { get { return new Type[] { typeof(WelviNix.CardType) }; } }
        
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.CardType>(c => c.CardTypeId == Id);
        }
        public object GetGenericEntity(string syncCode)
        {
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
        /// <summary>
        /// Always false, so IsNotMyClientCode returns true for any entity and any code.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            return false; 
        }
        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        /// <summary>
        /// Returns CardTypeId for a WelviNix.CardType; any other object, including null, ends in
        /// NotImplementedException.
        /// </summary>
        public long GetId(object entity)
        {
            WelviNix.CardType obj = entity as WelviNix.CardType;
            if (obj != null)
                return obj.CardTypeId;
            WelviNix.CardType obj2 = entity as WelviNix.CardType;
            if (obj2 != null)
                return obj2.CardTypeId;
            throw new NotImplementedException("GetId");
        }
        public string GetClientCode(object entity)
        {
            return string.Empty;
        }
        /// <summary>
        /// The name is the unique key, so two card types with the same CardTypeName give the same
        /// key. A non-CardType input throws.
        /// </summary>
        public string GetUnique(object entity) {
            WelviNix.CardType obj = entity as WelviNix.CardType;
            if (obj != null)
                return obj.CardTypeName;
            WelviNix.CardType obj2 = entity as WelviNix.CardType;
            if (obj2 != null)
                return obj2.CardTypeName;
            throw new NotImplementedException("GetUnique"); 
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }
        public string GetDisplay(object entity)
        {
            WelviNix.CardType obj = entity as WelviNix.CardType;
            if (obj != null)
                return obj.CardTypeName;
            WelviNix.CardType obj2 = entity as WelviNix.CardType;
            if (obj2 != null)
                return obj2.CardTypeName;
            throw new NotImplementedException("GetDisplay"); 
        }

        /// <summary>
        /// There is no parent to reference, so RefSyncCode is left as it is and the call reports
        /// success.
        /// </summary>
        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            return true;
        }
        public bool SetSyncRef(object entity, Log4SyncClient log)
        {
            return true;
        }

        /// <summary>
        /// Card types are not sent from client to server, so there is no payload to fill; returning
        /// true lets the caller carry on.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Looks the card type up by the log's ObjectId; returns false and leaves
            // entity.CardType null when none matches.
            entity.CardType = DataContextHelper.GetGenericEntity<WelviNix.CardType>(t =>
                  t.CardTypeId == entity.Log.ObjectId);
            if (entity.CardType == null)
                return false;
            return true;
        }
        /// <summary>
        /// Card types carry no client code or sync code here, so nothing is stamped on save.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            

        }
    }
}
