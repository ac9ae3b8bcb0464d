/*
 * Moves LINQ query results between server and client. On the server, RetrieveObjectPostProcessing
 * packs results typed as an entity, an array or List of entities, or an IQueryable: entities and
 * entity collections become byte arrays through FastSerializer, and other queryables are run into
 * arrays. Every result then goes through TypeConverter.ConvertToSerializable. On the client,
 * PostClientReceiving reverses this for the expected TResult: it converts back with TypeConverter,
 * unwraps byte arrays with FastDeserializer, and rebuilds arrays, lists or queryables.
 * InterLinqQueryBase carries a query's element type, of which only the InterLinq form is a data
 * member.
 */
using System;
using System.Runtime.Serialization;

using System.Collections;
using System.Collections.Generic;

using System.Linq;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;
using ALROREX.Infrastructure.DAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
    /// <summary>
    /// non-generic, base class to pass data in combination with WCF
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class InterLinqQueryBase
    {
        /// <summary>
        /// holds a clr type
        /// </summary>
        [NonSerialized]
        protected Type m_elementType;


        /// <summary>
        /// holds an interlinq type
        /// </summary>
        protected InterLinqType m_elementInterLinqType;
        /// <summary>
        /// generalized -> clr type ?
        /// </summary>
        public abstract Type ElementType { get; }

        /// <summary>
        /// Gets or sets the interlinq type.
        /// </summary>
        /// <value>The InterLinq version of the type</value>
        [DataMember]
        public InterLinqType ElementInterLinqType
        {
            get { return this.m_elementInterLinqType; }
            set { this.m_elementInterLinqType = value; }
        }
    }

    /// <summary>
    /// Generic helpers are reached through cached MethodInfo objects, which are closed with
    /// MakeGenericMethod at run time once the element type is known.
    /// </summary>
    public static class InterLinqQueryPostProcessing
    {
        public static readonly System.Reflection.MethodInfo toArrayMethod = typeof (Enumerable).GetMethod("ToArray", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        public static readonly System.Reflection.MethodInfo toListMethod = typeof (Enumerable).GetMethod("ToList", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        /// <summary>
        /// These fields are private but look up public methods, so their BindingFlags must stay
        /// Public; the two internal fields below look up private helpers and use NonPublic. If a
        /// name or visibility changes, GetMethod yields null and the later MakeGenericMethod calls
        /// throw.
        /// </summary>
        private static System.Reflection.MethodInfo unwrapEntityCollectionMethod = typeof (InterLinqQueryPostProcessing).GetMethod("UnwrapEntityCollection", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        private static System.Reflection.MethodInfo unwrapEntityMethod = typeof (InterLinqQueryPostProcessing).GetMethod("UnwrapEntity", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);

        internal static readonly System.Reflection.MethodInfo toEntityCollectionFromQueryableMethod = typeof (InterLinqQueryPostProcessing).GetMethod("ToEntityCollectionFromQueryable", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        internal static readonly System.Reflection.MethodInfo toEntityCollectionFromListMethod = typeof (InterLinqQueryPostProcessing).GetMethod("ToEntityCollectionFromList", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// Mirrors RetrieveObjectPostProcessing case by case, so any change to how the server packs
        /// a return type needs the matching change here.
        /// </summary>
        public static TResult PostClientReceiving<TResult>(this object objReceive)
        {
            object id = TypeConverter.ConvertFromSerializable(typeof (TResult), objReceive);
            Type tresult = typeof (TResult);
            // IsSubclassOf is false for EntityBase2 itself, so only derived entity types are
            // unwrapped. The new[] {id} is the object[] argument list for Invoke.
            if (tresult.IsSubclassOf(typeof (EntityBase2)))
            {
                // unwrap entity
                id = unwrapEntityMethod.MakeGenericMethod(tresult).Invoke(null, new[] {id});
            }
            else if (tresult.IsArray && tresult.GetArrayRank() == 1)
            {
                // Example: for a TResult of E[], with E deriving from EntityBase2, the byte array
                // unwraps to EntityCollection<E>, and Enumerable.ToArray<E> then yields E[].
                Type telement = tresult.GetElementType();
                if (telement.IsSubclassOf(typeof (EntityBase2)))
                {
                    // unwrap and to array
                    id =
                        toArrayMethod.MakeGenericMethod(telement).Invoke(null,
                                                                         new object[]
                                                                             {
                                                                                 unwrapEntityCollectionMethod.MakeGenericMethod(telement).Invoke(
                                                                                     null, new[] {id})
                                                                             });
                }
            }
            else if (tresult.IsGenericType && tresult.GetGenericTypeDefinition() == typeof (List<>) &&
                     tresult.GetGenericArguments().Length == 1)
            {
                // Works like the array case, but Enumerable.ToList<E> yields List<E>. Only List<>
                // itself matches, not other list types.
                Type telement = tresult.GetGenericArguments()[0];
                if (telement.IsSubclassOf(typeof (EntityBase2)))
                {
                    // unwrap and to list
                    id =
                        toListMethod.MakeGenericMethod(telement).Invoke(
                            null,
                            new[]
                                {
                                    unwrapEntityCollectionMethod.MakeGenericMethod(telement).Invoke(null, new[] {id})
                                });
                }
            }
            else if (typeof (IQueryable).IsAssignableFrom(tresult) && tresult.GetGenericArguments().Length == 1)
            {
                // Entity queryables arrive as a byte array and are unwrapped to an entity
                // collection; other queryables arrive as the array the server built with ToArray.
                Type telement = tresult.GetGenericArguments()[0];
                if (telement.IsSubclassOf(typeof (EntityBase2)))
                {
                    // unwrap 
                    id = unwrapEntityCollectionMethod.MakeGenericMethod(telement).Invoke(null, new[] {id});
                }

                // AsQueryable takes the element type from the IEnumerable<T> that the value
                // implements, so the final cast to IQueryable<E> holds.
                id = ((IEnumerable) id).AsQueryable();
            }
            // Types that match no case keep the value from TypeConverter unchanged.
            return (TResult) id;
        }

        /// <summary>
        /// A null wrap gives null rather than an empty collection.
        /// </summary>
        public static EntityCollection<TEntity> UnwrapEntityCollection<TEntity>(byte[] wrap)
            where TEntity : EntityBase2
        {
            if (wrap != null)
            {
                var retVal = new EntityCollection<TEntity>();
                GenericUnwrap(wrap, retVal);

                return retVal;
            }

            return null;
        }

        /// <summary>
        /// Needs a parameterless constructor to build the instance that FastDeserializer fills. A
        /// null wrap gives default, which is null for these reference types.
        /// </summary>
        public static TEntity UnwrapEntity<TEntity>(byte[] wrap)
            where TEntity : EntityBase2, new()
        {
            if (wrap != null)
            {
                TEntity retVal = new TEntity();
                GenericUnwrap(wrap, retVal);
                return retVal;
            }

            return default(TEntity);
        }


        /// <summary>
        /// Deserializes into the given root instead of creating a new object, so callers create the
        /// empty entity or collection first. A null wrap leaves root untouched.
        /// </summary>
        public static void GenericUnwrap(byte[] wrap, object root)
        {
            if (wrap != null)
            {
                FastDeserializer ser = new FastDeserializer();
                ser.Deserialize(wrap, root);
            }
        }


        /// <summary>
        /// Server side: expression.Type is the InterLinq type of the executed expression. It is
        /// turned back into a CLR type to choose how returnValue is packed.
        /// </summary>
        public static object RetrieveObjectPostProcessing(SerializableExpression expression, object returnValue)
        {
            // post process generic return values:
            Type returnType = expression.Type.GetClrVersion();
            if (returnType.IsSubclassOf(typeof (EntityBase2)))
            {
                // wrap entity
                returnValue = WrapEntity((EntityBase2) returnValue);
            }
            else if (returnType.IsArray && returnType.GetArrayRank() == 1)
            {
                // Arrays and List<E> of entities both go through ToEntityCollectionFromList, since
                // both implement IEnumerable<E>. Both are sent as one serialized
                // EntityCollection<E>.
                Type telement = returnType.GetElementType();
                if (telement.IsSubclassOf(typeof (EntityBase2)))
                {
                    // wrap entity collection
                    returnValue =
                        WrapEntityCollection(
                            (IEntityCollection2)
                            toEntityCollectionFromListMethod.MakeGenericMethod(telement).Invoke(null, new[] {returnValue}));
                }
            }
            else if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof (List<>) &&
                     returnType.GetGenericArguments().Length == 1)
            {
                Type telement = returnType.GetGenericArguments()[0];
                if (telement.IsSubclassOf(typeof (EntityBase2)))
                {
                    // wrap entity collection
                    returnValue =
                        WrapEntityCollection(
                            (IEntityCollection2)
                            toEntityCollectionFromListMethod.MakeGenericMethod(telement).Invoke(null, new[] {returnValue}));
                }
            }
            else if (typeof (IQueryable).IsAssignableFrom(returnType) &&
                     returnType.GetGenericArguments().Length == 1)
            {
                // An entity query such as IQueryable<E> is run into EntityCollection<E> and
                // wrapped. Any other element type, e.g. IQueryable<int>, is run into int[] by
                // Enumerable.ToArray, so only materialized data leaves the server.
                Type telement = returnType.GetGenericArguments()[0];
                bool isEntityQuery = telement.IsSubclassOf(typeof (EntityBase2));
                System.Reflection.MethodInfo mi = isEntityQuery ? toEntityCollectionFromQueryableMethod : toArrayMethod;
                returnValue = mi.MakeGenericMethod(telement).Invoke(null, new[] {returnValue});
                if (isEntityQuery)
                    returnValue = WrapEntityCollection((IEntityCollection2) returnValue);
            }


            // Every branch, and any other return type, ends in this conversion.
            return TypeConverter.ConvertToSerializable(returnValue);
        }

        private static byte[] WrapEntity(EntityBase2 entity)
        {
            return GenericWrap(entity);
        }


        private static byte[] WrapEntityCollection(IEntityCollection2 entitycollection)
        {
            return GenericWrap(entitycollection);
        }

        /// <summary>
        /// Null gives null, which UnwrapEntity and UnwrapEntityCollection on the client turn back
        /// into null.
        /// </summary>
        public static byte[] GenericWrap(object obj)
        {
            if (obj != null)
            {
                FastSerializer ser = new FastSerializer();
                return ser.Serialize(obj).ToArray();
            }

            return null;
        }

        /// <summary>
        /// Both wrappers only fix the parameter type, so the generic method can be found by name
        /// and closed over the element type; ToEntityCollection does the conversion.
        /// </summary>
        private static EntityCollection<TEntity> ToEntityCollectionFromQueryable<TEntity>(IQueryable<TEntity> source)
            where TEntity : EntityBase2
        {
            return source.ToEntityCollection();
        }

        private static EntityCollection<TEntity> ToEntityCollectionFromList<TEntity>(IEnumerable<TEntity> source)
            where TEntity : EntityBase2
        {
            return source.ToEntityCollection();
        }
    }
}
