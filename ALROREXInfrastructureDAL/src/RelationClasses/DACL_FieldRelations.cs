namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DACL_Field. </summary>
	public class DACL_FieldRelations
	{
	
		/// <summary>CTor</summary>
		public DACL_FieldRelations()
		{
		}

		/// <summary>Gets all relations of the DACL_FieldEntity as a list of IEntityRelation objects.</summary>
		/// <returns>A list of all relations this entity has, or an empty list in case this entity doesn't have any relations.</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The list is rebuilt on every call and each entry is a fresh relation object, so
			// callers may change the returned list or its relations without touching later
			// results.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>()
			{
				DACL_AllowDenyFieldEntityUsingFieldId, 
				DACL_TableEntityUsingTableId
			};
		}
		
		/// <summary>Returns a new IEntityRelation object, between DACL_FieldEntity and DACL_AllowDenyFieldEntity over the 1:n relation they have, using the relation between the fields:
		/// DACL_Field.FieldId - DACL_AllowDenyField.FieldId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DACL_AllowDenyFieldEntityUsingFieldId
		{
			get
			{
				// The boolean marks this side as the primary-key side; the first field in the pair
				// below is the PK field, and the name is the key used to look up the related
				// collection.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DACL_AllowDenyField_CollectionVia_FieldId", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.DACL_FieldFields.FieldId, ALROREX.Infrastructure.DAL.HelperClasses.DACL_AllowDenyFieldFields.FieldId);
				// The PK-side lookup passes true and the FK-side lookup passes false, matching the
				// PK-side flag of the relation; these flags swap in the m:1 relation below.
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_FieldEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyFieldEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between DACL_FieldEntity and DACL_TableEntity over the m:1 relation they have, using the relation between the fields:
		/// DACL_Field.TableId - DACL_Table.TableId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DACL_TableEntityUsingTableId
		{
			get
			{
				// False marks this side as the foreign-key side, so the pair below still lists the
				// table's primary key first and this entity's TableId second.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "TableId_To_DACL_Table", false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.DACL_TableFields.TableId, ALROREX.Infrastructure.DAL.HelperClasses.DACL_FieldFields.TableId);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", false);
				// This entity is the FK side here, hence true for it and false for the table, the
				// reverse of the 1:n relation above.
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_FieldEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns the relation to the given subtype; this entity has none.</summary>
		/// <returns>null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Returning null tells callers there is no inheritance hierarchy to join through.
			return null;
		}
		
		/// <summary>Returns the relation to the supertype; this entity has none.</summary>
		/// <returns>null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
}
