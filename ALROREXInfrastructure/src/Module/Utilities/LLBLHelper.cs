/*
 * Offers helpers for EntityBase2 and IEntity2 entities. One group copies writable fields from one
 * entity to another and can carry over their dirty and new flags. Another makes a deep clone of a
 * whole object graph by binary serialization and can mark every entity in it as new. The rest read
 * integer primary keys, where a missing key becomes -1, list entity subclasses by reflection, and
 * build labels of the form TypeName_[id].
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Reflection;

namespace ALROREX.Infrastructure.Module.Utilities
{
    /*************************************************************
     * 功能: LLBL相关的各种函数以及通用SQL
     ==============================================================*/
    public static class LLBLHelper
    {
        /// <summary>
        /// 深度拷贝Entity
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static TEntity Clone<TEntity>(this TEntity entity) where TEntity : EntityBase2, new()
        {
            // A null input gives null instead of an exception.
            if (null == entity)
                return null;

            var entityClone = new TEntity();
            // The copy runs with ResetToNew false, so the clone also takes the source's IsDirty
            // and IsNew flags and, for each differing field, its IsChanged flag.
            entityClone.CopyFrom(entity);

            return entityClone;
        }

        /// <summary>
        /// 从一个实体复制所有可写的Field 到当前这个实体，这样才能复制SUB-TYPE
        /// </summary>
        /// <param name="entity">entity.</param>
        /// <param name="entitySource">The order source.</param>
        /// <returns>所有的字段是不是都一样，如果字段有不一样的地方，返回true</returns>
        public static bool CopyFrom(this EntityBase2 entity, EntityBase2 entitySource)
        {
            // Resolves to the generic three-argument overload with TEntity as EntityBase2.
            return entity.CopyFrom(entitySource, false);
        }

        /// <summary>
        /// 从一个实体复制所有可写的Field 到当前这个实体，这样才能复制SUB-TYPE
        /// </summary>
        /// <param name="entity">entity.</param>
        /// <param name="entitySource">The order source.</param>
        /// <returns>所有的字段是不是都一样，如果字段有不一样的地方，返回true</returns>
        public static bool CopyFrom<TEntity>(this TEntity entity, TEntity entitySource) where TEntity : EntityBase2
        {
            return entity.CopyFrom<TEntity>(entitySource, false);
        }

        /// <summary>
        /// 从一个实体复制所有可写的Field 到当前这个实体，这样才能复制SUB-TYPE
        /// </summary>
        /// <param name="TargetEntity">The target.</param>
        /// <param name="SourceEntity">The order source.</param>
        /// <param name="ResetToNew"></param>
        /// <returns>所有的字段是不是都一样，如果字段有不一样的地方，返回true</returns>
        public static bool CopyFrom<TEntity>(this TEntity TargetEntity, TEntity SourceEntity, bool ResetToNew) where TEntity : EntityBase2
        {
            bool bIsModified = false;

            IEntityFields2 targetEntityFields = TargetEntity.Fields;
            Debug.Assert(targetEntityFields != null);

            // Source fields are read by the same index i, so the source must have the same field
            // layout as the target, as two entities of one type do.
            for (int i = 0; i < targetEntityFields.Count; i++)
            {
                if (!TargetEntity.Fields[i].IsReadOnly) //这样才能复制SUB-TYPE
                {
                    // This compares values with Equals, so two separately boxed equal values do
                    // not take this branch. The result is true as soon as any writable field does.
                    if (!Equals(TargetEntity.Fields[i].CurrentValue, SourceEntity.Fields[i].CurrentValue)) //这样是为了防止有两个相同引用
                    {
                        bIsModified = true;

                        // For char? fields the source value is turned into a string and its first
                        // character is kept; for example, "AB" gives 'A', and null or "" gives
                        // null.
                        if (TargetEntity.Fields[i].DataType == typeof(char?))
                        {
                            string sValue = null;
                            if (SourceEntity.GetCurrentFieldValue(i) != null)
                                sValue = SourceEntity.GetCurrentFieldValue(i).ToString();

                            char? charValue = string.IsNullOrEmpty(sValue) ? null : sValue[0] as char?;
                            TargetEntity.SetNewFieldValue(i, charValue);
                        }
                        else if (TargetEntity.Fields[i].DataType == typeof(char))
                        {
                            string sValue = null;
                            if (SourceEntity.GetCurrentFieldValue(i) != null)
                                sValue = SourceEntity.GetCurrentFieldValue(i).ToString();

                            // A plain char cannot be null, so an empty or null source value
                            // becomes a space.
                            char charValue = string.IsNullOrEmpty(sValue) ? ' ' : sValue[0];
                            TargetEntity.SetNewFieldValue(i, charValue);
                        }
                        else
                            TargetEntity.SetNewFieldValue(i, SourceEntity.GetCurrentFieldValue(i));

                        // Only fields that differed get the source's IsChanged flag; fields that
                        // were already equal keep their own.
                        if (!ResetToNew)
                            TargetEntity.Fields[i].IsChanged = SourceEntity.Fields[i].IsChanged;
                    }
                }
            }

            // With ResetToNew true, the target keeps its own IsDirty and IsNew flags.
            if (!ResetToNew)
            {
                TargetEntity.IsDirty = SourceEntity.IsDirty;
                TargetEntity.IsNew = SourceEntity.IsNew;
            }

            return bIsModified;
        }        

        /// <summary>
        /// 使对象序列化而深度拷贝Entity里的数据，这样可以复制外键对象
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        internal static object CloneObject(object o)
        {
            using (MemoryStream str = new MemoryStream())
            {
                // The Clone streaming context is passed to the serialization callbacks; all
                // objects reachable from o, including related entities, are copied and must be
                // serializable.
                BinaryFormatter serializer = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                serializer.Serialize(str, o);
                // Serialize leaves the stream position at the end, so it is rewound before
                // Deserialize reads the same bytes back.
                str.Seek(0, SeekOrigin.Begin);
                object result = serializer.Deserialize(str);
                str.Close();
                return result;
            }
        }

        /// <summary>
        /// 把实体属性改为新实体的属性
        /// </summary>
        /// <param name="Entity">The entity.</param>
        public static void ResetEntityAsNew(IEntity2 Entity)
        {
            // Marks the entity and every field as changed and new; field values, including the
            // primary key, are left unchanged.
            Entity.IsNew = true;
            Entity.IsDirty = true;
            Entity.Fields.IsDirty = true;

            for (int i = 0; i < Entity.Fields.Count; i++)
                Entity.Fields[i].IsChanged = true;
        }

        /// <summary>
        /// 深度的对实体的克隆，克隆后新的实体为你指定是否为新实体的状态
        /// </summary>
        /// <param name="Entity">实体</param>
        /// <param name="ResetToNew">true 把克隆后的新实体状态重设成新实体，也就是IsNew属性返回true。 false 不需要重置</param>
        /// <returns></returns>
        public static IEntity2 DeepClone(IEntity2 Entity, bool ResetToNew)
        {
            IEntity2 NewEntity = (IEntity2)CloneObject(Entity);

            if (ResetToNew)
            {
                ObjectGraphUtils ObjectGraphUtils = new ObjectGraphUtils();
                // Collects the entities reachable from the clone so that related entities are
                // reset as well, not only the root.
                List<IEntity2> TopologyOrderedList = ObjectGraphUtils.ProduceTopologyOrderedList(NewEntity);

                for (int i = 0; i < TopologyOrderedList.Count; i++)
                    ResetEntityAsNew(TopologyOrderedList[i]);
            }

            return NewEntity;
        }

        /// <summary>
        /// 得到一个实体的关键字的字段名
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public static string GetIntPrimaryKeyName<TEntity>() where TEntity : EntityBase2, new()
        {
            // Taken from EntityType<TEntity>.Instance, so no entity object is needed.
            return EntityType<TEntity>.Instance.sPrimaryKeyName;
        }

        /// <summary>
        /// 得到一个实体的关键字的字段名
        /// </summary>
        /// <returns></returns>
        public static string GetIntPrimaryKeyName(EntityBase2 Entity)
        {
            return Entity.GetIntPrimaryKey().Name;
        }

        /// <summary>
        /// 得到一个实体的关键字
        /// </summary>
        /// <returns></returns>
        public static int GetIntPrimaryKeyValue(EntityBase2 Entity)
        {
            // A null key becomes -1 through ToCommonIntPrimaryKeyValue.
            int? PrimaryKeyValue = Entity.GetNullableIntPrimaryKeyValueU();
            return ToCommonIntPrimaryKeyValue(PrimaryKeyValue);
        }

        /// <summary>
        /// 得到一个实体的关键字
        /// </summary>
        /// <returns></returns>
        public static int GetIntPrimaryKeyValue(EntityBase2 Entity, String PrimaryKeyName)
        {
            // The cast requires the field's current value to be a boxed int or null; null gives
            // -1.
            int? PrimaryKeyValue = (int?)Entity.Fields[PrimaryKeyName].CurrentValue;
            return ToCommonIntPrimaryKeyValue(PrimaryKeyValue);
        }

        /// <summary>
        /// 得到此程序集里指定类型的所有实体
        /// </summary>
        /// <param name="CommonEntityBaseType">程序集里任何一个EntityTyp类型</param>
        /// <returns></returns>
        public static List<Type> GetEntityList(Type CommonEntityBaseType)
        {
            Assembly assembly = CommonEntityBaseType.Assembly;
            var types = assembly.GetTypes();

            return
                (//linq 语法
                from type in types
                where type.IsSubclassOf(CommonEntityBaseType)
                orderby type.Name
                select type
                ).ToList<Type>();
        }

        /// <summary>
        /// 把Nullable int类型转换成非空int类型,Nullable 为空时返回-1
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static int ToCommonIntPrimaryKeyValue(int? value)
        {
            // -1 is the sentinel for no key, so a real key of -1 cannot be told apart from a
            // missing one.
            return (value.HasValue) ? value.Value : -1;
        }

        /// <summary>
        /// 字符串化一个实体
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="Entity"></param>
        /// <returns></returns>
        public static string StringPresentation<TEntity>(TEntity Entity) where TEntity : EntityBase2
        {
            int ID = ToCommonIntPrimaryKeyValue(Entity.GetNullableIntPrimaryKeyValue());

            // Uses the runtime type name rather than TEntity; for example, an OrderEntity with key
            // 42 gives "OrderEntity_[42]", and one with no key gives "OrderEntity_[-1]".
            return Entity.GetType().Name + "_[" + ID.ToString() + "]";
        }

        /// <summary>
        /// 字符串化一个实体
        /// </summary>
        /// <param name="EntityType"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string StringPresentation(Type EntityType, int ID)
        {
            // Same format as the generic overload, so both give equal strings for the same type
            // and id.
            return EntityType.Name + "_[" + ID.ToString() + "]";
        }
    }
}
