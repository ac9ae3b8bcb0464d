/*
 * Extends the ORM's EntityBase2 with a companion Ext row that travels with the entity through
 * serialization, integer primary-key access, and timestamp-based optimistic concurrency for saves.
 * Both serialization paths carry Ext alongside the base data, and on the way back in they
 * reconnect its AfterSave event to this entity. GetPKID, SetPKID and the explicit
 * IDataEntityBase.ID all go through GetPrimaryKeyFieldIndex, which looks up the single int key
 * field once per concrete type. GetConcurrencyPredicate ANDs an equality check for each detected
 * timestamp field onto whatever predicate the base produces. Both per-type caches are static
 * dictionaries behind reader-writer locks, so every instance and thread shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using ALROREX.Infrastructure.DAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses
{
    public abstract class ALROREXCommonEntityBase : EntityBase2, ISerializable, IDataEntityBase, IDependencyInjectionEntity
    {
        /// <summary>
        /// Placeholder {0} receives the full type name; GetPKID and SetPKID throw with this text
        /// when no usable key index exists.
        /// </summary>
        private const string sErrorMessageFormat = "LLBL Entity type [{0}] does not have [single] [int] [not null] primary key";

        public ALROREXCommonEntityBase()
        { }

        public ALROREXCommonEntityBase(string name)  : base(name)
        { }

        /// <summary>
        /// May be null; serialization writes and reads it alongside the base data.
        /// </summary>
        public Data_ExtRowEntity Ext;

        #region Class Code

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // An entity marked for deletion serializes a null Ext, so the deserialized copy has no
            // Ext and no AfterSave subscription.
            info.AddValue("Ext", MarkedForDeletion ? null : this.Ext);

            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Deserialization constructor for ALROREXCommonEntityBase
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected ALROREXCommonEntityBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key "Ext" must match the one written in GetObjectData; the stored value may be
            // null.
            this.Ext = (Data_ExtRowEntity)info.GetValue("Ext", typeof(Data_ExtRowEntity));

            // Subscribes OnEntityAfterSave to the restored Ext, and only when an Ext was written.
            if (this.Ext != null) this.Ext.AfterSave += new EventHandler(OnEntityAfterSave);
        }

        protected override void SerializeOwnedData(SerializationWriter writer, object context)
        {
            base.SerializeOwnedData(writer, context);
            // Ext is written after the base data, and DeserializeOwnedData reads it back in that
            // same order, so the two methods must stay in step.
            writer.WriteObject(this.Ext);
        }

        protected override void DeserializeOwnedData(SerializationReader reader, object context)
        {
            base.DeserializeOwnedData(reader, context);
            // Ext is expected to be unset until it is read back here.
            System.Diagnostics.Debug.Assert(this.Ext == null);
            this.Ext = (Data_ExtRowEntity)reader.ReadObject();
            if (this.Ext != null) this.Ext.AfterSave += new EventHandler(OnEntityAfterSave);
        }

        /// <summary>
        /// Keyed by concrete type; a null value means the type has no timestamp candidates and is
        /// still cached, so the field scan happens once per type.
        /// </summary>
        private static Dictionary<Type, int[]> hashTimeStampFields = new Dictionary<Type,int[]>();
        private static System.Threading.ReaderWriterLockSlim rwlock_hashTimeStampFields = new ReaderWriterLockSlim();
        /// <summary>
        /// Returns array of fied indexes that may be Timestamps in entity
        /// </summary>
        /// <returns></returns>
        public int[] GetTimestampFieldIndexes()
        {
            // The result is cached from the first instance examined, and DbValue lengths of that
            // instance decide which fields qualify for the whole type.
            System.Diagnostics.Debug.Assert(!this.IsNew);

            rwlock_hashTimeStampFields.EnterReadLock();
            try
            {
                int[] oResult;
                // Fast path: most calls return here under the shared read lock.
                if (hashTimeStampFields.TryGetValue(this.GetType(), out oResult))
                    return oResult;
            }
            finally
            {
                rwlock_hashTimeStampFields.ExitReadLock();
            }

            // ReaderWriterLockSlim cannot upgrade a held read lock, so the read lock is released
            // first; another thread may fill the entry in between, hence the recheck below.
            rwlock_hashTimeStampFields.EnterWriteLock();
            try
            {
                int[] oResult;
                if (!hashTimeStampFields.TryGetValue(this.GetType(), out oResult))
                {
                    List<int> oListTimestamps = new List<int>();
                    int nFieldsCount = this.Fields.Count;
                    for (int nIndex = 0; nIndex < nFieldsCount; nIndex++)
                    {
                        SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 oField =
                            (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)this.Fields[nIndex];
                        // A candidate is read-only, typed byte[], and has either no database value
                        // or exactly 8 bytes; for example, an 8-byte row version qualifies, while
                        // a read-only byte[] holding 16 bytes is skipped.
                        if (oField.IsReadOnly
                        && (oField.DataType == typeof(byte[]))
                        && (
                                (oField.DbValue == null)
                                || (((byte[])oField.DbValue).Length == 8)
                            )
                        )
                        {
                            // Fires only under an attached debugger when the candidate is not
                            // named "Timestamp" (case-insensitive); the field is added either way.
                            System.Diagnostics.Debug.Assert(
                                   !System.Diagnostics.Debugger.IsAttached
                                || string.Compare(oField.Name, "Timestamp", true) == 0,
                                string.Format
                                (
                                    "ALROREXConcurrencyPredicateFactory detected entity type {0} that have field {1} may be Timestamp. "
                                    + "Fieldname should be Timestamp",
                                    this.GetType().Name,
                                    oField.Name
                                )
                            );
                            oListTimestamps.Add(oField.FieldIndex);
                        }
                    }
                    // Null rather than an empty array; GetConcurrencyPredicate tests for null.
                    oResult = oListTimestamps.Count > 0 ? oListTimestamps.ToArray() : null;
                    // The write lock and the recheck above ensure Add never sees a duplicate key.
                    hashTimeStampFields.Add(this.GetType(), oResult);
                }
                return oResult;
            }
            finally
            {
                rwlock_hashTimeStampFields.ExitWriteLock();
            }
        }

        /// <summary>
        /// If entity has single not nullable primary key that points to ID of table row returns id, 
        /// else throws exception
        /// </summary>
        /// <returns>Value of primary key field</returns>
        public int GetPKID()
        {
            int? nIDFieldIndex = GetPrimaryKeyFieldIndex();
            if (!nIDFieldIndex.HasValue)
                throw new InvalidOperationException(
                    string.Format(sErrorMessageFormat, this.GetType().FullName));

            // The unboxing cast assumes the field holds an int, which GetPrimaryKeyFieldIndex_Find
            // checked by DataType.
            return (int)GetValue(nIDFieldIndex.Value, true);
        }

        public void SetPKID(int value)
        {
            int? nIDFieldIndex = GetPrimaryKeyFieldIndex();
            if (!nIDFieldIndex.HasValue)
                throw new InvalidOperationException(
                    string.Format(sErrorMessageFormat, this.GetType().FullName));

            SetValue(nIDFieldIndex.Value, value);
        }

        /// <summary>
        /// If entity has single not nullable primary key of type Int32
        /// </summary>
        /// <returns></returns>
        int IDataEntityBase.ID
        {
            get
            {
                return GetPKID();
            }
            set
            {
                SetPKID(value);
            }
        }

        /// <summary>
        /// Stores int? so that "no usable key" (null) is cached as well as real indexes.
        /// </summary>
        private static Dictionary<Type, int?> hashPrimaryKey = new Dictionary<Type, int?>();
        private static ReaderWriterLockSlim rwlock_hashPrimaryKey = new ReaderWriterLockSlim();
        /// <summary>
        /// Uses the same read-then-write double-checked pattern as GetTimestampFieldIndexes.
        /// </summary>
        public int? GetPrimaryKeyFieldIndex()
        {
            rwlock_hashPrimaryKey.EnterReadLock();
            try
            {
                int? oResult;
                if (hashPrimaryKey.TryGetValue(this.GetType(), out oResult))
                    return oResult;
            }
            finally
            {
                rwlock_hashPrimaryKey.ExitReadLock();
            }
           
            rwlock_hashPrimaryKey.EnterWriteLock();
            try
            {
                int? oResult;
                if (!hashPrimaryKey.TryGetValue(this.GetType(), out oResult))
                {
                    oResult = GetPrimaryKeyFieldIndex_Find();
                    hashPrimaryKey.Add(this.GetType(), oResult);
                }
                return oResult;
            }
            finally
            {
                rwlock_hashPrimaryKey.ExitWriteLock();
            }
        }

        private int? GetPrimaryKeyFieldIndex_Find()
        {
            // Keeps only key fields whose ActualContainingObjectName equals ContainingObjectName;
            // key fields reported under another containing object are not counted.
            IEntityField2[] oPrimaryKey =
                Fields.PrimaryKeyFields
                .Where(f => f.ActualContainingObjectName == f.ContainingObjectName)
                .ToArray();
            // A single int key at index 0 yields 0; a two-field key or a single non-int key yields
            // null, which makes GetPKID and SetPKID throw.
            return oPrimaryKey.Length == 1 
                && oPrimaryKey[0].DataType == typeof(int)
                ? oPrimaryKey[0].FieldIndex
                : (int?)null;
        }

        #region Protected Concurrency Management

        protected override IConcurrencyPredicateFactory CreateConcurrencyPredicateFactory()
        {
            // A factory from the base takes precedence; the shared singleton is used only when the
            // base returns null.
            return base.CreateConcurrencyPredicateFactory() ?? ALROREXConcurrencyPredicateFactory.Instance;
        }

        [Serializable()]
        private class ALROREXConcurrencyPredicateFactory : IConcurrencyPredicateFactory, ISerializable
        {
            private ALROREXConcurrencyPredicateFactory()
            { }

            public static readonly ALROREXConcurrencyPredicateFactory Instance =
                new ALROREXConcurrencyPredicateFactory();

            #region IConcurrencyPredicateFactory Members
            /// <summary>
            /// Always yields no predicate; the timestamp check comes from the
            /// GetConcurrencyPredicate override instead.
            /// </summary>
            public IPredicateExpression CreatePredicate
                (ConcurrencyPredicateType predicateTypeToCreate, object containingEntity)
            {
                return null;
            }
            #endregion
            #region ISerializable Members

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // Redirects deserialization to SingletonSerializationHelper, whose GetRealObject
                // hands back the existing Instance instead of a new copy.
                info.SetType(typeof(SingletonSerializationHelper));
            }
            #endregion
        }

        [Serializable()]
        internal sealed class SingletonSerializationHelper : IObjectReference
        {
            public Object GetRealObject(StreamingContext context)
            {
                return ALROREXConcurrencyPredicateFactory.Instance;
            }
        }

        /// <summary>
        /// Support for Timestamp based concurrency handling on SQL Server
        /// </summary>
        /// <param name="predicateTypeToCreate">Type of predicate to create</param>
        /// <returns></returns>
        public override IPredicateExpression GetConcurrencyPredicate(ConcurrencyPredicateType predicateTypeToCreate)
        {
            IPredicateExpression oResult = base.GetConcurrencyPredicate(predicateTypeToCreate);
            // Only saves of already persisted entities get timestamp checks; other predicate types
            // and inserts keep the base result unchanged.
            if (predicateTypeToCreate == ConcurrencyPredicateType.Save && !this.IsNew)
            {
                int[] nTimeStampFieldsIndexes = GetTimestampFieldIndexes();
                if (nTimeStampFieldsIndexes != null)
                {
                    int nCount = nTimeStampFieldsIndexes.Length;
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        EntityField2 oTimeStampField =
                            (EntityField2)Fields[nTimeStampFieldsIndexes[nIndex]];
                        object oTimeStampValueDB = oTimeStampField.DbValue;
                        // A timestamp field with no database value adds no condition.
                        if (oTimeStampValueDB != null)
                        {
                            // The overloaded == builds an equality predicate against the value
                            // last read from the database, rather than comparing objects.
                            Predicate oPredTimeStamp = oTimeStampField == oTimeStampValueDB;
                            // Example: with no base predicate and two timestamp fields holding
                            // values, the first builds a new expression and the second is ANDed
                            // onto it.
                            if (oResult == null)
                                oResult = new PredicateExpression(oPredTimeStamp);
                            else
                                oResult.AddWithAnd(oPredTimeStamp);
                        }
                    }
                }
            }
            return oResult;
        }
        #endregion
        #endregion
    }
}
