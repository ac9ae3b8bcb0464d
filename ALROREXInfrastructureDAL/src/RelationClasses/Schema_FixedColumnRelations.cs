namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Schema_FixedColumn. </summary>
	public class Schema_FixedColumnRelations : Schema_ColumnBaseRelations
	{ 
		/// <summary>CTor</summary>
		public Schema_FixedColumnRelations()
		{
		}

		/// <summary>Gets all relations of the Schema_FixedColumnEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations() 
		{
			// The base list already carries the relations inherited from the column base type; the
			// overridden properties below are what that list picks up for this subtype, so nothing
			// needs adding here.
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = base.GetAllRelations();
            return toReturn;
		}

		#region Class Property Declarations

        /// <summary>Returns a new IEntityRelation object, between Schema_FixedColumnEntity and Schema_WR_FKDisplayColumnSeqEntity over the 1:n relation they have, using the relation between the fields: Schema_FixedColumn.ID - Schema_WR_FKDisplayColumnSeq.FKColumnID</summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_WR_FKDisplayColumnSeqEntityUsingFKColumnID
		{
			get
			{
                // Each get builds a fresh relation object, so callers can alter one, for example
                // by setting an alias, without affecting other queries. The final true marks the
                // start entity as the PK side of the pair.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", true);
				toReturn.AddEntityFieldPair(HelperClasses.Schema_FixedColumnFields.ID, HelperClasses.Schema_WR_FKDisplayColumnSeqFields.FKColumnID);
				// The PK side is this entity, which sits in a hierarchy (true), so joins must also
				// reach the supertype table holding the shared ID.
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_FixedColumnEntity", true);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_FKDisplayColumnSeqEntity", false);
				return toReturn;
			}
		}		

		/// <summary>Returns a new IEntityRelation object, between Schema_FixedColumnEntity and Schema_WRColumnBaseEntity over the 1:n relation they have, using the relation between the fields: Schema_FixedColumn.ID - Schema_WRColumnBase.ColumnID</summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_WRColumnBaseEntityUsingColumnID
		{
			get
			{
                // Same shape as the FK display sequence relation. The mapped name must stay unique
                // within this entity, because prefetch and navigation look relations up by it.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_WRColumnBase_CollectionVia_ColumnID", true);
				toReturn.AddEntityFieldPair(HelperClasses.Schema_FixedColumnFields.ID, HelperClasses.Schema_WRColumnBaseFields.ColumnID);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_FixedColumnEntity", true);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WRColumnBaseEntity", false);
				return toReturn;
			}
		}		

		/// <summary>Returns a new IEntityRelation object, between Schema_FixedColumnEntity and Schema_TableBaseEntity over the m:1 relation they have, using the relation between the fields: Schema_TableBase.ID - Schema_FixedColumn.TableID</summary>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_TableBaseEntityUsingTableID
		{
			get
			{
                // ManyToOne with false means the start entity holds the foreign key. The PK field
                // therefore comes first in the pair below even though the relation starts from the
                // column.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "TableID_To_Schema_TableBase", false);
				toReturn.AddEntityFieldPair(HelperClasses.Schema_TableBaseFields.ID, HelperClasses.Schema_FixedColumnFields.TableID);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_TableBaseEntity", false);
				// The column is on the FK side here, so its inheritance info carries true, the
				// reverse of the two one-to-many relations above.
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_FixedColumnEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns the relation object to the supertype in the entity hierarchy.</summary>
		internal SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation RelationToSuperTypeSchema_ColumnBaseEntity
		{
			get
			{
                // No mapped name is given because this relation exists only to join subtype rows
                // to their supertype rows, not for navigation.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				// Subtype and supertype share the primary key value. A fixed column with ID 7
				// joins to the column base row with ID 7.
				toReturn.AddEntityFieldPair(HelperClasses.Schema_ColumnBaseFields.ID, HelperClasses.Schema_FixedColumnFields.ID);
				// Marking it as a hierarchy relation keeps the join distinct from an ordinary
				// one-to-one when the ORM builds inheritance queries.
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		#endregion

		#region Custom Relation member

		/// <summary>Gets the sub-type relation for the entity with the name specified.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>Relation object</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// A fixed column has no subtypes of its own, so any name yields null.
			return null;
		}

		/// <summary>Gets the super-type relation for this entity.</summary>
		/// <returns>Relation object</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return RelationToSuperTypeSchema_ColumnBaseEntity;
		}
	
		#endregion
	}
}
