namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: View_WR_RefColumnChain. </summary>
	public class View_WR_RefColumnChainRelations : Schema_WRColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public View_WR_RefColumnChainRelations()
		{
		}

		/// <summary>Gets all relations of the View_WR_RefColumnChainEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations() 
		{
			// The base list holds the relations inherited from Schema_WRColumnBaseRelations, so
			// this subtype only appends the relation it declares itself. The two overrides below
			// replace base entries by virtual dispatch and are not added again.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(View_WR_ColumnEntityUsingViewColumnID);
			return toReturn;
		}

		/// <summary>Returns the IEntityRelation object which relates the View_WR_RefColumnChainEntity to the View_SubViewEntity over the 1:n relation they have, using the relation between the fields: ID - SubFKColumnID</summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation View_SubViewEntityUsingSubFKColumnID
		{
			get
			{
				// The trailing true marks the relation as starting at the primary-key side. That
				// side is this entity's ID, and SubFKColumnID on View_SubView holds the foreign
				// key.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "View_SubView_CollectionVia_SubFKColumnID", true);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.View_WR_RefColumnChainFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_SubViewFields.SubFKColumnID);
				// The PK side is this entity, which sits in a hierarchy, so its inheritance info
				// is fetched with true. The FK side takes false.
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_RefColumnChainEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", false);
				return rel;
			}
		}

		/// <summary>Returns the IEntityRelation object which relates the View_WR_RefColumnChainEntity to the Schema_ColumnBaseEntity over the m:1 relation they have, using the relation between the fields: ID - ColumnID</summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_ColumnBaseEntityUsingColumnID
		{
			get
			{
				// This override re-declares the base relation with View_WR_RefColumnChain on the
				// FK side. Joins built from this subtype's relations then start from this entity's
				// fields and inheritance info.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ColumnID_To_Schema_ColumnBase", false);
				// The first field passed is always the PK side, here Schema_ColumnBase.ID. The
				// second is the FK, ColumnID, in line with the ManyToOne direction and the false
				// flag above.
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.Schema_ColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_WR_RefColumnChainFields.ColumnID);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_RefColumnChainEntity", true);
				return rel;
			}
		}

		/// <summary>Returns the IEntityRelation object which relates the View_WR_RefColumnChainEntity to the View_WR_ColumnEntity over the m:1 relation they have, using the relation between the fields: ID - ViewColumnID</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation View_WR_ColumnEntityUsingViewColumnID
		{
			get
			{
				// The name string ties this relation to its mapped navigator name. Renaming it
				// without renaming the navigator breaks the pairing for prefetch and joins.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ViewColumnID_To_View_WR_Column", false);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.View_WR_ColumnFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_WR_RefColumnChainFields.ViewColumnID);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", false);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_RefColumnChainEntity", true);
				return rel;
			}
		}

		/// <summary>Returns IEntityRelation instance which represents the hierarchy relation.</summary>
		internal SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation RelationToSuperTypeSchema_WRColumnBaseEntity
		{
			get
			{
				// This is the one-to-one link to the supertype row and it carries no name. Both
				// sides share the same ID value, so a subtype row always matches exactly one
				// Schema_WRColumnBase row.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WRColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_WR_RefColumnChainFields.ID);
				// This flag marks the relation as an inheritance join, not a navigable
				// association.
				rel.IsHierarchyRelation = true;
				return rel;
			}
		}

		/// <summary>Will return GetSubTypeRelation when isSubTypeOf(string, string) returns true, the relation object otherwise.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		/// <returns>relation object is subTypeOf returns true, null otherwise</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// The switch has no cases because this entity has no subtypes, so every name returns
			// null.
			switch(subTypeEntityName)
			{
				default:
					return null;
			}
		}

		/// <summary>Gets the supertype relation for this entity.</summary>
		/// <returns>IEntityRelation if this entity is a subtype, null otherwise</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{		
			// This returns a new relation object on every call, so callers may change it without
			// affecting later calls.
			return RelationToSuperTypeSchema_WRColumnBaseEntity;
		}
	}
}
