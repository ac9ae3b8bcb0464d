using System.Collections.Generic;
using ALROREX.Infrastructure.DAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Schema_WRColumnBase.</summary>
	public class Schema_WRColumnBaseRelations : IRelationFactory
	{
		/// <summary>CTor</summary>
		public Schema_WRColumnBaseRelations()
		{
		}

		/// <summary>Gets all relations of the Schema_WRColumnBaseEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.View_SubViewEntityUsingSubFKColumnID);
			toReturn.Add(this.Schema_ColumnBaseEntityUsingColumnID);
			return toReturn;
		}

		#region Class Property Declarations
				

		/// <summary>Returns a new IEntityRelation object, between Schema_WRColumnBaseEntity and View_SubViewEntity over the 1:n relation they have, using the relation between the fields:
		/// Schema_WRColumnBaseEntity.ID - View_SubViewEntity.SubFKColumnID</summary>
		public virtual IEntityRelation View_SubViewEntityUsingSubFKColumnID
		{
			get
			{
				// One-to-many from this entity's ID to View_SubViewEntity.SubFKColumnID; the name
				// given here is the property name used for this relation.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "View_SubView_CollectionVia_SubFKColumnID", true);

				// The first field is the primary key side (ID) and the second is the foreign key
				// side (SubFKColumnID).
				relation.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, View_SubViewFields.SubFKColumnID);
				// The true argument takes the inheritance information of this entity together with
				// its subtypes, so the relation also applies to subtype rows; the FK side uses
				// false.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WRColumnBaseEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Schema_WRColumnBaseEntity and Schema_ColumnBaseEntity over the m:1 relation they have, using the relation between the fields:
		/// Schema_WRColumnBaseEntity.ColumnID - Schema_ColumnBaseEntity.ID</summary>
		public virtual IEntityRelation Schema_ColumnBaseEntityUsingColumnID
		{
			get
			{
				// Many-to-one from this entity's ColumnID to Schema_ColumnBaseEntity.ID.
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "ColumnID_To_Schema_ColumnBase", false);

				// The pair lists the primary key side first, here Schema_ColumnBase.ID, and then
				// the foreign key ColumnID on this entity.
				relation.AddEntityFieldPair(Schema_ColumnBaseFields.ID, Schema_WRColumnBaseFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WRColumnBaseEntity", true);
				return relation;
			}
		}

		#region Included code


		#endregion
		#endregion

		#region Included Code

		#region SubType relation creation methods
		internal IEntityRelation RelationToSubTypeSchema_WR_FKDisplayColumnSeqEntity
		{
			get
			{
				// Every subtype relation is one-to-one on the shared ID, because in a
				// target-per-entity hierarchy a subtype row uses the same primary key as its
				// supertype row.
				IEntityRelation toReturn =  new EntityRelation(RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, Schema_WR_FKDisplayColumnSeqFields.ID);
				// Marks the relation as a hierarchy link, so it joins supertype and subtype tables
				// rather than two related entities.
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		internal IEntityRelation RelationToSubTypeSchema_WR_TableDefaultDisplayEntity
		{
			get
			{
				IEntityRelation toReturn =  new EntityRelation(RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, Schema_WR_TableDefaultDisplayFields.ID);
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		internal IEntityRelation RelationToSubTypeSchema_WR_UniqueColumnEntity
		{
			get
			{
				IEntityRelation toReturn =  new EntityRelation(RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, Schema_WR_UniqueColumnFields.ID);
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		internal IEntityRelation RelationToSubTypeView_WR_ColumnEntity
		{
			get
			{
				IEntityRelation toReturn =  new EntityRelation(RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, View_WR_ColumnFields.ID);
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		internal IEntityRelation RelationToSubTypeView_WR_GroupByColumnSeqEntity
		{
			get
			{
				IEntityRelation toReturn =  new EntityRelation(RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, View_WR_GroupByColumnSeqFields.ID);
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		internal IEntityRelation RelationToSubTypeView_WR_OrderByColumnSeqEntity
		{
			get
			{
				IEntityRelation toReturn =  new EntityRelation(RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, View_WR_OrderByColumnSeqFields.ID);
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		internal IEntityRelation RelationToSubTypeView_WR_RefColumnChainEntity
		{
			get
			{
				IEntityRelation toReturn =  new EntityRelation(RelationType.OneToOne, true);
				toReturn.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, View_WR_RefColumnChainFields.ID);
				toReturn.IsHierarchyRelation = true;
				return toReturn;
			}
		}
		#endregion
		
		#region Sub-Type helper methods
		/// <summary>
		/// Gets the relation with which a subtype is related to this entity.
		/// </summary>
		/// <param name="subTypeEntityName">The name of the subtype whose relation should be returned.</param>
		/// <returns>The relation to the subtype, or null if the name is not a subtype of this entity.</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Matching is exact and case-sensitive on the entity name; an unknown name, and null,
			// return null.
			switch(subTypeEntityName)
			{
				case "Schema_WR_FKDisplayColumnSeqEntity":
					return this.RelationToSubTypeSchema_WR_FKDisplayColumnSeqEntity;
				case "Schema_WR_TableDefaultDisplayEntity":
					return this.RelationToSubTypeSchema_WR_TableDefaultDisplayEntity;
				case "Schema_WR_UniqueColumnEntity":
					return this.RelationToSubTypeSchema_WR_UniqueColumnEntity;
				case "View_WR_ColumnEntity":
					return this.RelationToSubTypeView_WR_ColumnEntity;
				case "View_WR_GroupByColumnSeqEntity":
					return this.RelationToSubTypeView_WR_GroupByColumnSeqEntity;
				case "View_WR_OrderByColumnSeqEntity":
					return this.RelationToSubTypeView_WR_OrderByColumnSeqEntity;
				case "View_WR_RefColumnChainEntity":
					return this.RelationToSubTypeView_WR_RefColumnChainEntity;
				default:
					return null;
			}
		}
		#endregion
		
		#region Sub-Type Retrieval Helper
		/// <summary>
		/// Gets the relation with which this entity is related with the root of the hierarchy this entity is in
		/// </summary>
		/// <returns>null, as this entity is the root of its hierarchy.</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// This entity is the root of its hierarchy, so it has no supertype relation.
			return null;
		}
		#endregion

		
		#endregion

	}
}
