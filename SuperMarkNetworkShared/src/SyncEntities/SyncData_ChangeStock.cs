/*
 * Adapts ChangeStock records to the ISyncData contract, and both direction flags are true, so
 * these records sync from client to server and from server to client. Each entity arrives as a
 * plain object and is cast straight to ChangeStock, so any other type throws InvalidCastException.
 * Records are found by ChangeStockId, which the Set4 methods read from Log.ObjectId, or by
 * SyncCode. SetClientCodeAndSyncCode stamps a sync code and this client's code onto a saved
 * record, and GetSyncCode and IsMyClientCode later read those values back.
 */
using System;

using MyConfig = SuperMartConfig;
using MyEntity = WelviNix.ChangeStock;
using DBMLHelper;
using WelviNix;
using SuperMarkNetworkShared.Data;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_ChangeStock : ISyncData
    {

        public bool IsSyncClient2Server
        {
            get { return true; }
        }

        public bool IsSyncServer2Client
        {
            get { return true; }
        }


        public Enum_EntityType Enum_Entity
        {
            get
            {
                return Enum_EntityType.ChangeStock;
            }
        }

        public Type TypeOfEntity
        {
            get { return typeof(MyEntity); }
        }

        public Type[] TypeOfEntitiesExt
        {
            get { return null; }
        }

        public object GetGenericEntity(long Id)
        {
            return DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(c => c.ChangeStockId == Id);
        }


        public object GetGenericEntity(string syncCode)
        {
            return DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(c => c.SyncCode == syncCode);
        }

        /// <summary>
        /// Compares against the ClientCode in the shared config singleton, so a record saved here
        /// reports true afterwards because SetClientCodeAndSyncCode gave it that same code.
        /// </summary>
        public bool IsMyClientCode(object entity)
        {
            return IsMyClientCode(entity, MyConfig.Config.Instance.ClientCode);
        }


        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, MyConfig.Config.Instance.ClientCode);
        }

        /// <summary>
        /// Plain string equality: a null ClientCode matches only a null myClientCode, and a
        /// difference in letter case counts as a mismatch.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            return ((MyEntity)entity).ClientCode == myClientCode;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return !IsMyClientCode(entity, myClientCode);
        }

        public long GetId(object entity)
        {
            return ((MyEntity)entity).ChangeStockId;
        }

        public string GetClientCode(object entity)
        {
            return ((MyEntity)entity).ClientCode;
        }

        /// <summary>
        /// EntNumber serves as both the unique key and the display text returned by GetDisplay.
        /// </summary>
        public string GetUnique(object entity)
        {
            return ((MyEntity)entity).EntNumber;
        }

        public string GetSyncCode(object entity)
        {
            return ((MyEntity)entity).SyncCode;
        }

        public string GetDisplay(object entity)
        {
            return ((MyEntity)entity).EntNumber;
        }

        /// <summary>
        /// Reports success without touching the entity or the log; the same is true of the
        /// client-log overload below.
        /// </summary>
        public bool SetSyncRef(object entity, WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(object entity, WelviNix.Log4SyncClient log)
        {
            return true;
        }

        /// <summary>
        /// Loads the row whose ChangeStockId equals the log's ObjectId into the transfer object.
        /// For example, ObjectId 42 with no ChangeStockId 42 leaves ChangeStock null and returns
        /// false.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            entity.ChangeStock = DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(t => t.ChangeStockId == entity.Log.ObjectId);

            return (entity.ChangeStock != null);
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.ChangeStock = DBMLHelper.DataContextHelper.GetGenericEntity<MyEntity>(t => t.ChangeStockId == entity.Log.ObjectId);

            return (entity.ChangeStock != null);
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        { 
            MyEntity entity = (MyEntity)e.Entity;

            // Only null or empty fields are filled. A record that already carries a sync code or
            // an owner, such as one received from another client, keeps them when it is saved
            // again.
            if (string.IsNullOrEmpty(entity.SyncCode))
                entity.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(MyEntity));

            if (string.IsNullOrEmpty(entity.ClientCode))
                entity.ClientCode = MyConfig.Config.Instance.ClientCode;
        }


    }
}
