/*
 * Extension methods that read, write and null-test LLBLGen entity fields picked by a lambda, plus
 * helpers for an entity's single int primary key. Each field access asks the per-type
 * EntityType<TEntity>.Instance cache for the field, takes its FieldIndex and indexes the entity's
 * own Fields collection. The U variants take selectors returning object, so callers need not name
 * the field's type.
 */
using System;
using System.Reflection;
using System.Linq.Expressions;
using System.Resources;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.ClientServerLib.LLBL
{
    public static class EntityTypeExtension
    {
        public static int GetIntPrimaryKeyValue<TEntity>( this TEntity entity ) where TEntity: EntityBase2
        {
            // A null here means the key field holds no value, which this method turns into an
            // InvalidOperationException.
            int? nPrimaryValue = GetNullableIntPrimaryKeyValue<TEntity>( entity );
            if( nPrimaryValue == null )
                throw new InvalidOperationException( "GetIntPrimaryKeyValue failed, entity primary key has not been set" );

            return nPrimaryValue.Value;
        }


        public static int? GetNullableIntPrimaryKeyValue<TEntity>( this TEntity entity ) where TEntity : EntityBase2
        {
            // A missing index from the per-type cache is treated as the entity not having a single
            // int primary key, and it throws.
            int? nPrimaryKeyFieldIndex = EntityType<TEntity>.Instance.nIntPrimaryKeyIndex;

            if( !nPrimaryKeyFieldIndex.HasValue )
                throw new InvalidOperationException( "GetIntPrimaryKey can work with entity with single int priamry only" );

            // The cast unboxes CurrentValue: null gives null, a boxed int gives its value, and any
            // other boxed type throws InvalidCastException.
            return (int?)entity.Fields[nPrimaryKeyFieldIndex.Value].CurrentValue;
        }


        public static IEntityField2 GetField<TEntity, TField>( this TEntity entity, Expression<Func<TEntity, TField>> expressionFieldSelect )
            where TEntity : EntityBase2
        {
            // Only the index is taken from the cache; the returned field belongs to this entity
            // instance, so reads and writes act on this object.
            int nFieldIndex = EntityType<TEntity>.Instance.GetField<TField>( expressionFieldSelect ).FieldIndex;
            return entity.Fields[nFieldIndex];
        }


        public static object GetCurrentFieldValue<TEntity, TField>( this TEntity entity, Expression<Func<TEntity, TField>> expressionFieldSelect )
            where TEntity : EntityBase2
        {
            return GetField( entity, expressionFieldSelect ).CurrentValue;
        }


        public static void SetNewFieldValue<TEntity, TField>( this TEntity entity, Expression<Func<TEntity, TField>> expressionFieldSelect, object value )
            where TEntity : EntityBase2
        {
            // Assigns through the field object that GetField found on this instance, replacing its
            // CurrentValue.
            GetField( entity, expressionFieldSelect).CurrentValue = value;
        }


        public static bool TestCurrentFieldValueForNull<TEntity, TField>( this TEntity entity, Expression<Func<TEntity, TField>> expressionFieldSelect ) 
            where TEntity : EntityBase2
        {
            // Tests the in-memory CurrentValue, so a change not yet saved does affect the result.
            return ( GetField( entity, expressionFieldSelect)).CurrentValue == null;
        }


        public static bool TestOriginalFieldValueForNull<TEntity, TField>( this TEntity entity, Expression<Func<TEntity, TField>> expressionFieldSelect ) 
            where TEntity : EntityBase2
        {
            // Tests DbValue, the value fetched from the database, so a change not yet saved does
            // not affect the result.
            return ( GetField( entity, expressionFieldSelect ) ).DbValue == null;
        }


        public static IEntityField2 GetFieldU<TEntity>( this TEntity entity, Expression<Func<TEntity, object>> expressionFieldSelect )
            where TEntity : EntityBase2
        {
            // Same lookup as GetField, but through GetFieldU, which accepts a selector typed as
            // object.
            int nFieldIndex = EntityType<TEntity>.Instance.GetFieldU( expressionFieldSelect ).FieldIndex;
            return entity.Fields[nFieldIndex];
        }


        public static object GetCurrentFieldValueU<TEntity>( this TEntity entity, Expression<Func<TEntity, object>> expressionFieldSelect )
            where TEntity : EntityBase2
        {
            return GetFieldU( entity, expressionFieldSelect ).CurrentValue;
        }


        public static void SetNewFieldValueU<TEntity>( this TEntity entity, Expression<Func<TEntity, object>> expressionFieldSelect, object value )
            where TEntity : EntityBase2
        {
            GetFieldU( entity, expressionFieldSelect ).CurrentValue = value;
        }


        public static bool TestCurrentFieldValueForNullU<TEntity>( this TEntity entity, Expression<Func<TEntity, object>> expressionFieldSelect ) 
            where TEntity : EntityBase2
        {
            return ( GetFieldU( entity, expressionFieldSelect ) ).CurrentValue == null;
        }


        public static bool TestOriginalFieldValueForNullU<TEntity>( this TEntity entity, Expression<Func<TEntity, object>> expressionFieldSelect ) 
            where TEntity : EntityBase2
        {
            return ( GetFieldU( entity, expressionFieldSelect ) ).DbValue == null;
        }
    }
}
