/*
 * Adapts the Unit entity to ISyncData so that units flow from server to client only. A unit is
 * fetched by UnitId, and UnitName acts as both its unique key and its display string.
 * Set4EnityServer2Client pulls the unit referenced by a sync log's ObjectId into the outgoing
 * record. Client-code and sync-code handling is constant: empty strings, false for ownership, and
 * true from the setters.
 */
using System;
using DBMLHelper;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_Unit : ISyncData
    {
        public bool IsSyncClient2Server
        {
            // Units never travel from client to server.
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
                return Enum_EntityType.Unit;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Unit); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Returns a new one-element array on every read.
            get { return new Type[] { typeof(WelviNix.Unit) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Unit>(c => c.UnitId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Gives string.Empty for any syncCode rather than a Unit.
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
            // Always false, so every unit counts as not belonging to any client code.
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            // Returns UnitId for a Unit; null and other types fall through to the throw.
            if (entity is WelviNix.Unit)
                return ((WelviNix.Unit)entity).UnitId;

            if (entity is WelviNix.Unit)
                return ((WelviNix.Unit)entity).UnitId;

            throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return string.Empty;
        }

        public string GetUnique(object entity)
        {
            // Two units with the same UnitName produce the same key.
            if (entity is WelviNix.Unit)
                return ((WelviNix.Unit)entity).UnitName;

            if (entity is WelviNix.Unit)
                return ((WelviNix.Unit)entity).UnitName;

            throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.Unit)
                return ((WelviNix.Unit)entity).UnitName;

            if (entity is WelviNix.Unit)
                return ((WelviNix.Unit)entity).UnitName;

            throw new NotImplementedException("GetDisplay");
        }

        public bool SetSyncRef(object entity, Log4SyncServer log)
        {
            // Both SetSyncRef overloads return true and write nothing to the log.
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
            // Uses entity.Log.ObjectId as the UnitId to match, so Log must be set. It returns
            // false when no unit has that id, and Unit is then null.
            entity.Unit = DataContextHelper.GetGenericEntity<WelviNix.Unit>(t => t.UnitId == entity.Log.ObjectId);
            return entity.Unit != null;
        }

        /// <summary>
        /// 设置ClientCode
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            
        }
    }

}
