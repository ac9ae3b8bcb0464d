/*
 * Keeps a static registry that maps entity types to ISyncData handlers, and applies synchronised
 * add, modify and delete actions to DBML entities. Init fills the registry under a lock. Each
 * GetSyncData overload calls Init when the registry is empty, then finds a handler by generic
 * type, by the runtime type of an object, or by Enum_EntityType. The two save routines first load
 * the stored row that matches a condition and copy the incoming fields onto it, then insert,
 * update or delete. The last two methods write the current user's id and name onto client and
 * server sync log records.
 */
using CloneHelper;
using DBMLHelper;
using MyDebug;
using ALROREX.Infrastructure.Interface;
using SuperMartConfig;
using WelviNix;
using SuperMartShared.SharedData;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;

namespace SuperMarkNetworkShared
{
    /// <summary>
    /// 同步数据帮助类
    /// </summary>
    public static class SyncDataHelper
    {
        /// <summary>
        /// 用于存放各种同步数据接口
        /// </summary>
        public static ThreadSafeDictionary<Type, ISyncData> ListSyncDatas = new ThreadSafeDictionary<Type, ISyncData>();

        // <summary>
        /// 判断是否库存的主键
        /// ,这些主键比较特殊,有供同步使用的ID,
        /// 分店上传基础数据分为两种.
        /// 一种是此表中的基础数据
        /// 另一种是,本机(分店/总公司)上的库存数据
        /// </summary>
        public static bool SyncData_Stock<TEntity>(TEntity entity, Enum_SaveType action, Expression<Func<TEntity, bool>> condition_EqualSyncCode, Func<TEntity, bool> condition_BeforeSave = null, params string[] RefIDs) where TEntity : class, INotifyPropertyChanging, INotifyPropertyChanged, new()
        {

            // The stored row is fetched before the switch because every branch depends on whether
            // it exists.
            TEntity entityExist = DBMLHelper.DataContextHelper.GetGenericEntity<TEntity>(condition_EqualSyncCode);
            // When a row matches, the incoming values are copied onto the loaded instance, with
            // RefIDs passed through to the copy. Add and Modify therefore save entityExist, not
            // entity, whenever a row exists.
            if (entityExist != null)
            {
                //这个是为服务器同步客户端数据,而不是同一数据反复同步
                CloneHelper.CloneHelper.CopyDBMLEntityFields(entity, entityExist, false, RefIDs);
            }

            bool rst = false;
            // Any action other than these three cases leaves rst false.
            switch (action)
            {
                case Enum_SaveType.SaveType_Delete:
                    MyDebug.MyDebug.Assert(entityExist != null);
                    // The delete runs by the sync-code condition itself, so it still executes in a
                    // build where the assert is inactive and no row matched.
                    rst = DBMLHelper.DataContextHelper.DeleteGenericEntity<TEntity>(condition_EqualSyncCode);
                    break;
                case Enum_SaveType.SaveType_Add:
                    MyDebug.MyDebug.Assert(entityExist == null);
                    if (entity == null) return false;
                    // In Add the before-save check receives the incoming entity. In Modify it
                    // receives the merged existing row instead.
                    if (condition_BeforeSave != null)
                    {
                        if (!condition_BeforeSave(entity)) return false;
                    }

                    if (entity == null)
                    {
                        MyDebug.MyDebug.Fail("Có lỗi từ phía máy trạm:" + typeof(TEntity).Name);
                        return false;
                    }
                    // Add normally inserts; when a row with this sync code already exists the
                    // merged existing row is updated instead, so a repeated add does not create a
                    // duplicate.
                    if (entityExist == null)
                    {
                        //这里不要验证DB中的SyncCode,会造成service端的重复同步数据(unit_test_180431)
                        rst = DBMLHelper.DataContextHelper.InsertGenericEntity<TEntity>(entity, true);
                    }
                    else
                    {
                        // This runs when the sync code already exists, so a repeated Add updates
                        // that row in place.
                        rst = DBMLHelper.DataContextHelper.UpdateGenericEntity<TEntity>(entityExist, true, condition_EqualSyncCode); ;
                    }
                    break;
                case Enum_SaveType.SaveType_Modify:
                    MyDebug.MyDebug.Assert(entityExist != null);
                    if (entity == null) return false;
                    if (condition_BeforeSave != null)
                    {
                        // A false result aborts the save before any database write.
                        if (!condition_BeforeSave(entityExist)) return false;
                    }
                    // When no stored row matches, Modify returns false rather than inserting.
                    // SyncData_Category behaves differently.
                    if (entityExist == null && entity != null)
                    {
                        rst = false;
                    }
                    else if (entityExist == null)
                    {
                        MyDebug.MyDebug.Fail("Dữ liệu hiện bị null." + typeof(TEntity).Name);
                        rst = false;
                    }
                    if (entityExist != null)
                    {
                        rst = DBMLHelper.DataContextHelper.UpdateGenericEntity<TEntity>(entityExist, true, condition_EqualSyncCode);
                    }
                    break;
            }

            return rst;
        }

        /// <summary>
        /// 同步品类
        /// </summary>
        public static bool SyncData_Category<TEntity>(TEntity entity, Enum_SaveType action, Expression<Func<TEntity, bool>> condition_EuqalID) where TEntity : class, INotifyPropertyChanging, INotifyPropertyChanged, new()
        {

            // This works like SyncData_Stock but is keyed by an ID condition, copies fields
            // without RefIDs, and has no before-save check.
            TEntity entityExist = DBMLHelper.DataContextHelper.GetGenericEntity<TEntity>(condition_EuqalID);
            if (entityExist != null)
            {
                //这个是为服务器同步客户端数据,而不是同一数据反复同步
                CloneHelper.CloneHelper.CopyDBMLEntityFields(entity, entityExist, false);
            }

            bool rst = false;
            switch (action)
            {
                case Enum_SaveType.SaveType_Delete:
                    MyDebug.MyDebug.Assert(entityExist != null);
                    rst = DBMLHelper.DataContextHelper.DeleteGenericEntity<TEntity>(condition_EuqalID);
                    break;
                case Enum_SaveType.SaveType_Add:
                    MyDebug.MyDebug.Assert(entityExist == null);
                    if (entity == null) return false;
                    if (entityExist == null)
                    {
                        // The insert omits the second argument, which the stock path passes as
                        // true.
                        rst = DBMLHelper.DataContextHelper.InsertGenericEntity<TEntity>(entity);
                    }
                    else
                    {
                        rst = DBMLHelper.DataContextHelper.UpdateGenericEntity<TEntity>(entityExist, true, condition_EuqalID);
                    }
                    break;
                case Enum_SaveType.SaveType_Modify:
                    if (entity == null) return false;
                    // Unlike the stock path, Modify inserts the incoming entity when no row
                    // matches. A category the receiver has never seen is therefore created.
                    if (entityExist == null)
                    {
                        rst = DBMLHelper.DataContextHelper.InsertGenericEntity<TEntity>(entity);
                    }
                    else
                    {
                        rst = DBMLHelper.DataContextHelper.UpdateGenericEntity<TEntity>(entityExist, true, condition_EuqalID);
                    }
                    break;
            }

            return rst;
        }

        /// <summary>
        /// 注册站点数据
        /// </summary>
        public static void RegSyncData(ISyncData data)
        {
            // The handler is keyed by its main entity type first.
            ListSyncDatas.Add(data.TypeOfEntity, data);
            if (data.TypeOfEntitiesExt != null)
            {
                // Each extra type maps to the same handler instance, so a lookup by any of them
                // returns one shared object.
                foreach (var t in data.TypeOfEntitiesExt)
                {
                    // The network copies of the category entities are the WelviNix classes
                    // themselves, so an extra type may be the main one again.
                    if (t != data.TypeOfEntity)
                        ListSyncDatas.Add(t, data);
                }
            }
        }

        /// <summary>
        /// 根据站点数据获取相应的处理接口,如客户资料
        /// </summary>
        public static ISyncData GetSyncData<TEntity>()
        {
            // The registry is built on first use, so callers need not call Init themselves.
            if (ListSyncDatas.Count == 0)
            {
                SyncDataHelper.Init();
            }
            // The lookup is by exact type, so a subclass of a registered type is not found here.
            // The object overload handles that case.
            return ListSyncDatas[typeof(TEntity)];
        }

        /// <summary>
        /// 通过实体获取加工方法
        /// </summary>
        public static ISyncData GetSyncData(object obj)
        {
            if (ListSyncDatas.Count == 0)
            {
                SyncDataHelper.Init();
            }
            lock (ListSyncDatas)
            {
                // Keys are copied to an array inside the lock, so the search does not run over a
                // collection another thread is changing.
                var keys = ListSyncDatas.Keys.ToArray();
                if (keys == null || keys.Length == 0) return null;

                // The first key in enumeration order that obj is an instance of wins. If
                // registered types overlap through inheritance, the result depends on that order.
                var key = keys.FirstOrDefault(d => d.IsInstanceOfType(obj));
                if (key != null)
                {
                    return ListSyncDatas[key];
                }

                return null;
            }
        }

        /// <summary>
        /// 通过实体类型获取加工方法
        /// </summary>
        public static ISyncData GetSyncData(Enum_EntityType entityType)
        {
            if (ListSyncDatas.Count == 0)
            {
                SyncDataHelper.Init();
            }
            // The search matches on each handler's Enum_Entity value. If no handler matches,
            // FirstOrDefault yields a default pair, so the method returns null.
            var data = ListSyncDatas.FirstOrDefault(d => d.Value.Enum_Entity == entityType);
            return data.Value;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            lock (ListSyncDatas)
            {
                // The count is checked inside the lock. A thread that waited on the lock therefore
                // returns without registering the handlers a second time.
                if (ListSyncDatas.Count > 0) return;

                // Every handler below goes through RegSyncData, so its extra entity types are
                // registered as well.
                RegSyncData(new SyncEntities.SyncData_Unit());

                RegSyncData(new SyncEntities.SyncData_GrpMaterial());
                RegSyncData(new SyncEntities.SyncData_Material());

                RegSyncData(new SyncEntities.SyncData_Supplier());

                RegSyncData(new SyncEntities.SyncData_Stock());
                RegSyncData(new SyncEntities.SyncData_Company());

                RegSyncData(new SyncEntities.SyncData_LoginUserList());

                RegSyncData(new SyncEntities.SyncData_TradeGood());
                RegSyncData(new SyncEntities.SyncData_TypeGood());

                RegSyncData(new SyncEntities.SyncData_Branch());
                RegSyncData(new SyncEntities.SyncData_Counter());

                RegSyncData(new SyncEntities.SyncData_MaterialSupplier());

                //促销
                RegSyncData(new SyncEntities.SyncData_DisCountOnItem());
                // The promotion handlers are registered next to the discount handler before them.
                RegSyncData(new SyncEntities.SyncData_Promotion());
                RegSyncData(new SyncEntities.SyncData_PromotionDetail());

                RegSyncData(new SyncEntities.SyncData_MaterialCodeEquivalent());
                RegSyncData(new SyncEntities.SyncData_CardType());
                RegSyncData(new SyncEntities.SyncData_CusFriendly());
                RegSyncData(new SyncEntities.SyncData_CustomerCard());

                RegSyncData(new SyncEntities.SyncData_MaterialPrice4Branch());

                RegSyncData(new SyncEntities.SyncData_DisCountOnBuildByTotalMoney());

                RegSyncData(new SyncEntities.SyncData_Shelf());
                RegSyncData(new SyncEntities.SyncData_MaterialShelf());
                RegSyncData(new SyncEntities.SyncData_Voucher());

                // Header and detail handlers are registered as pairs, for example Build with
                // BuildDetail and IOStock with IODetail.
                RegSyncData(new SyncEntities.SyncData_Build());
                RegSyncData(new SyncEntities.SyncData_BuildDetail());

                RegSyncData(new SyncEntities.SyncData_CustomerPayment());

                RegSyncData(new SyncEntities.SyncData_IOStock());
                RegSyncData(new SyncEntities.SyncData_IODetail());

                RegSyncData(new SyncEntities.SyncData_Inventory());

                RegSyncData(new SyncEntities.SyncData_SupplierDebt());

                // --初始账
                RegSyncData(new SyncEntities.SyncData_BeginAccount());

                // --转仓
                RegSyncData(new SyncEntities.SyncData_ChangeStock());
                // Stock-transfer header and detail complete the set. A new entity handler must be
                // added inside this lock to become visible to the lookups.
                RegSyncData(new SyncEntities.SyncData_ChangeDetail());
            }
        }

        /// <summary>
        /// 设置用户名到日志文件
        /// </summary>
        public static void SetUser4Log4SyncClient(Log4SyncClient log)
        {
            // Both log setters read the same shared current user.
            var user = SuperMartShared.SharedData.SharedData.CurrentUser;

            if (user == null)
            {
                // With no logged-in user, a default user with LoginId 0 is used, so the log still
                // gets an id and a name.
                user = new LoginUserListInfo() { LoginId = 0, UserName = "Không xác định" };
            }

            if (user != null)
            {

                log.UserId = user.LoginId;
                // An empty client log name takes the user name. The following EndsWith check is
                // then true, and nothing is appended.
                if (string.IsNullOrEmpty(log.UserName)) log.UserName = user.UserName;
                // A non-empty name is kept, and the user name is appended unless already present.
                // For example, "Sync" with user "admin" becomes "Sync - admin".
                if (!log.UserName.EndsWith(user.UserName)) log.UserName = log.UserName + " - " + user.UserName;

                // The three trims remove spaces, then dashes, then spaces again. For example, " -
                // admin" becomes "- admin", then " admin", then "admin".
                log.UserName = log.UserName.Trim();
                log.UserName = log.UserName.Trim(new char[] { '-' });
                log.UserName = log.UserName.Trim();
            }
        }

        /// <summary>
        /// 设置用户名到日志文件
        /// </summary>
        public static void SetUser4Log4SyncServer(Log4SyncServer log)
        {
            var user = SuperMartShared.SharedData.SharedData.CurrentUser;

            if (user == null)
            {
                user = new LoginUserListInfo() { LoginId = 0, UserName = "Không xác định" };
            }

            if (user != null)
            {

                log.UserId = user.LoginId;
                // Unlike the client version, a non-empty user name replaces the log name outright.
                // The EndsWith check after it then holds, so nothing is appended.
                if (!string.IsNullOrEmpty(user.UserName)) log.UserName = user.UserName;
                if (!log.UserName.EndsWith(user.UserName)) log.UserName = log.UserName + " - " + user.UserName;

                // The same space, dash and space trimming as the client version is applied.
                log.UserName = log.UserName.Trim();
                log.UserName = log.UserName.Trim(new char[] { '-' });
                log.UserName = log.UserName.Trim();
            }
        }
    }
}
