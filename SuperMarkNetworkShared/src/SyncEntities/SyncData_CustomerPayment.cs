/*
 * Describes how CustomerPayment rows sync, which happens both client-to-server and
 * server-to-client. Rows are looked up through DataContextHelper by CustomerPaymentId or by sync
 * code. Id, client code and sync code are read off an entity passed as object. Ownership compares
 * the row's ClientCode with Config.Instance.ClientCode, and the one-argument overloads supply that
 * configured code. The Set4 methods load the row named in a sync log into the transfer wrapper.
 * SetClientCodeAndSyncCode fills in missing codes when a payment is saved.
 */
using System;
using DBMLHelper;
using MyDebug;
using SuperMartConfig;
using WelviNix;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_CustomerPayment : ISyncData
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
                return Enum_EntityType.CustomerPayment;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(CustomerPayment); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return null; }
        }

        /// <summary>
        /// Finds the payment whose CustomerPaymentId equals Id; the helper's result for no match is
        /// returned as is.
        /// </summary>
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<CustomerPayment>(c => c.CustomerPaymentId == Id);
        }

        /// <summary>
        /// Finds the payment carrying this sync code, which is the value assigned in
        /// SetClientCodeAndSyncCode.
        /// </summary>
        public object GetGenericEntity(string syncCode)
        {
            return DataContextHelper.GetGenericEntity<CustomerPayment>(c => c.SyncCode == syncCode);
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
        /// The cast throws InvalidCastException for anything that is not a CustomerPayment; an
        /// ordinal == means a null ClientCode matches only a null myClientCode.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            return ((CustomerPayment)entity).ClientCode == myClientCode;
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
            return ((CustomerPayment)entity).CustomerPaymentId;
        }

        public string GetClientCode(object entity)
        {
            return ((CustomerPayment)entity).ClientCode;
        }

        /// <summary>
        /// Payments have no separate code, so the numeric id doubles as the unique key; for
        /// example, id 42 gives "42".
        /// </summary>
        public string GetUnique(object entity)
        {
            return ((CustomerPayment)entity).CustomerPaymentId.ToString();
        }

        public string GetSyncCode(object entity)
        {
            return ((CustomerPayment)entity).SyncCode;
        }

        /// <summary>
        /// Display text is the same id string as GetUnique.
        /// </summary>
        public string GetDisplay(object entity)
        {
            return ((CustomerPayment)entity).CustomerPaymentId.ToString();
        }

        /// <summary>
        /// Both SetSyncRef overloads change nothing and report success.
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
            // Loads the payment named by the log's ObjectId; returns false when no row has that
            // id.
            entity.CustomerPayment = DataContextHelper.GetGenericEntity<CustomerPayment>(t => t.CustomerPaymentId == entity.Log.ObjectId);
            return entity.CustomerPayment != null;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.CustomerPayment = DataContextHelper.GetGenericEntity<CustomerPayment>(t => t.CustomerPaymentId == entity.Log.ObjectId);
            return entity.CustomerPayment != null;
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // e.Entity must be a CustomerPayment: otherwise the as-cast yields null and the next
            // line throws NullReferenceException.
            var entity = e.Entity as CustomerPayment;
            // Codes are filled only when empty, so a payment that already has a sync or client
            // code keeps it on later saves.
            if (string.IsNullOrEmpty(entity.SyncCode))
                entity.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(CustomerPayment));
            if (string.IsNullOrEmpty(entity.ClientCode))
                entity.ClientCode = Config.Instance.ClientCode;
        }
    }
}
