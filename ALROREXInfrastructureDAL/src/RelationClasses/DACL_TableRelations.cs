namespace ALROREX.Infrastructure.DAL.RelationClasses {

	/// <summary>Class which contains all relations the entities of this project can have.</summary>
	public class DACL_TableRelations
	{
		/// <summary>CTor</summary>
		public DACL_TableRelations()
		{

		}

		/// <summary>Gets all relations of the DACL_TableEntity as a list of IEntityRelation objects.</summary>
		/// <remarks>Used by the DatabaseSchemaFactories.</remarks>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// Each property getter builds a new relation object, so this list never shares
			// instances with earlier calls and callers may alter it freely.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>() { DACL_AllowDenyTableEntityUsingTableId, DACL_FieldEntityUsingTableId, DACL_TableInQuickSetEntityUsingTableId, ACL_DomainEntityUsingDomainId } ;
		}

		/// <summary>Returns the IEntityRelation type used to define the relation between entity 'DACL_TableEntity' and 'DACL_AllowDenyTableEntity' over the 1:n relation they have, using the relation between the fields:
		/// DACL_Table.TableId - DACL_AllowDenyTable.TableId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DACL_AllowDenyTableEntityUsingTableId
		{
			get
			{
				// The name given here must match the member name the related entity uses for this
				// collection. The final true marks DACL_Table as the PK side, which is why the
				// primary key field is passed first in the pair below.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany , "DACL_AllowDenyTable_CollectionVia_TableId", true);
				// Field pairs are given as PK side first, then FK side. Swapping them would
				// reverse the join direction that the relation type states.
				toReturn.AddEntityFieldPair(HelperClasses.DACL_TableFields.TableId, HelperClasses.DACL_AllowDenyTableFields.TableId);
				// The boolean passed to GetInheritanceInfo is true for the DACL_Table side in
				// every relation in this class, whether that side is the PK or the FK side.
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", true);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyTableEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns the IEntityRelation type used to define the relation between entity 'DACL_TableEntity' and 'DACL_FieldEntity' over the 1:n relation they have, using the relation between the fields:
		/// DACL_Table.TableId - DACL_Field.TableId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DACL_FieldEntityUsingTableId
		{
			get
			{
				// This is a one-to-many relation from DACL_Table to DACL_Field over TableId, using
				// the same PK-first layout as the relation above.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany , "DACL_Field_CollectionVia_TableId", true);
				toReturn.AddEntityFieldPair(HelperClasses.DACL_TableFields.TableId, HelperClasses.DACL_FieldFields.TableId);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", true);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_FieldEntity", false);
				return toReturn;
			}
		}

		/// <summary>Returns the IEntityRelation type used to define the relation between entity 'DACL_TableEntity' and 'DACL_TableInQuickSetEntity' over the 1:n relation they have, using the relation between the fields:
		/// DACL_Table.TableId - DACL_TableInQuickSet.TableId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DACL_TableInQuickSetEntityUsingTableId
		{
			get
			{
				// This is a one-to-many relation from DACL_Table to DACL_TableInQuickSet over
				// TableId, with DACL_Table on the PK side.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany , "DACL_TableInQuickSet_CollectionVia_TableId", true);
				toReturn.AddEntityFieldPair(HelperClasses.DACL_TableFields.TableId, HelperClasses.DACL_TableInQuickSetFields.TableId);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", true);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableInQuickSetEntity", false);
				return toReturn;
			}
		}
		
		/// <summary>Returns the IEntityRelation type used to define the relation between entity 'DACL_TableEntity' and 'ACL_DomainEntity' over the m:1 relation they have, using the relation between the fields:
		/// ACL_Domain.DomainId - DACL_Table.DomainId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_DomainEntityUsingDomainId
		{
			get
			{
				// This is a many-to-one relation, so the final false marks DACL_Table as the FK
				// side. The ACL_Domain key therefore still comes first in the field pair below.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne , "DomainId_To_ACL_Domain", false);
				// The order stays PK first and FK second: ACL_Domain.DomainId, then
				// DACL_Table.DomainId.
				toReturn.AddEntityFieldPair(HelperClasses.ACL_DomainFields.DomainId, HelperClasses.DACL_TableFields.DomainId);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_DomainEntity", false);
				// Here DACL_Table is the FK side, so its inheritance info goes on
				// InheritanceInfoFkSideEntity.
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", true);
				return toReturn;
			}
		}
		

		
		/// <summary>Gets the IEntityRelation object which represents the relation with the sub type specified.</summary>
		/// <param name="subTypeEntityName">Name of the subtype entity in the inheritance hierarchy.</param>
		/// <returns>the IEntityRelation object for the relation requested, if available. If not, it will return null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// no hierarchy in this model. Method implemented to satisfy internal interfaces.
			return null;
		}

		/// <summary>Gets the IEntityRelation object which represents the relation with the super type entity of this entity.</summary>
		/// <returns>the IEntityRelation object for the relation requested, if available. If not, it will return null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// no hierarchy in this model. Method implemented to satisfy internal interfaces.
			return null;
		}
	}
}
