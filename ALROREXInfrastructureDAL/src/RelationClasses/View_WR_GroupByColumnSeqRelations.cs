using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: View_WR_GroupByColumnSeq.</summary>
	public class View_WR_GroupByColumnSeqRelations : Schema_WRColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public View_WR_GroupByColumnSeqRelations()
		{
		}

		/// <summary>Gets all relations of the View_WR_GroupByColumnSeqEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			// The supertype's relations come first and this entity's own ViewID relation is added
			// to the end, so a subtype exposes both inherited and own relations.
			List<IEntityRelation> relations = base.GetAllRelations();
			relations.Add(this.View_ViewEntityUsingViewID);
			return relations;
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_GroupByColumnSeqEntity and View_SubViewEntity over the 1:n relation they have.</summary>
		public override IEntityRelation View_SubViewEntityUsingSubFKColumnID
		{
			get
			{
				// The relation is built anew on each get, so callers can change it without
				// affecting other callers.
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "View_SubView_CollectionVia_SubFKColumnID", true);
				// The PK-side field, this entity's ID, comes first and the FK field SubFKColumnID
				// second.
				relation.AddEntityFieldPair<EntityField2>(View_WR_GroupByColumnSeqFields.ID, View_SubViewFields.SubFKColumnID);
				// This entity always passes true to GetInheritanceInfo, on either side of a
				// relation, while the non-hierarchy entities pass false.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_GroupByColumnSeqEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_GroupByColumnSeqEntity and Schema_ColumnBaseEntity over the m:1 relation they have.</summary>
		public override IEntityRelation Schema_ColumnBaseEntityUsingColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "ColumnID_To_Schema_ColumnBase", false);
				// The PK-side field comes first: Schema_ColumnBase.ID is referenced by this
				// entity's ColumnID.
				relation.AddEntityFieldPair<EntityField2>(Schema_ColumnBaseFields.ID, View_WR_GroupByColumnSeqFields.ColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_GroupByColumnSeqEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_GroupByColumnSeqEntity and View_ViewEntity over the m:1 relation they have.</summary>
		public virtual IEntityRelation View_ViewEntityUsingViewID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "ViewID_To_View_View", false);
				// Many rows of this entity can point to one View_View row through ViewID.
				relation.AddEntityFieldPair<EntityField2>(View_ViewFields.ID, View_WR_GroupByColumnSeqFields.ViewID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_GroupByColumnSeqEntity", true);
				return relation;
			}
		}

		/// <summary>Returns the relation object to the supertype Schema_WRColumnBaseEntity.</summary>
		internal IEntityRelation RelationToSuperTypeSchema_WRColumnBaseEntity
		{
			get
			{
				// In the hierarchy relation the subtype row shares its ID with its supertype row,
				// so the pair is ID to ID, 1:1.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, false);
				relation.AddEntityFieldPair<EntityField2>(Schema_WRColumnBaseFields.ID, View_WR_GroupByColumnSeqFields.ID);
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}

		/// <summary>Returns the relation object to the subtype with the name specified; this entity has no subtypes.</summary>
		/// <param name="subTypeEntityName">name of subtype entity</param>
		/// <returns>always null</returns>
		public override IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// There are no subtypes, so every name gives null; callers must handle null.
			return null;
		}

		/// <summary>Returns the relation object to the supertype of this entity.</summary>
		/// <returns>relation to the supertype</returns>
		public override IEntityRelation GetSuperTypeRelation()
		{
			return this.RelationToSuperTypeSchema_WRColumnBaseEntity;
		}
	}
}
