/*
 * Primary-key helpers for entities known only as EntityBase2. They find the key in the entity's
 * own field list instead of a per-type cache.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.ClientServerLib.ACL2.Constants;

namespace ALROREX.Infrastructure.ClientServerLib.LLBL
{
    public static class UntypedEntityExtension
    {
        internal const string sErrorNonIntPrimaryKey = "GetIntPrimaryKey can work with entity with single int priamry only";
        internal const string sErrorIntPrimaryKeyHasNotBeenSet = "GetIntPrimaryKeyValue failed, entity primary key has not been set";

        public static IEntityField2 SafeGetIntPrimaryKey( this EntityBase2 entity )
        {
            // Keeps only key fields whose ContainingObjectName equals ActualContainingObjectName
            // and drops key fields whose two names differ.
            var primaryKeys = entity.Fields.PrimaryKeyFields.Where( f => f.ContainingObjectName == f.ActualContainingObjectName ).ToArray();
            // Returns null unless exactly one key field remains and its DataType is int; a
            // two-column key or a long key both give null.
            return ( primaryKeys.Length == 1 && primaryKeys[0].DataType == typeof( int ) ) ? primaryKeys[0] : null;
        }

        public static IEntityField2 GetIntPrimaryKey( this EntityBase2 entity )
        {
            IEntityField2 primaryKey = SafeGetIntPrimaryKey( entity );
            // Callers that want null instead of an exception call SafeGetIntPrimaryKey directly.
            if( primaryKey == null )
                throw new InvalidOperationException( sErrorNonIntPrimaryKey );

            return primaryKey;
        }


        public static int GetIntPrimaryKeyValueU( this EntityBase2 entity )
        {
            int? nPrimaryValue = GetNullableIntPrimaryKeyValueU( entity );
            if( nPrimaryValue == null )
                throw new InvalidOperationException( sErrorIntPrimaryKeyHasNotBeenSet );

            return nPrimaryValue.Value;
        }


        public static int? GetNullableIntPrimaryKeyValueU( this EntityBase2 entity )
        {
            IEntityField2 primaryKey = SafeGetIntPrimaryKey( entity );
            if( primaryKey == null )
                throw new InvalidOperationException( sErrorNonIntPrimaryKey );

            // An unset key yields null, which GetIntPrimaryKeyValueU turns into an exception.
            return (int?)primaryKey.CurrentValue;
        }
    }
}
