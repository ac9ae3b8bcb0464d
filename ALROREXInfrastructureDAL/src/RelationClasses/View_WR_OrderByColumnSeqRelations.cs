using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: View_WR_OrderByColumnSeq. </summary>
	public class View_WR_OrderByColumnSeqRelations : Schema_WRColumnBaseRelations
	{
		/// <summary>CTor</summary>
		public View_WR_OrderByColumnSeqRelations()
		{
		}


		/// <summary>Gets all relations of the View_WR_OrderByColumnSeqEntity as a list of IEntityRelation objects.</summary>
		public override System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> toReturn = base.GetAllRelations();
			toReturn.Add(View_ViewEntityUsingViewID);
			return toReturn;
		}


		#region Class Property Declarations



	
		/// <summary>Returns a new IEntityRelation object, between View_WR_OrderByColumnSeqEntity and View_SubViewEntity over the 1:n relation they have, using the relation between the fields:
		/// View_WR_OrderByColumnSeq.ID - View_SubView.SubFKColumnID
		/// </summary>
		public override        SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation View_SubViewEntityUsingSubFKColumnID
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new         SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(        SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "View_SubView_CollectionVia_SubFKColumnID", true);
#if !CF
				relation.AddEntityFieldPair(        ALROREX.Infrastructure.DAL.HelperClasses.View_WR_OrderByColumnSeqFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_SubViewFields.SubFKColumnID);
#endif
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_OrderByColumnSeqEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between View_WR_OrderByColumnSeqEntity and Schema_ColumnBaseEntity over the n:1 relation they have, using the relation between the fields:
		/// View_WR_OrderByColumnSeq.ColumnID - Schema_ColumnBase.ID
		/// </summary>
		public override        SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Schema_ColumnBaseEntityUsingColumnID
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new         SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(        SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ColumnID_To_Schema_ColumnBase", false);
#if !CF
				relation.AddEntityFieldPair(        ALROREX.Infrastructure.DAL.HelperClasses.Schema_ColumnBaseFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_WR_OrderByColumnSeqFields.ColumnID);
#endif
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_ColumnBaseEntity", false);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_OrderByColumnSeqEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between View_WR_OrderByColumnSeqEntity and View_ViewEntity over the n:1 relation they have, using the relation between the fields:
		/// View_WR_OrderByColumnSeq.ViewID - View_View.ViewID
		/// </summary>
		public virtual        SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation View_ViewEntityUsingViewID
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new         SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(        SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ViewID_To_View_View", false);
#if !CF
				relation.AddEntityFieldPair(        ALROREX.Infrastructure.DAL.HelperClasses.View_ViewFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.View_WR_OrderByColumnSeqFields.ViewID);
#endif
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_OrderByColumnSeqEntity", true);
				return relation;
			}
		}
	
		internal SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation RelationToSuperTypeSchema_WRColumnBaseEntity
		{
			get 
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, false);
				relation.AddEntityFieldPair(HelperClasses.Schema_WRColumnBaseFields.ID, HelperClasses.View_WR_OrderByColumnSeqFields.ID);
				relation.IsHierarchyRelation = true;
				return relation;
			}
		}


		#endregion

		/// <summary>Returns the relation object based on the required sub type entity, which represents the relation between this hierarchy instance (super-type) and the passed in sub-type entity.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>An instance of an implementation of IEntityRelation, or null if the relation isn't defined</returns>
		public override        SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}

		/// <summary>Returns the relation object based on the required super type entity, which represents the relation between this hierarchy instance (sub-type) and the passed in super-type entity.</summary>
		/// <returns>An instance of an implementation of IEntityRelation, or null if the relation isn't defined</returns>
		public override SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return RelationToSuperTypeSchema_WRColumnBaseEntity;
		}
	}
}
