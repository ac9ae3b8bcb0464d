///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 5.5
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Profile_ReOrderColumn. </summary>
	public class Profile_ReOrderColumnRelations
	{
		/// <summary>CTor</summary>
		public Profile_ReOrderColumnRelations()
		{
		}

		/// <summary>Gets all relations of the Profile_ReOrderColumnEntity as a list of IEntityRelation objects.</summary>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Builds both relations on each call, because every property getter creates a new
			// EntityRelation.
			return new List<IEntityRelation>{ Profile_ProfileEntityUsingProfileID, View_WR_ColumnEntityUsingViewColumnID};
		}

		/// <summary>Returns an IEntityRelation object, pointing to the relation Profile_ReOrderColumn.ProfileID - Profile_Profile.ID</summary>
		public virtual IEntityRelation Profile_ProfileEntityUsingProfileID
		{
			get
			{
				// The many-to-one name must equal the entity's related-property name. The entity's
				// relation lookups and prefetch paths match on that string.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ProfileID_To_Profile_Profile", false);
				// The PK side is listed first: Profile_Profile.ID, then the FK
				// Profile_ReOrderColumn.ProfileID.
				relation.AddEntityFieldPair(Profile_ProfileFields.ID, Profile_ReOrderColumnFields.ProfileID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", false);
				// The FK-side inheritance lookup passes true and the PK side passes false. That
				// order follows the pair added above.
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ReOrderColumnEntity", true);
				return relation;
			}
		}

		/// <summary>Returns an IEntityRelation object, pointing to the relation Profile_ReOrderColumn.ViewColumnID - View_WR_Column.ID</summary>
		public virtual IEntityRelation View_WR_ColumnEntityUsingViewColumnID
		{
			get
			{
				// Same naming rule for the column link. The name has to match the entity property
				// "ViewColumnID_To_View_WR_Column".
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ViewColumnID_To_View_WR_Column", false);
				// The pair maps PK View_WR_Column.ID to FK Profile_ReOrderColumn.ViewColumnID, in
				// that order.
				relation.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_ReOrderColumnFields.ViewColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ReOrderColumnEntity", true);
				return relation;
			}
		}

		/// <summary>Returns null, as this relation is not part of of an inheritance hierarchy.</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Null for every name, because this entity has no subtypes.
			return null;
		}

		/// <summary>Returns null, as this relation is not part of an inheritance hierarchy.</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}

		#region Included Code

		#endregion
	}
}
