namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Data_ExtRow. </summary>
	public class Data_ExtRowRelations
	{ 
		/// <summary>CTor</summary>
		public Data_ExtRowRelations()
		{
		}

		/// <summary>Gets all relations of the Data_ExtRowEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations() 
		{
			// Holds both the child cells and the parent table relation, and is rebuilt on every
			// call so callers can change the list freely.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>()
			{
				Data_ExtCellEntityUsingRowID,
				Schema_ExtTableEntityUsingTableID
			};
		}
		
		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between Data_ExtRowEntity and Data_ExtCellEntity over the 1:n relation they have, using the relation between the fields: Data_ExtRow.ID - Data_ExtCell.RowID</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Data_ExtCellEntityUsingRowID
		{
			get
			{
                // true marks the row as the PK side. Navigating from a row yields many cells
                // matched on RowID.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Data_ExtCell_CollectionVia_RowID", true);
				toReturn.AddEntityFieldPair(HelperClasses.Data_ExtRowFields.ID, HelperClasses.Data_ExtCellFields.RowID);
				// Row is flagged true on the PK side and cell false on the FK side. The flags swap
				// in the table relation below, where row becomes the FK side.
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtRowEntity", true);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtCellEntity", false);
				return toReturn;
			}
		}
		/// <summary>Returns a new IEntityRelation object, between Data_ExtRowEntity and Schema_ExtTableEntity over the m:1 relation they have, using the relation between the fields: Schema_ExtTable.ID - Data_ExtRow.TableID</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_ExtTableEntityUsingTableID
		{
			get
			{
                // Many rows point to one extension table through TableID. false because the start
                // entity is not the PK side.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "TableID_To_Schema_ExtTable", false);
				// The table's ID comes first as the PK field, even though navigation starts from
				// the row.
				toReturn.AddEntityFieldPair(HelperClasses.Schema_ExtTableFields.ID, HelperClasses.Data_ExtRowFields.TableID);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ExtTableEntity", false);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtRowEntity", true);
				return toReturn;
			}
		}
		#endregion

		#region Custom Relation member

		/// <summary>Gets the sub-type relation for the entity with the name specified.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>Relation object</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No subtypes exist for this entity, so null is returned whatever name is passed.
			return null;
		}

		/// <summary>Gets the super-type relation for this entity.</summary>
		/// <returns>Relation object</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// The entity has no supertype, so there is no hierarchy join.
			return null;
		}
		#endregion
}

	/// <summary>Static class which is used for providing relationship instances which are re-used internally for syncing</summary>
	internal static class StaticData_ExtRowRelations
	{
		internal static readonly SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_ExtTableEntityUsingTableIDStatic = new Data_ExtRowRelations().Schema_ExtTableEntityUsingTableID;
	}
}
