using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: View_WR_Column. </summary>
	public class View_WR_ColumnRelations : Schema_WRColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public View_WR_ColumnRelations()
		{
		}

		/// <summary>Gets all relations of the View_WR_ColumnEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(this.Profile_GroupByColumnSeqEntityUsingViewColumnID);
			toReturn.Add(this.Profile_HiddenColumnEntityUsingViewColumnID);
			toReturn.Add(this.Profile_OrderByColumnSeqEntityUsingViewColumnID);
			toReturn.Add(this.Profile_ReOrderColumnEntityUsingViewColumnID);
			toReturn.Add(this.View_WR_RefColumnChainEntityUsingViewColumnID);
			toReturn.Add(this.View_ViewEntityUsingViewID);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_ColumnEntity and Profile_GroupByColumnSeqEntity over the 1:n relation they have, using the relation between the fields:
		/// View_WR_Column.ID - Profile_GroupByColumnSeq.ViewColumnID</summary>
		public virtual IEntityRelation Profile_GroupByColumnSeqEntityUsingViewColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Profile_GroupByColumnSeq_CollectionVia_ViewColumnID", true);
				relation.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_GroupByColumnSeqFields.ViewColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_GroupByColumnSeqEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_ColumnEntity and Profile_HiddenColumnEntity over the 1:n relation they have, using the relation between the fields:
		/// View_WR_Column.ID - Profile_HiddenColumn.ViewColumnID</summary>
		public virtual IEntityRelation Profile_HiddenColumnEntityUsingViewColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Profile_HiddenColumn_CollectionVia_ViewColumnID", true);
				relation.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_HiddenColumnFields.ViewColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_HiddenColumnEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_ColumnEntity and Profile_OrderByColumnSeqEntity over the 1:n relation they have, using the relation between the fields:
		/// View_WR_Column.ID - Profile_OrderByColumnSeq.ViewColumnID</summary>
		public virtual IEntityRelation Profile_OrderByColumnSeqEntityUsingViewColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Profile_OrderByColumnSeq_CollectionVia_ViewColumnID", true);
				relation.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_OrderByColumnSeqFields.ViewColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_OrderByColumnSeqEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_ColumnEntity and Profile_ReOrderColumnEntity over the 1:n relation they have, using the relation between the fields:
		/// View_WR_Column.ID - Profile_ReOrderColumn.ViewColumnID</summary>
		public virtual IEntityRelation Profile_ReOrderColumnEntityUsingViewColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "Profile_ReOrderColumn_CollectionVia_ViewColumnID", true);
				relation.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_ReOrderColumnFields.ViewColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ReOrderColumnEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_ColumnEntity and View_WR_RefColumnChainEntity over the 1:n relation they have, using the relation between the fields:
		/// View_WR_Column.ID - View_WR_RefColumnChain.ViewColumnID</summary>
		public virtual IEntityRelation View_WR_RefColumnChainEntityUsingViewColumnID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "View_WR_RefColumnChain_CollectionVia_ViewColumnID", true);
				relation.AddEntityFieldPair(View_WR_ColumnFields.ID, View_WR_RefColumnChainFields.ViewColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_RefColumnChainEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between View_WR_ColumnEntity and View_ViewEntity over the m:1 relation they have, using the relation between the fields:
		/// View_View.ID - View_WR_Column.ViewID</summary>
		public virtual IEntityRelation View_ViewEntityUsingViewID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "ViewID_To_View_View", false);
				relation.AddEntityFieldPair(View_ViewFields.ID, View_WR_ColumnFields.ViewID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", true);
				return relation;
			}
		}

		/// <summary>Returns the relation object to the supertype Schema_WRColumnBaseEntity.</summary>
		internal IEntityRelation RelationToSuperTypeSchema_WRColumnBaseEntity
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, false);
				relation.AddEntityFieldPair(Schema_WRColumnBaseFields.ID, View_WR_ColumnFields.ID);
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}

		/// <summary>Returns the relation object to the supertype of this entity.</summary>
		/// <returns>relation to the supertype</returns>
		public override IEntityRelation GetSuperTypeRelation()
		{
			return this.RelationToSuperTypeSchema_WRColumnBaseEntity;
		}
	}
}
