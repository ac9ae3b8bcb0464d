namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	using System.Collections.Generic;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>Implements the relations factory for the entity: Data_ExtCell. </summary>
	public class Data_ExtCellRelations
	{
		/// <summary>CTor</summary>
		public Data_ExtCellRelations()
		{
		}

		/// <summary>Gets all relations of the Data_ExtCellEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The order here is Row then Column; code that indexes into this list depends on it.
			return new List<IEntityRelation>()
			{
				this.Data_ExtRowEntityUsingRowID,
				this.Schema_DEColumnEntityUsingColumnID
			};
		}
		
		/// <summary>Returns a new IEntityRelation object, between Data_ExtCellEntity and Data_ExtRowEntity over the m:1 relation they have, using the relation between the fields: Data_ExtRow.ID - Data_ExtCell.RowID</summary>
		public virtual IEntityRelation Data_ExtRowEntityUsingRowID
		{
			get
			{
				// Each get builds a new relation object, so callers may add aliases or filters to
				// it without affecting other uses. The false flag means the relation is not weak:
				// the FK side is not optional.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "RowID_To_Data_ExtRow", false);
				// The primary-key field of the "one" side comes first and the foreign-key field
				// second; swapping them would reverse the join direction.
				relation.AddEntityFieldPair(Data_ExtRowFields.ID, Data_ExtCellFields.RowID);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtRowEntity", false);
				// The FK-side lookup passes true while the PK side passes false, so the two
				// inheritance lookups are built differently for each side.
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtCellEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Data_ExtCellEntity and Schema_DEColumnEntity over the m:1 relation they have, using the relation between the fields: Schema_DEColumn.ID - Data_ExtCell.ColumnID</summary>
		public virtual IEntityRelation Schema_DEColumnEntityUsingColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ColumnID_To_Schema_DEColumn", false);
				relation.AddEntityFieldPair(Schema_DEColumnFields.ID, Data_ExtCellFields.ColumnID);

				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_DEColumnEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Data_ExtCellEntity", true);
				return relation;
			}
		}
		
		/// <summary>Gets the subtype relation for the given subtype entity name.</summary>
		/// <param name="subTypeEntityName">Name of the subtype entity.</param>
		/// <remarks>Should not be used for queries, ad hoc relation retrieval, relation creation etc. Only to be used in the entity factories.</remarks>
		/// <returns>Always null.</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// No subtype of this entity exists, so every name yields null.
			return null;
		}
		
		/// <summary>Gets the supertype relation.</summary>
		/// <remarks>
		/// Should not be used for queries, ad hoc relation retrieval, relation creation etc. Only to be used in the entity factories.<br/>
		/// Always returns null. 
		/// </remarks>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// This entity has no supertype, so no relation is returned.
			return null;
		}
	}
}
