/*
 * Carries a user's exported access rights as a data contract and answers permission checks against
 * them. An admin is allowed everything. Otherwise Tables maps an entity type's short name to a
 * DAclExportedTableEntity. Its RCUD array holds table-level flags and its Fields map holds flag
 * arrays per field, both indexed by the numeric value of the action enum. The Type and generic
 * overloads only turn the entity type into its Name and call the string versions.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.ClientServerLib.ACL2.Constants;
using ALROREX.Infrastructure.ClientServerLib.LLBL;



namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
    [DataContract]
    public sealed class DAclExportedInfo
    {
        public bool IsAdmin { get { return bIsAdmin; } }

        [DataMember]
        private bool bIsAdmin;
        
        [DataMember]
        public System.Collections.Generic.Dictionary<string, DAclExportedTableEntity> Tables;

        public DAclExportedInfo( bool IsAdmin )
        {
            bIsAdmin = IsAdmin;
        }

        #region Table Level

        public bool IsAllowTable( string sTableName, ALROREX.Infrastructure.ClientServerLib.ACL2.Constants.Acl.Tbl.TblAction action )
        {
            if( bIsAdmin )
                return true;

            DAclExportedTableEntity entity;
            // A null map or an unknown table name denies the action, so any table not exported is
            // refused.
            if( ( Tables == null ) || ( !Tables.TryGetValue( sTableName, out entity ) ) )
                    return false;            

            // The action's enum value is used as the array index, so RCUD must be longer than that
            // value or this line throws.
            return entity.RCUD[ (int)action ];
        }


        public bool IsAllowTable( Type typeEntity, ALROREX.Infrastructure.ClientServerLib.ACL2.Constants.Acl.Tbl.TblAction action )
        {
            Debug.Assert( typeEntity.IsSubclassOf( typeof( EntityBase2 ) ) );
            
            // Only the short type name is used, without its namespace; Debug.Assert checks the
            // base class only in debug builds.
            return IsAllowTable( typeEntity.Name, action );
        }


        public bool IsAllowTable<TEntity>( ALROREX.Infrastructure.ClientServerLib.ACL2.Constants.Acl.Tbl.TblAction action ) where TEntity : EntityBase2
        {
            return IsAllowTable( typeof( TEntity ).Name, action );
        }

        #endregion

        #region Field Level

        public bool IsAllowField( string sTableName, string sFieldName, ALROREX.Infrastructure.ClientServerLib.ACL2.Constants.Acl.Fld.FldAction action )
        {
            if( bIsAdmin )
                return true;

            DAclExportedTableEntity entity;

            // 1. no RCUD or table at all
            if( ( Tables == null ) || (!Tables.TryGetValue( sTableName, out entity )) || ( !entity.RCUD.Contains( true ) ) )
                return false;

            // 2. field cannot be found. No restriction found for it
            bool[] CRUD;
            // A field missing from Fields is allowed once its table passed the check above. For
            // example, RCUD {true,false,false,false} with no entry for the field gives true for
            // every action, while an RCUD of all false was already refused above.
            if( ( entity.Fields == null ) || ( !entity.Fields.TryGetValue( sFieldName, out CRUD ) ) )
                return true;

            // 3. we consider field
            return CRUD[(int)action];
        }


        public bool IsAllowField(Type typeEntity, string sFieldName, ALROREX.Infrastructure.ClientServerLib.ACL2.Constants.Acl.Fld.FldAction action ) 
        {
            Debug.Assert( typeEntity.IsSubclassOf( typeof( EntityBase2 ) ) );

            return IsAllowField( typeEntity.Name, sFieldName, action );
        }


        public bool IsAllowField<TEntity>( string sFieldName, ALROREX.Infrastructure.ClientServerLib.ACL2.Constants.Acl.Fld.FldAction action ) where TEntity : EntityBase2
        {
            return IsAllowField( typeof( TEntity ).Name, sFieldName, action );
        }


        public bool IsAllowField<TEntity>( Expression<Func<TEntity, object>> fieldSelection, ALROREX.Infrastructure.ClientServerLib.ACL2.Constants.Acl.Fld.FldAction action) where TEntity: EntityBase2
        {
            // The lambda is resolved to a field by EntityType's GetFieldU, and that field's Name
            // becomes the lookup key.
            string sFieldName = EntityType<TEntity>.Instance.GetFieldU( fieldSelection ).Name;
            return IsAllowField( typeof( TEntity).Name, sFieldName, action );
        }

        #endregion
    }


    [DataContract]
    public sealed class DAclExportedTableEntity
    {
        [DataMember]
        public bool[] RCUD;

        [DataMember]
        public System.Collections.Generic.Dictionary<string, bool[]> Fields;
    }
}
