using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL;


namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Schema_ColumnBase. </summary>
	public class Schema_ColumnBaseRelations: IRelationFactory
	{
		/// <summary>Creates a new Schema_ColumnBaseRelations object.</summary>
		public Schema_ColumnBaseRelations()
		{
		}

		#region Class Property Declarations
		/// <summary>Gets all relations of the Schema_ColumnBaseEntity as a list of IEntityRelation objects.</summary>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The list holds one relation per navigable association; each getter builds a new
			// instance, so callers may modify the returned relations without affecting each other.
			return new List<IEntityRelation>() { Schema_WR_FKDisplayColumnSeqEntityUsingFKColumnID, Schema_WRColumnBaseEntityUsingColumnID, Schema_TableBaseEntityUsingTableID };
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_ColumnBaseEntity and Schema_WR_FKDisplayColumnSeqEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_ColumnBase.ID - Schema_WR_FKDisplayColumnSeq.FKColumnID
		/// </summary>
		public virtual IEntityRelation Schema_WR_FKDisplayColumnSeqEntityUsingFKColumnID
		{
			get
			{
				// The name is the mapped field on the PK side and true marks the start entity as
				// the PK side, matching the 1:n direction; a change here must match the entity's
				// field mapping.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_WR_FKDisplayColumnSeq_CollectionVia_FKColumnID", true);
				// Pair order is PK field first, then FK field; swapping them would make the join
				// condition run the wrong way.
				relation.AddEntityFieldPair(Schema_ColumnBaseFields.ID, Schema_WR_FKDisplayColumnSeqFields.FKColumnID);
				// True on the PK side because Schema_ColumnBase has subtypes; the inheritance info
				// lets joins also reach the subtype tables.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_FKDisplayColumnSeqEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_ColumnBaseEntity and Schema_WRColumnBaseEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_ColumnBase.ID - Schema_WRColumnBase.ColumnID
		/// </summary>
		public virtual IEntityRelation Schema_WRColumnBaseEntityUsingColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Schema_WRColumnBase_CollectionVia_ColumnID", true);
				// The key is ColumnID here, not FKColumnID, so this and the display-sequence
				// relation join different columns of their tables.
				relation.AddEntityFieldPair(Schema_ColumnBaseFields.ID, Schema_WRColumnBaseFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WRColumnBaseEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_ColumnBaseEntity and Schema_TableBaseEntity over the m:1 relation they have, using the relation between the fields:
		/// Schema_TableBase.ID - Schema_ColumnBase.TableID
		/// </summary>
		public virtual IEntityRelation Schema_TableBaseEntityUsingTableID
		{
			get
			{
				// False because the column entity is the FK side of this m:1 link, and the name is
				// the navigator to its table.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "TableID_To_Schema_TableBase", false);
				// The table's ID comes first as the PK field even though this getter lives on the
				// column side.
				relation.AddEntityFieldPair(Schema_TableBaseFields.ID, Schema_ColumnBaseFields.TableID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_TableBaseEntity", false);
				// Only the FK side gets hierarchy info here, since Schema_ColumnBase is the entity
				// with subtypes.
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, which represents the relation that target entities of this entity have with this one, when they are subtypes. </summary>
		internal IEntityRelation RelationToSubTypeSchema_DEColumnEntity
		{
			get
			{
				// No field name is given because a hierarchy relation is a table link between
				// supertype and subtype rows, not a navigator.
				IEntityRelation subTypeRelation =  new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, true);
				// A subtype row shares its ID with its supertype row, so the link is 1:1 on ID.
				subTypeRelation.AddEntityFieldPair(Schema_ColumnBaseFields.ID, Schema_DEColumnFields.ID);
				// This flag marks the join as part of the inheritance chain rather than as a
				// normal association.
				subTypeRelation.IsHierarchyRelation=true;
				return subTypeRelation;
			}
		}
		/// <summary>Returns a new IEntityRelation object, which represents the relation that target entities of this entity have with this one, when they are subtypes. </summary>
		internal IEntityRelation RelationToSubTypeSchema_FixedColumnEntity
		{
			get
			{
				IEntityRelation subTypeRelation =  new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, true);
				subTypeRelation.AddEntityFieldPair(Schema_ColumnBaseFields.ID, Schema_FixedColumnFields.ID);
				subTypeRelation.IsHierarchyRelation=true;
				return subTypeRelation;
			}
		}

		
		/// <summary>Returns a new IEntityRelation object, which represents the relation to the entity of type 'subTypeEntityName'</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Names must match the entity names exactly; any other name, including null, returns
			// null.
			switch(subTypeEntityName)
			{
				case "Schema_DEColumnEntity":
					return this.RelationToSubTypeSchema_DEColumnEntity;
				case "Schema_FixedColumnEntity":
					return this.RelationToSubTypeSchema_FixedColumnEntity;
				default:
					return null;
			}
		}

		/// <summary>Returns a new IEntityRelation object, which represents the relation to the supertype.</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
					// Schema_ColumnBase is the root of its hierarchy, so there is no supertype
					// relation.
					return null;
		}
		
		#endregion
	}
}
