using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: View_SubView. </summary>
	public class View_SubViewRelations
	{
		/// <summary>CTor</summary>
		public View_SubViewRelations()
		{
		}

		/// <summary>Returns a new IEntityRelation object, between View_SubViewEntity and Schema_WRColumnBaseEntity over the m:1 relation they have, using the relation between the fields:
		/// View_SubView.SubFKColumnID - Schema_WRColumnBase.ID
		/// </summary>
		public virtual IEntityRelation Schema_WRColumnBaseEntityUsingSubFKColumnID
		{
			get
			{
				// The false flag marks this relation as not hidden, so it can be walked from both
				// ends.
				IEntityRelation resultRelation = new EntityRelation(RelationType.ManyToOne, "SubFKColumnID_To_Schema_WRColumnBase", false);
				// The PK field comes first and the FK field second: Schema_WRColumnBase.ID is
				// paired with View_SubView.SubFKColumnID.
				resultRelation.AddEntityFieldPair((EntityField2)Schema_WRColumnBaseFields.ID, (EntityField2)View_SubViewFields.SubFKColumnID);
				
				resultRelation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Schema_WRColumnBaseEntity", false);
				// The FK side asks for inheritance info with true, the PK side with false.
				resultRelation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", true);
				return resultRelation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between View_SubViewEntity and View_ViewEntity over the m:1 relation they have, using the relation between the fields:
		/// View_SubView.ParentViewID - View_View.ID
		/// </summary>
		public virtual IEntityRelation View_ViewEntityUsingParentViewID
		{
			get
			{
				// View_SubView points to View_View twice; this relation uses ParentViewID and is
				// named apart from the SubViewID one.
				IEntityRelation resultRelation = new EntityRelation(RelationType.ManyToOne, "ParentViewID_To_View_View", false);
				resultRelation.AddEntityFieldPair((EntityField2)View_ViewFields.ID, (EntityField2)View_SubViewFields.ParentViewID);
				
				resultRelation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
				resultRelation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", true);
				return resultRelation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between View_SubViewEntity and View_ViewEntity over the m:1 relation they have, using the relation between the fields:
		/// View_SubView.SubViewID - View_View.ID
		/// </summary>
		public virtual IEntityRelation View_ViewEntityUsingSubViewID
		{
			get
			{
				// This relation targets the same View_View.ID as ParentViewID but goes through
				// SubViewID, so joins using both need aliases.
				IEntityRelation resultRelation = new EntityRelation(RelationType.ManyToOne, "SubViewID_To_View_View", false);
				resultRelation.AddEntityFieldPair((EntityField2)View_ViewFields.ID, (EntityField2)View_SubViewFields.SubViewID);
				
				resultRelation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
				resultRelation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_SubViewEntity", true);
				return resultRelation;
			}
		}

		/// <summary>Returns all IEntityRelation objects, for relations of which the source is a sub-type of this entity</summary>
		public virtual List<IEntityRelation> GetAllRelations() {
			// The list holds three new relation objects built on each call, in the order column,
			// parent view, subview.
			List<IEntityRelation> relations = new List<IEntityRelation>();
			relations.Add(Schema_WRColumnBaseEntityUsingSubFKColumnID);
			relations.Add(View_ViewEntityUsingParentViewID);
			relations.Add(View_ViewEntityUsingSubViewID);
			return relations;
		}
		
		/// <summary>Returns the IEntityRelation for the sub type to super type relation for the targeted relation, that is relations.GetSuperTypeRelation&lt;relation&gt;.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>The IEntityRelation of the sub type to super type relation or null if subTypeEntityname isn't a subtype or mapped on the target relations.</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Always null, because View_SubView has no subtypes.
			return null;
		}
		
		/// <summary>Returns the IEntityRelation for the super type relation for this entity, that is relation.GetSuperTypeRelation where relation is for this type.</summary>
		/// <returns>The IEntityRelation for the super type relation for this entity, that is relation.GetSuperTypeRelation where relation is for this type, or null if this type isn't a sub type.</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Always null, because View_SubView is not a subtype.
			return null;
		}
	}
}
