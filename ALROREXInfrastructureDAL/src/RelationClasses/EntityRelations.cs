using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using ALROREX.Infrastructure.DAL.EntityClasses; 

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
    /// <summary>Implements the relations factory for the entity: Schema_DynTable. </summary>
    public class Schema_DynTableRelations: Schema_TableBaseRelations
    {
        /// <summary>CTor</summary>
        public Schema_DynTableRelations()
        {
        }

        /// <summary>Gets all relations of the Schema_DynTableEntity as a list with IEntityRelation objects.</summary>
        /// <returns>a list of IEntityRelation objects</returns>
        public override List<IEntityRelation> GetAllRelations()
        {
            // The base list supplies the table-base relations. Only the link from a dynamic table
            // to its rows is added here.
            List<IEntityRelation> toReturn = base.GetAllRelations();
            toReturn.Add(this.Data_DynRowEntityUsingTableID);
            return toReturn;
        }

        #region Class Property Declarations

        /// <summary>Gets the hierarchy relation (subtype relation) for this entity.</summary>
        internal IEntityRelation RelationToSuperTypeSchema_TableBaseEntity
        {
            get
            {
                // The subtype and the supertype share the ID as primary key, which gives the 1:1
                // link that joins the two tables of the hierarchy.
                IEntityRelation relation = new EntityRelation(RelationType.OneToOne, false);
                relation.AddEntityFieldPair(Schema_TableBaseFields.ID, Schema_DynTableFields.ID);
                relation.IsHierarchyRelation = true;
                return relation;
            }
        }

        /// <summary>Returns the relation object which models the relation between the Entity of type 'Schema_DynTableEntity' and the subtype with the name passed in. NULL if the relation isn't supported by this entity.</summary>
        /// <param name="subTypeEntityName">Name of the subtype entity.</param>
        /// <returns>IEntityRelation instance which maps relations between this type entity and the passed in subtype entity, NULL if the relation isn't supported / mapped by this entity.</returns>
        public override IEntityRelation GetSubTypeRelation(string subTypeEntityName)
        {
            switch(subTypeEntityName)
            {
                // No subtypes exist under Schema_DynTable, so every name returns null.
                default:
                    return null;
            }
        }

        /// <summary>Returns the relation object which models the relation between the Entity of type 'Schema_DynTableEntity' and its supertype. NULL if the relation isn't supported by this entity.</summary>
        /// <returns>IEntityRelation instance which maps the relation between this type entity and its supertype, NULL if the relation isn't supported / mapped by this entity.</returns>
        public override IEntityRelation GetSuperTypeRelation()
        {
            return this.RelationToSuperTypeSchema_TableBaseEntity;
        }

        /// <summary>Gets / sets related entity of type 'Data_DynRowEntity' to 'Schema_DynTableEntity' over the 1:n relation they have, using the relation between the fields: 'Schema_DynTable.ID - Data_DynRow.TableID'.</summary>
        public virtual IEntityRelation Data_DynRowEntityUsingTableID
        {
            get	
            {
                // The name given must match the collection navigator on the entity. The true flag
                // marks the relation as having its FK on the far side.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Data_DynRow_CollectionVia_TableID", true);
                relation.AddEntityFieldPair(Schema_DynTableFields.ID, Data_DynRowFields.TableID);
                // The PK side is looked up with the flag set to true and the FK side with false.
                // The same split holds for every relation below.
                relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DynTableEntity", true);
                relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_DynRowEntity", false);
                return relation;
            }
        }
        /// <summary>Gets / sets related entity of type 'Schema_ColumnBaseEntity' to 'Schema_DynTableEntity' over the 1:n relation they have, using the relation between the fields: 'Schema_DynTable.ID - Schema_ColumnBase.TableID'.</summary>
        public override IEntityRelation Schema_ColumnBaseEntityUsingTableID
        {
            get	
            {
                // This override keeps the ID to TableID join of the base but swaps in the dynamic
                // table's fields, so queries join on the subtype's ID.
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Schema_ColumnBase_CollectionVia_TableID", true);
                relation.AddEntityFieldPair(Schema_DynTableFields.ID, Schema_ColumnBaseFields.TableID);
                relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DynTableEntity", true);
                relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
                return relation;
            }
        }
        /// <summary>Gets / sets related entity of type 'Schema_DEColumnEntity' to 'Schema_DynTableEntity' over the 1:n relation they have, using the relation between the fields: 'Schema_DynTable.ID - Schema_DEColumn.ForeignTableID'.</summary>
        public override IEntityRelation Schema_DEColumnEntityUsingForeignTableID
        {
            get	
            {
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Schema_DEColumn_CollectionVia_ForeignTableID", true);
                relation.AddEntityFieldPair(Schema_DynTableFields.ID, Schema_DEColumnFields.ForeignTableID);
                relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DynTableEntity", true);
                relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", false);
                return relation;
            }
        }
        /// <summary>Gets / sets related entity of type 'View_ViewEntity' to 'Schema_DynTableEntity' over the 1:n relation they have, using the relation between the fields: 'Schema_DynTable.ID - View_View.TableID'.</summary>
        public override IEntityRelation View_ViewEntityUsingTableID
        {
            get	
            {
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "View_View_CollectionVia_TableID", true);
                relation.AddEntityFieldPair(Schema_DynTableFields.ID, View_ViewFields.TableID);
                relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DynTableEntity", true);
                relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
                return relation;
            }
        }

        #endregion
}

    /// <summary>Implements the relations factory for the entity: DACL_QuickSet. </summary>
    public class DACL_QuickSetRelations
    {
        /// <summary>CTor</summary>
        public DACL_QuickSetRelations()
        {
        }

        /// <summary>Gets all relations of the DACL_QuickSetEntity as a list with IEntityRelation objects.</summary>
        /// <returns>a list of IEntityRelation objects</returns>
        public virtual List<IEntityRelation> GetAllRelations()
        {
            // A quick set has exactly one relation, to the tables it contains, keyed on
            // QuickSetId.
            return new List<IEntityRelation>() { DACL_TableInQuickSetEntityUsingQuickSetId};
        }
        

        #region Class Property Declarations

        /// <summary>Gets the relation for the 1:n relationship between the entities: 'DACL_QuickSetEntity' and 'DACL_TableInQuickSetEntity'</summary>
        public virtual IEntityRelation DACL_TableInQuickSetEntityUsingQuickSetId
        {
            get
            {
                IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "DACL_TableInQuickSet_CollectionVia_QuickSetId", true);
                relation.AddEntityFieldPair(DACL_QuickSetFields.QuickSetId, DACL_TableInQuickSetFields.QuickSetId);
                relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_QuickSetEntity", true);
                relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableInQuickSetEntity", false);
                return relation;
            }
        }
        
        /// <summary>Returns the IEntityRelation object related with the EntityType passed in. If relation not supported by this type of entity, null is returned.</summary>
        /// <param name="subTypeEntityName">Name of the subtype entity to get the relation object for.</param>
        /// <returns>The IEntityRelation object corresponding to the field passed, or null if the field passed isn't mapped onto a IEntityRelation object</returns>
        public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
        {
            // A quick set takes part in no inheritance hierarchy, so it has neither a subtype nor
            // a supertype relation.
            return null;
        }

        /// <summary>Returns the relation object which maps the wiring between this entity and its supertype. Will return null if the type doesn't have a supertype or if the supertype relation isn't supported/mapped.</summary>
        /// <returns>IEntityRelation instance which maps between the supertype relation of this type entity, NULL if the relation isn't supported / mapped by this entity.</returns>
        public virtual IEntityRelation GetSuperTypeRelation()
        {
            return null;
        }
        #endregion
    }
}
