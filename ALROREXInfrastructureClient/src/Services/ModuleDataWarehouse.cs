/*
 * Keeps one in-memory instance per entity runtime type and integer primary key, so that rows
 * arriving from the server merge into objects already in use. Registration records each row in a
 * two-level map of weak holders, first recursing into related entities when asked. When a live
 * instance already exists, the incoming data is copied into it and the caller's reference is
 * redirected to it. UpdateRowFromServer later reloads a registered row when a notice carries a
 * newer revision, with the copy done on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using ALROREX.Infrastructure;
using ALROREX.Infrastructure.ClientServer;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Constants;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Interface.Services;
using ALROREX.Infrastructure.Module.Utilities;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Client.Services
{
    public class ModuleDataWarehouse : NamedObject
    {
        ILLBLGenLinqService Proxy;

        /// <summary>
        /// These are resolved once by reflection so that the Type-based overloads can call the
        /// generic methods with a type known only at run time.
        /// </summary>
        static readonly MethodInfo miLoadEntity;
        static readonly MethodInfo miRegisterTableRowGeneric;

        static ModuleDataWarehouse()
        {
            // Matching on a single int parameter picks the generic LoadEntity<T>(int), not
            // LoadEntity(Type, int).
            miLoadEntity = typeof(ModuleDataWarehouse).GetMethod("LoadEntity", new[] { typeof(int) });
            miRegisterTableRowGeneric = typeof(ModuleDataWarehouse).GetMethod("RegisterTableRowGeneric", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

            Debug.Assert(miLoadEntity != null);
        }


        public override string NameSeed
        {
            get { return "ModuleDataWarehouse"; }
        }

        /// <summary>
        /// The outer key is the entity's runtime type and the inner key is its integer primary key.
        /// Holders keep the entity weakly, so an unused entity can be collected while its slot
        /// remains.
        /// </summary>
        private readonly ThreadSafeDictionary<Type, ThreadSafeDictionary<int, Weak_LLBLEntity_Holder>> TableType_ID_DataHolder_Dictionary =
            new ThreadSafeDictionary<Type, ThreadSafeDictionary<int, Weak_LLBLEntity_Holder>>();


        private object LockHolder = new object();


        public ModuleDataWarehouse(ILLBLGenLinqService _Proxy) : base(null)
        {
            Proxy = _Proxy;
            DebugEnabled = true;
        }

        public T LoadEntity<T>(int ID) where T : EntityBase2, new()
        {
            return GenericCRUD.LoadEntity<T>(Proxy, ID);
        }

        public object LoadEntity(Type TableType, int ID)
        {
            // TableType must derive from EntityBase2 and have a public parameterless constructor,
            // or MakeGenericMethod throws.
            var miGeneric = miLoadEntity.MakeGenericMethod(TableType);
            object[] p = new[] { (object)ID };
            return miGeneric.Invoke(this, p);
        }

        /// <summary>
        /// Returns true when the held row is already at or past the notice revision, or when the
        /// copy reports a change. Returns false when the holder refuses an update now.
        /// UpdatedTableRow is the held object, not the freshly loaded one.
        /// </summary>
        public bool UpdateRowFromServer(Type TableType, int ID, ulong NoticeRevision, out object UpdatedTableRow)
        {
            var Table_ID_DataHolder_Dictionary = 
                TableType_ID_DataHolder_Dictionary[TableType];
            var Table_ID_DataHolder_Entry = Table_ID_DataHolder_Dictionary[ID];

            UpdatedTableRow = null;

            //在此 Critical Section 之前 - 锁定没有影响其他线程的。
            //在此 Critical Section 之后 - Gabage Recycling 将无法运行。
            //否则会造成死锁：Garbage Recycle 等待锁定，而锁定等待 Garbage Recycle 结束。
            lock (Table_ID_DataHolder_Entry)
            using (Table_ID_DataHolder_Entry.GarbageCollectorLock())
            {
                //判断版本号是否更加新，如果不是更加新的话不进行更新
                if (NoticeRevision <= Table_ID_DataHolder_Entry.LastNoticeRevision)
                {
                    // For example, with LastNoticeRevision 7, a notice of 5 or 7 stops here
                    // without a server round trip. A notice of 8 reloads the row and records 8.
                    UpdatedTableRow = Table_ID_DataHolder_Entry.Data;
                    if (DebugEnabled)
                        IC_LogCategories.DataSync.AddLog(
                            LLBLHelper.StringPresentation(Table_ID_DataHolder_Entry.Data)
                            + " was already updated: NoticeRevision[" + NoticeRevision + "] <= LastNoticeRevision["
                            + Table_ID_DataHolder_Entry.LastNoticeRevision + "]");
                    return true;
                }

                if (!Table_ID_DataHolder_Entry.CanbeUpdatedNow())
                {
                    if (DebugEnabled)
                        IC_LogCategories.DataSync.AddLog(
                            LLBLHelper.StringPresentation(Table_ID_DataHolder_Entry.Data)
                            + " could not be updated since 'CanbeUpdatedNow' returns 'false'");
                    return false;
                }

                //从数据库获得新的数据
                var SourceRow = Table_ID_DataHolder_Entry.Data;
                // In the next call the freshly loaded TargetRow is the copy source and the held
                // SourceRow receives its contents. This keeps the instance that other code already
                // references.
                var TargetRow = (EntityBase2)this.LoadEntity(TableType, ID);

                var returnValue = UpdateTableRowObject(TargetRow, SourceRow);

                if (DebugEnabled)
                    IC_LogCategories.DataSync.AddLog(
                        LLBLHelper.StringPresentation(Table_ID_DataHolder_Entry.Data)
                        + " updated from revision " + Table_ID_DataHolder_Entry.LastNoticeRevision + " to revision "
                        + NoticeRevision);
                // The revision is recorded only after the load and copy, so if the load throws,
                // the old revision stays and a later notice retries.
                Table_ID_DataHolder_Entry.LastNoticeRevision = NoticeRevision;

                //SourceRow 可能是 subclass 而 TargetRow 是 superclass
                UpdatedTableRow = SourceRow;

                return returnValue;
            }
        }


        //把 SourceRow 的内容复制到 TargetRow
        public static bool UpdateTableRowObject(EntityBase2 SourceRow, EntityBase2 TargetRow)
        {
            // Updated starts false and is set by the delegate to what CopyFrom reports. The second
            // parameter receives the first one's contents.
            bool Updated = false;

            //CopyFrom 在 UI 线程中执行
            ActionItem.UIThreadCall(delegate { Updated = TargetRow.CopyFrom(SourceRow); });
            return Updated;
        }


        public bool RegisterTableRow(ref object TableRow, bool RecursiveScan)
        {
            // The generic argument is the row's runtime type, so a subclass instance is registered
            // under its own type.
            var miGeneric = miRegisterTableRowGeneric.MakeGenericMethod(TableRow.GetType());

            object[] p = new[] { (object)TableRow, (object)RecursiveScan };
            var rv = miGeneric.Invoke(this, p);
            // Invoke writes the ref parameter back into the argument array, so p[0] carries the
            // possibly replaced instance back to the caller.
            TableRow = p[0];

            return (bool)rv;
        }

        //RegisterTableRow
        //注册一个行对象，如果本对象是最新的，直接返回；
        //否则用最新的对象替换本对象，并且递归进行RegisterTableRow
        public bool RegisterTableRowGeneric<T>(ref T TableRow, bool RecursiveScan) where T : EntityBase2
        {
            //首先递归以确保所属概念已经被正确登记
            if (RecursiveScan)
            {
                // Related entities are registered before the row itself. Values that are not
                // EntityBase2 are skipped.
                var rd = TableRow.GetRelatedData();
                foreach (var kv in rd)
                {
                    var v = kv.Value;

                    if (v is EntityBase2)
                        RegisterTableRow(ref v, RecursiveScan);
                }
            }

            return ShallowRegisterTableRowGeneric(
                ref TableRow);
        }


        /// <summary>
        /// Returns false when the incoming row becomes the stored instance, either under a new key
        /// or in place of a collected predecessor. Returns true when an existing live instance
        /// absorbed its contents.
        /// </summary>
        private bool ShallowRegisterTableRowGeneric<T>(ref T TableRow) where T : EntityBase2
        {
            var ID = TableRow.GetIntPrimaryKeyValue();
            //首先确定本次传递的对象与本地对象
            var t = TableRow.GetType();

            ThreadSafeDictionary<int, Weak_LLBLEntity_Holder> ID_DataHolder_Dictionary;
            if (!TableType_ID_DataHolder_Dictionary.TryGetValue(t,
                out ID_DataHolder_Dictionary))
            {
                ID_DataHolder_Dictionary = new ThreadSafeDictionary<int, Weak_LLBLEntity_Holder>();
                TableType_ID_DataHolder_Dictionary.Add(t,
                    ID_DataHolder_Dictionary);
            }

            Weak_LLBLEntity_Holder DataHolder;
            if (!ID_DataHolder_Dictionary.TryGetValue(ID, out DataHolder))
            {
                //说明没有登记过呢，直接登记就算了
                DataHolder = new Weak_LLBLEntity_Holder(TableRow);
                ID_DataHolder_Dictionary.Add(ID, DataHolder);

                if (DebugEnabled)
                    IC_LogCategories.DataSync.AddLog(LLBLHelper.StringPresentation(TableRow) + " added into " + Name);

                return false;
            }

            //在此 Critical Section 之后 - Gabage Recycling 将无法运行。
            using (DataHolder.GarbageCollectorLock())
            {
                if (DataHolder.IsAlive)
                {
                    //则本对象仍然在内存中存活，把传递过来的对象的内容复制到
                    //目前的对象，然后把目前的对象传给引用

                    UpdateTableRowObject(TableRow, (T)DataHolder.Data);

                    //TableRow使用它引用的
                    TableRow = (T)DataHolder.Data;

                    if (DebugEnabled)
                        IC_LogCategories.DataSync.AddLog(LLBLHelper.StringPresentation(TableRow) +
                                                         " exists and was updated into " + Name);
                    return true;
                }

                //转移
                DataHolder.ReplaceData(TableRow);

                if (DebugEnabled)
                    IC_LogCategories.DataSync.AddLog(LLBLHelper.StringPresentation(TableRow) +
                                                     " exists but not being used, the new one replaces the old one in " +
                                                     Name);
                return false;
            }
        }
    }
}
