/*
 * Adapts five database tables to ISyncData so generic sync code can handle their rows without
 * knowing the concrete type. Each class fixes its Enum_EntityType, its entity type and its
 * direction flags, and answers questions about an untyped row by casting it to that type.
 * SyncData_Inventory alone reads real ClientCode and SyncCode fields and stamps missing ones on
 * save; the other four report no ownership and empty codes. In every class Set4EnityServer2Client
 * fills the envelope's matching property with the row whose primary key equals entity.Log.ObjectId
 * and returns false when no row matches.
 */
using System;

using WelviNix;
using DBMLHelper;

using SuperMartShared;

using SuperMarkNetworkShared.Data;

namespace SuperMarkNetworkShared.SyncEntities
{
    // Bảng Inventory
    class SyncData_Inventory : ISyncData
    {
        #region ISyncData Members

        /// <summary>
        /// Both direction flags are true for Inventory, as for DisCountOnBuildByTotalMoney; the
        /// other three classes set only IsSyncServer2Client.
        /// </summary>
        public bool IsSyncClient2Server
        {
            get { return true; }
        }

        public bool IsSyncServer2Client
        {
            get { return true; }
        }

        /// <summary>
        /// Inventory is 104 in Enum_EntityType, inside the block that starts at Build = 101.
        /// </summary>
        public Enum_EntityType Enum_Entity
        {
            get { return Enum_EntityType.Inventory; }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Inventory); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Null rather than an array, so code that enumerates the extra types must test for
            // null before looping.
            get { return null; }
        }

        public object GetGenericEntity(long Id)
        {
            // Matches on the primary key; the null tests in Set4EnityServer2Client show that a
            // missing row comes back as null.
            return DataContextHelper.GetGenericEntity<WelviNix.Inventory>
                                        (c => c.InventoryId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Finds the row by SyncCode, the value SetClientCodeAndSyncCode fills in when it is
            // blank.
            return DataContextHelper.GetGenericEntity<WelviNix.Inventory>
                                        (c => c.SyncCode == syncCode);
        }

        public bool IsMyClientCode(object entity)
        {
            // Reads the configured ClientCode on every call, so a change to the config singleton
            // takes effect at once.
            return IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            // Negates the configured-code check, so a row with a null ClientCode counts as not
            // this client's unless the configured code is also null.
            return !IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // A hard cast: a non-Inventory object throws InvalidCastException, and null passes the
            // cast but throws NullReferenceException on the field access below.
            WelviNix.Inventory inventory = (WelviNix.Inventory)entity;
            // Ordinal, case-sensitive string equality, so "S01" and "s01" differ, and a row whose
            // ClientCode is null matches only a null myClientCode.
            return inventory.ClientCode == myClientCode;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return (!IsMyClientCode(entity, myClientCode));
        }

        public long GetId(object entity)
        {
            WelviNix.Inventory inventory = (WelviNix.Inventory)entity;
            // GetClientCode, GetUnique, GetSyncCode and GetDisplay cast the same way and throw on
            // the same inputs.
            return inventory.InventoryId;
        }

        public string GetClientCode(object entity)
        {
            WelviNix.Inventory inventory = (WelviNix.Inventory)entity;
            return inventory.ClientCode;
        }

        public string GetUnique(object entity)
        {
            WelviNix.Inventory inventory = (WelviNix.Inventory)entity;
            // INumber serves both as the unique key here and as the display text in GetDisplay.
            return inventory.INumber;
        }

        public string GetSyncCode(object entity)
        {
            WelviNix.Inventory inventory = (WelviNix.Inventory)entity;
            return inventory.SyncCode;
        }

        public string GetDisplay(object entity)
        {
            WelviNix.Inventory inventory = (WelviNix.Inventory)entity;
            return inventory.INumber;
        }

        /// <summary>
        /// Returns true without touching the entity or the log; the Log4SyncClient overload below
        /// does the same.
        /// </summary>
        public bool SetSyncRef(Object entity, WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(Object entity, WelviNix.Log4SyncClient log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Loads the row named by the log's ObjectId into the envelope; false means no
            // Inventory has that id, and entity.Inventory is then null.
            entity.Inventory = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.Inventory>
                        (t => t.InventoryId == entity.Log.ObjectId);

            return (entity.Inventory != null);
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Same lookup as Set4EnityClient2Server, filling the server-to-client envelope
            // instead.
            entity.Inventory = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.Inventory>
                        (t => t.InventoryId == entity.Log.ObjectId);

            if (entity.Inventory == null)
                return false;
            else return true;
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // Uses an as cast, so a non-Inventory entity yields null and the next line throws
            // NullReferenceException.
            WelviNix.Inventory o = e.Entity as WelviNix.Inventory;
            // Only blank values are filled, so a row that already carries codes keeps them:
            // ClientCode "S02" stays "S02" even when this machine's code is "S01", while an empty
            // SyncCode gets a new one from SyncCodeEngine.
            if (String.IsNullOrEmpty(o.SyncCode)) o.SyncCode = SyncCodeEngine.CreateSyncCode(typeof(WelviNix.Inventory));
            if (String.IsNullOrEmpty(o.ClientCode)) o.ClientCode = SuperMartConfig.Config.Instance.ClientCode;
        }


        #endregion

    }

    // Bảng DisCountOnBuildByTotalMoney
    class SyncData_DisCountOnBuildByTotalMoney : ISyncData
    {
        #region ISyncData Members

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
            // DisCountOnBuildByTotalMoney is 22 in Enum_EntityType, in the block that starts at
            // Unit = 1.
            get { return Enum_EntityType.DisCountOnBuildByTotalMoney; }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.DisCountOnBuildByTotalMoney); }
        }

        /// <summary>
        /// GetId accepts the listed type; anything else throws NotImplementedException.
        /// </summary>
        public Type[] TypeOfEntitiesExt
        {
            get { return new Type[] { typeof(WelviNix.DisCountOnBuildByTotalMoney) }; }
        }

        public object GetGenericEntity(long Id)
        {
            // Matches on DisCountOnBuildByTotalMoneyId; a missing id yields null, as in the other
            // classes.
            return DataContextHelper.GetGenericEntity<WelviNix.DisCountOnBuildByTotalMoney>
                                        (c => c.DisCountOnBuildByTotalMoneyId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Makes no lookup: whatever sync code is passed, the result is an empty string, not a
            // DisCountOnBuildByTotalMoney.
            return String.Empty;
        }

        public bool IsMyClientCode(object entity)
        {
            // Passes the configured code on, but the two-argument overload ignores it.
            return IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        /// <summary>
        /// Gives false for every entity and code, so IsNotMyClientCode is true for every row and
        /// the config lookup in the one-argument overloads has no effect on the result.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // Xác định trên giao diện
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return (!IsMyClientCode(entity, myClientCode));
        }

        /// <summary>
        /// A null entity fails both is tests and also reaches the NotImplementedException.
        /// </summary>
        public long GetId(object entity)
        {
            // The network-side class is the WelviNix class, so both branches test the same type.
            if (entity is WelviNix.DisCountOnBuildByTotalMoney)
            {
                WelviNix.DisCountOnBuildByTotalMoney o = entity as WelviNix.DisCountOnBuildByTotalMoney;
                return o.DisCountOnBuildByTotalMoneyId;
            }
            else if (entity is WelviNix.DisCountOnBuildByTotalMoney)
            {
                WelviNix.DisCountOnBuildByTotalMoney o = entity as WelviNix.DisCountOnBuildByTotalMoney;
                return o.DisCountOnBuildByTotalMoneyId;
            }
            else throw new NotImplementedException("GetId");
        }

        /// <summary>
        /// GetClientCode, GetUnique, GetSyncCode and GetDisplay all return an empty string for any
        /// input, including null, without casting.
        /// </summary>
        public string GetClientCode(object entity)
        {
            return String.Empty;
        }

        public string GetUnique(object entity)
        {
            return String.Empty;
        }

        public string GetSyncCode(object entity)
        {
            return String.Empty;
        }

        public string GetDisplay(object entity)
        {
            return String.Empty;
        }

        /// <summary>
        /// Both SetSyncRef overloads return true and change nothing.
        /// </summary>
        public bool SetSyncRef(Object entity, WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(Object entity, WelviNix.Log4SyncClient log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Returns true without loading a row, so the envelope's DisCountOnBuildByTotalMoney
            // property is left as the caller set it.
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Loads the row whose DisCountOnBuildByTotalMoneyId equals the log's ObjectId; returns
            // false when none matches.
            entity.DisCountOnBuildByTotalMoney = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.DisCountOnBuildByTotalMoney>
                        (t => t.DisCountOnBuildByTotalMoneyId == entity.Log.ObjectId);

            if (entity.DisCountOnBuildByTotalMoney == null)
                return false;
            else return true;
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // nothing to do
        }

        #endregion

    }

    // Bảng TradeGood
    class SyncData_TradeGood : ISyncData
    {
        #region ISyncData Members

        /// <summary>
        /// Only the server-to-client flag is true for TradeGood; GrpMaterial and Company use the
        /// same pair.
        /// </summary>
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
            get { return Enum_EntityType.TradeGood; }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.TradeGood); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Holds only TradeGood, the one type that GetId, GetUnique and GetDisplay accept; any
            // other object, and null, ends in NotImplementedException.
            get { return new Type[] { typeof(WelviNix.TradeGood) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.TradeGood>
                                        (c => c.TradeGoodsId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // No sync-code lookup: the result is an empty string for any input.
            return String.Empty;
        }

        public bool IsMyClientCode(object entity)
        {
            return IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        /// <summary>
        /// Fixed false, so every TradeGood counts as not this client's, whichever code is passed.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // Xác định trên giao diện
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return (!IsMyClientCode(entity, myClientCode));
        }

        public long GetId(object entity)
        {
            if (entity is WelviNix.TradeGood)
            {
                WelviNix.TradeGood o = entity as WelviNix.TradeGood;
                return o.TradeGoodsId;
            }
            else if (entity is WelviNix.TradeGood)
            {
                WelviNix.TradeGood o = entity as WelviNix.TradeGood;
                return o.TradeGoodsId;
            }
            else throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return String.Empty;
        }

        /// <summary>
        /// TradeGoodsCode is returned both as the unique key and, in GetDisplay, as the display
        /// text.
        /// </summary>
        public string GetUnique(object entity)
        {
            if (entity is WelviNix.TradeGood)
            {
                WelviNix.TradeGood o = entity as WelviNix.TradeGood;
                return o.TradeGoodsCode;
            }
            else if (entity is WelviNix.TradeGood)
            {
                WelviNix.TradeGood o = entity as WelviNix.TradeGood;
                return o.TradeGoodsCode;
            }
            else throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return String.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.TradeGood)
            {
                WelviNix.TradeGood o = entity as WelviNix.TradeGood;
                return o.TradeGoodsCode;
            }
            else if (entity is WelviNix.TradeGood)
            {
                WelviNix.TradeGood o = entity as WelviNix.TradeGood;
                return o.TradeGoodsCode;
            }
            else throw new NotImplementedException("GetDisplay");
        }

        public bool SetSyncRef(Object entity, WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(Object entity, WelviNix.Log4SyncClient log)
        {
            return true;
        }

        /// <summary>
        /// Returns true without loading a row into the envelope.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Loads by TradeGoodsId from the log's ObjectId; returns false when no row matches,
            // leaving entity.TradeGood null.
            entity.TradeGood = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.TradeGood>
                        (t => t.TradeGoodsId == entity.Log.ObjectId);

            if (entity.TradeGood == null)
                return false;
            else return true;
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // nothing to do
        }

        #endregion
    }

    // Bảng GrpMaterial
    class SyncData_GrpMaterial : ISyncData
    {
        #region ISyncData Members

        /// <summary>
        /// Same flags as SyncData_TradeGood: client-to-server false, server-to-client true.
        /// </summary>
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
            get { return Enum_EntityType.GrpMaterial; }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.GrpMaterial); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // The sole type accepted by GetId, GetUnique and GetDisplay; null or any other object
            // throws NotImplementedException.
            get { return new Type[] { typeof(WelviNix.GrpMaterial) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.GrpMaterial>
                                        (c => c.GrpMaterialId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Returns an empty string for any sync code, with no database access.
            return String.Empty;
        }

        public bool IsMyClientCode(object entity)
        {
            return IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        /// <summary>
        /// Always false, which makes IsNotMyClientCode true for every GrpMaterial.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // Xác định trên giao diện
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return (!IsMyClientCode(entity, myClientCode));
        }

        public long GetId(object entity)
        {
            if (entity is WelviNix.GrpMaterial)
            {
                WelviNix.GrpMaterial o = entity as WelviNix.GrpMaterial;
                return o.GrpMaterialId;
            }
            else if (entity is WelviNix.GrpMaterial)
            {
                WelviNix.GrpMaterial o = entity as WelviNix.GrpMaterial;
                return o.GrpMaterialId;
            }
            else throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return String.Empty;
        }

        /// <summary>
        /// GrpMaterialCode serves both as the unique key and, in GetDisplay, as the display text.
        /// </summary>
        public string GetUnique(object entity)
        {
            if (entity is WelviNix.GrpMaterial)
            {
                WelviNix.GrpMaterial o = entity as WelviNix.GrpMaterial;
                return o.GrpMaterialCode;
            }
            else if (entity is WelviNix.GrpMaterial)
            {
                WelviNix.GrpMaterial o = entity as WelviNix.GrpMaterial;
                return o.GrpMaterialCode;
            }
            else throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return String.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.GrpMaterial)
            {
                WelviNix.GrpMaterial o = entity as WelviNix.GrpMaterial;
                return o.GrpMaterialCode;
            }
            else if (entity is WelviNix.GrpMaterial)
            {
                WelviNix.GrpMaterial o = entity as WelviNix.GrpMaterial;
                return o.GrpMaterialCode;
            }
            else throw new NotImplementedException("GetDisplay");
        }

        public bool SetSyncRef(Object entity, WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(Object entity, WelviNix.Log4SyncClient log)
        {
            return true;
        }

        /// <summary>
        /// Returns true and leaves the envelope untouched.
        /// </summary>
        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            return true;
        }

        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            // Loads by GrpMaterialId from the log's ObjectId; returns false when the row is
            // missing.
            entity.GrpMaterial = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.GrpMaterial>
                        (t => t.GrpMaterialId == entity.Log.ObjectId);

            if (entity.GrpMaterial == null)
                return false;
            else return true;
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // nothing to do
        }

        #endregion

    }

    // Bảng Company
    class SyncData_Company : ISyncData
    {
        #region ISyncData Members

        /// <summary>
        /// Client-to-server false and server-to-client true, as in SyncData_TradeGood.
        /// </summary>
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
            get { return Enum_EntityType.Company; }
        }

        public Type TypeOfEntity
        {
            get { return typeof(WelviNix.Company); }
        }

        public Type[] TypeOfEntitiesExt
        {
            // Lists Company alone, the type that GetId, GetUnique and GetDisplay cast to; null or
            // anything else throws NotImplementedException.
            get { return new Type[] { typeof(WelviNix.Company) }; }
        }

        public object GetGenericEntity(long Id)
        {
            return DataContextHelper.GetGenericEntity<WelviNix.Company>
                                        (c => c.CompanyId == Id);
        }

        public object GetGenericEntity(string syncCode)
        {
            // Returns an empty string for any sync code; no row is read.
            return String.Empty;
        }

        public bool IsMyClientCode(object entity)
        {
            return IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        public bool IsNotMyClientCode(object entity)
        {
            return !IsMyClientCode(entity, SuperMartConfig.Config.Instance.ClientCode);
        }

        /// <summary>
        /// Always false, so IsNotMyClientCode reports every Company as belonging to another client.
        /// </summary>
        public bool IsMyClientCode(object entity, string myClientCode)
        {
            // Xác định trên giao diện
            return false;
        }

        public bool IsNotMyClientCode(object entity, string myClientCode)
        {
            return (!IsMyClientCode(entity, myClientCode));
        }

        public long GetId(object entity)
        {
            if (entity is WelviNix.Company)
            {
                WelviNix.Company o = entity as WelviNix.Company;
                return o.CompanyId;
            }
            else if (entity is WelviNix.Company)
            {
                WelviNix.Company o = entity as WelviNix.Company;
                return o.CompanyId;
            }
            else throw new NotImplementedException("GetId");
        }

        public string GetClientCode(object entity)
        {
            return String.Empty;
        }

        /// <summary>
        /// CompanyCode is used both as the unique key and as the display text.
        /// </summary>
        public string GetUnique(object entity)
        {
            if (entity is WelviNix.Company)
            {
                WelviNix.Company o = entity as WelviNix.Company;
                return o.CompanyCode;
            }
            else if (entity is WelviNix.Company)
            {
                WelviNix.Company o = entity as WelviNix.Company;
                return o.CompanyCode;
            }
            else throw new NotImplementedException("GetUnique");
        }

        public string GetSyncCode(object entity)
        {
            return String.Empty;
        }

        public string GetDisplay(object entity)
        {
            if (entity is WelviNix.Company)
            {
                WelviNix.Company o = entity as WelviNix.Company;
                return o.CompanyCode;
            }
            else if (entity is WelviNix.Company)
            {
                WelviNix.Company o = entity as WelviNix.Company;
                return o.CompanyCode;
            }
            else throw new NotImplementedException("GetDisplay");
        }

        /// <summary>
        /// Both SetSyncRef overloads return true without writing to the entity or the log.
        /// </summary>
        public bool SetSyncRef(Object entity, WelviNix.Log4SyncServer log)
        {
            return true;
        }

        public bool SetSyncRef(Object entity, WelviNix.Log4SyncClient log)
        {
            return true;
        }

        public bool Set4EnityClient2Server(EnityClient2Server entity)
        {
            // Không cần set thêm nữa
            return true;
        }

        /// <summary>
        /// Loads by CompanyId from the log's ObjectId; a false result means no Company has that id,
        /// and entity.Company is then null.
        /// </summary>
        public bool Set4EnityServer2Client(EnityServer2Client entity)
        {
            entity.Company = DBMLHelper.DataContextHelper.GetGenericEntity<WelviNix.Company>
                        (t => t.CompanyId == entity.Log.ObjectId);

            if (entity.Company == null)
                return false;
            else return true;
        }

        public void SetClientCodeAndSyncCode(EntitySavedEventArgs e)
        {
            // nothing to do
        }

        #endregion
    }
}
