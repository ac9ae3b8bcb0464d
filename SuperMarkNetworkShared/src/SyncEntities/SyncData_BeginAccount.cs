/*
 * Describes how BeginAccount rows take part in sync, which is enabled both client-to-server and
 * server-to-client. Rows are found through DataContextHelper by numeric id or by sync code. Values
 * such as the id, client code, account code and sync code are read off an entity passed in as a
 * plain object. Ownership is decided by comparing the entity's ClientCode with
 * Config.Instance.ClientCode, and the one-argument overloads pass that configured code to the
 * two-argument ones. The Set4 methods load the row named in a log into a transfer wrapper, while
 * SetClientCodeAndSyncCode stamps missing codes when a row is saved.
 */
using System;
using DBMLHelper;
using MyDebug;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_BeginAccount : ISyncData
    {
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
            get
            {
                return Enum_EntityType.BeginAccount;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(BeginAccount); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Finds the BeginAccount whose BeginAccountId equals Id; whatever DataContextHelper
        /// returns for no match is passed through unchanged.
        /// </summary>
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<BeginAccount>(c => c.BeginAccountId == Id);
        }

        /// <summary>
        /// Finds the row carrying this sync code, which is the value SetClientCodeAndSyncCode
        /// assigns on save.
        /// </summary>
        public object GetGenericEntity(string syncCode)
        {
            return DataContextHelper.GetGenericEntity<BeginAccount>(c => c.SyncCode == syncCode);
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
        /// The cast throws InvalidCastException for any entity that is not a BeginAccount; string
        /// == is ordinal, so a null ClientCode matches only a null myClientCode.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            return ((BeginAccount)entity).ClientCode == myClientCode;
        }

        /// <summary>
        /// 非本机构生成的数据, true有效, isMyClientCoded的取反
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="myClientCode"></param>
        /// <returns></returns>
        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            return ((BeginAccount)entity).BeginAccountId;
        }

        public string GetClientCode(object entity)
        {
            return ((BeginAccount)entity).ClientCode;
        }

        /// <summary>
        /// The account code serves as both the unique key and the display text.
        /// </summary>
        public string GetUnique(object entity)
        {
            return ((BeginAccount)entity).AccountCode;
        }

        public string GetSyncCode(object entity)
        {
            return ((BeginAccount)entity).SyncCode;
        }

        public string GetDisplay(object entity)
        {
            return ((BeginAccount)entity).AccountCode;
        }

        /// <summary>
        /// Both SetSyncRef overloads change nothing and report success for this entity kind.
        /// </summary>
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
            // Loads the row named by the log's ObjectId into the wrapper; a false result tells the
            // caller no row with that id was found.
            entity.BeginAccount = DataContextHelper.GetGenericEntity<BeginAccount>(t => t.BeginAccountId == entity.Log.ObjectId);
            return entity.BeginAccount != null;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.BeginAccount = DataContextHelper.GetGenericEntity<BeginAccount>(t => t.BeginAccountId == entity.Log.ObjectId);
            return entity.BeginAccount != null;
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // e.Entity must be a BeginAccount, because otherwise the as-cast gives null and the
            // next line throws NullReferenceException.
            var entity = e.Entity as BeginAccount;
            // Codes are filled only when empty, so a row that already carries codes, whether set
            // locally or received, keeps them.
            if (string.IsNullOrEmpty(entity.SyncCode))
                entity.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(BeginAccount));
            if (string.IsNullOrEmpty(entity.ClientCode))
                entity.ClientCode = Config.Instance.ClientCode;
        }
    }
}
