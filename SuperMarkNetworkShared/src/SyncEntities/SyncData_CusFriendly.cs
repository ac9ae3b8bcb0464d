/*
 * Adapts the CusFriendly entity to ISyncData so the sync engine can handle it generically. The
 * entity flows only from server to client, is looked up by CusFriendlyId, and is keyed and shown
 * by CusFriendlyName. Set4EnityServer2Client loads the row named by a sync log's ObjectId into the
 * outgoing record. The client-code and sync-code members return fixed values: empty strings, false
 * for ownership, and true for the SetSyncRef and client-to-server setters.
 */
using System;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_CusFriendly : ISyncData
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
                return Enum_EntityType.CusFriendly;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.CusFriendly); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // A new array is built on each read, so a caller that changes it does not affect later
            // reads.
            get { return new Type[] { typeof(WelviNix.CusFriendly) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.CusFriendly>(c => c.CusFriendlyId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Returns string.Empty for any syncCode, never an entity or null.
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
            // Always false, so both IsNotMyClientCode overloads return true for every entity and
            // client code.
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // A CusFriendly yields its CusFriendlyId; any other object, null included, fails both
            // checks and reaches the throw.
            if (entity is WelviNix.CusFriendly)
                return ((WelviNix.CusFriendly)entity).CusFriendlyId;

            if (entity is WelviNix.CusFriendly)
                return ((WelviNix.CusFriendly)entity).CusFriendlyId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        public string GetUnique(object entity)
        {
            // The name serves as both the unique key and the display text.
            if (entity is WelviNix.CusFriendly)
                return ((WelviNix.CusFriendly)entity).CusFriendlyName;

            if (entity is WelviNix.CusFriendly)
                return ((WelviNix.CusFriendly)entity).CusFriendlyName;

            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.CusFriendly)
                return ((WelviNix.CusFriendly)entity).CusFriendlyName;

            if (entity is WelviNix.CusFriendly)
                return ((WelviNix.CusFriendly)entity).CusFriendlyName;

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
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Matches CusFriendlyId against the log's ObjectId, so entity.Log must be set. The
            // method returns false when no row matches, and CusFriendly is then left null.
            entity.CusFriendly = DataContextHelper.GetGenericEntity<WelviNix.CusFriendly>(t => t.CusFriendlyId == entity.Log.ObjectId);
            return entity.CusFriendly != null;
        }

        /// <summary>
        /// 设置ClientCode
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {

        }
    }
}
