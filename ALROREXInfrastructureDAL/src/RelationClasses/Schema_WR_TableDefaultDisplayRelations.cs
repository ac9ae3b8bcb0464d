using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Schema_WR_TableDefaultDisplay. </summary>
	public class Schema_WR_TableDefaultDisplayRelations: Schema_WRColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public Schema_WR_TableDefaultDisplayRelations()
		{
		}

		/// <summary>Gets all relations of the Schema_WR_TableDefaultDisplayEntity as a list of IEntityRelation objects.</summary>
		public override List<IEntityRelation> GetAllRelations()
		{
			// Only the base class relations are returned, and none are added at this level.
			List<IEntityRelation> toReturn = base.GetAllRelations();
			return toReturn;
		}

		#region Class Property Declarations

		/// <summary>Returns a new IEntityRelation object, between Schema_WR_TableDefaultDisplayEntity and View_SubViewEntity over the 1:n relation they have, using the relation between the fields: Schema_WR_TableDefaultDisplay.ID - View_SubView.SubFKColumnID</summary>
		public override IEntityRelation View_SubViewEntityUsingSubFKColumnID
		{
			// Each get builds a new relation object, so a caller can change the returned instance
			// without affecting other callers.
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "View_SubView_CollectionVia_SubFKColumnID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_TableDefaultDisplayFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_SubViewFields.SubFKColumnID);
				// Only Schema_WR_TableDefaultDisplayEntity is looked up with true, both here and
				// as the FK side below. The other entities are looked up with false.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_TableDefaultDisplayEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_WR_TableDefaultDisplayEntity and Schema_ColumnBaseEntity over the m:1 relation they have, using the relation between the fields: Schema_WR_TableDefaultDisplay.ColumnID - Schema_ColumnBase.ID</summary>
		public override IEntityRelation Schema_ColumnBaseEntityUsingColumnID
		{
			get	
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ColumnID_To_Schema_ColumnBase", false);
				// The PK side field, Schema_ColumnBase.ID, comes first and the FK field second.
				// The pair is reversed relative to the summary because this entity holds the
				// foreign key.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_ColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_TableDefaultDisplayFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WR_TableDefaultDisplayEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Schema_WR_TableDefaultDisplayEntity and Schema_WRColumnBaseEntity over the 1:1 relation they have, using the relation between the fields: Schema_WR_TableDefaultDisplay.ID - Schema_WRColumnBase.ID</summary>
		internal IEntityRelation RelationToSuperTypeSchema_WRColumnBaseEntity
		{
			get
			{
				// This relation has no name, unlike the other two. Its two sides share the same ID
				// value, which joins this subtype row to its Schema_WRColumnBase supertype row.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Schema_WRColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Schema_WR_TableDefaultDisplayFields.ID);
				// This flag marks the relation as part of the inheritance hierarchy rather than an
				// ordinary navigable relation.
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}
		#endregion
		#region Custom Relation code
		public override IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// This returns null for every name, so no subtype relation is ever reported below this
			// entity.
			return null;
		}

		public override IEntityRelation GetSuperTypeRelation()
		{
			// This is the only path from this entity to its supertype relation.
			return this.RelationToSuperTypeSchema_WRColumnBaseEntity;
		}

		#endregion
	}
}
