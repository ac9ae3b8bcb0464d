/*
 * Registers Voucher as an entity that flows only from server to client. A voucher is found by
 * VoucherId, and its VoucherNumber serves as both the unique key and the display text. It reports
 * no client code or sync code, so ownership checks always say it is not this client's.
 * Set4EnityServer2Client, which loads the voucher named by the log's ObjectId, is the only hook
 * with an effect; the rest return true or do nothing.
 */
using System;
using WelviNix;
using SuperMarkNetworkShared.Data;
using SuperMartConfig;
using DBMLHelper;
using MyDebug;

namespace SuperMarkNetworkShared.SyncEntities
{
    class SyncData_Voucher : ISyncData
    {
        public bool IsSyncClient2Server { get { return false; } }

        public bool IsSyncServer2Client { get { return true; } }

        public Enum_EntityType Enum_Entity { get { return Enum_EntityType.Voucher; } }

        public Type TypeOfEntity { get { return typeof(WelviNix.Voucher); } }

        /// <summary>
        /// Both the Data and WelviNix Voucher classes are handled here, so the accessors try
        /// each type in turn.
        /// </summary>
        public Type[] TypeOfEntitiesExt { get { return new Type[] { typeof(WelviNix.Voucher) }; } }
        
        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Voucher>(c => c.VoucherId == Id);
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
        /// Always false whatever code is passed, so IsNotMyClientCode is always true.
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
        /// Returns VoucherId for a WelviNix.Voucher; anything else, including null, throws
        /// NotImplementedException.
        /// </summary>
        public long GetId(object entity)
        {
            WelviNix.Voucher obj = entity as WelviNix.Voucher;
            if (obj != null)
                return obj.VoucherId;
            WelviNix.Voucher obj2 = entity as WelviNix.Voucher;
            if (obj2 != null)
                return obj2.VoucherId;
            throw new NotImplementedException("GetId");
        }
        public string GetClientCode(object entity)
        {
            return string.Empty;
        }
        /// <summary>
        /// VoucherNumber is the unique key; a voucher with no number returns null, and a
        /// non-Voucher throws.
        /// </summary>
        public string GetUnique(object entity)
        {
            WelviNix.Voucher obj = entity as WelviNix.Voucher;
            if (obj != null)
                return obj.VoucherNumber;
            WelviNix.Voucher obj2 = entity as WelviNix.Voucher;
            if (obj2 != null)
                return obj2.VoucherNumber;
            throw new NotImplementedException("GetUnique"); 
        }

        public string GetSyncCode(object entity)
        {
            return string.Empty;
        }
        public string GetDisplay(object entity)
        {
            WelviNix.Voucher obj = entity as WelviNix.Voucher;
            if (obj != null)
                return obj.VoucherNumber;
            WelviNix.Voucher obj2 = entity as WelviNix.Voucher;
            if (obj2 != null)
                return obj2.VoucherNumber;
            throw new NotImplementedException("GetDisplay"); 
        }

        /// <summary>
        /// Vouchers have no parent here, so the log is not touched and true is returned.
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
        /// Vouchers do not go from client to server, so there is nothing to attach.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Loads the voucher named by the log's ObjectId; returns false if it no longer exists.
            entity.Voucher = DataContextHelper.GetGenericEntity<WelviNix.Voucher>(t =>
                  t.VoucherId == entity.Log.ObjectId);
            if (entity.Voucher == null)
                return false;
            return true;
        }
        /// <summary>
        /// Nothing to stamp, because vouchers have no client code or sync code in this handler.
        /// </summary>
        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e) 
        {
        }
    }
}
