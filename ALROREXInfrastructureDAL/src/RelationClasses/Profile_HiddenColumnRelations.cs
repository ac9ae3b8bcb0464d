using System.Collections.Generic;

using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses {
	/// <summary>Implements the relations factory for the entity: Profile_HiddenColumn. </summary>
	public class Profile_HiddenColumnRelations {
		/// <summary>CTor</summary>
		public Profile_HiddenColumnRelations()
		{
		}

		/// <summary>Gets all relations of the Profile_HiddenColumnEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// Both m:1 relations are returned, so a hidden column can be joined to its profile and
			// to its view column definition in one query.
			return new List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>{ Profile_ProfileEntityUsingProfileID, View_WR_ColumnEntityUsingViewColumnID };
		}
		
		/// <summary>Gets the relation object for the relation 'Profile_Profile.ID - Profile_HiddenColumn.ProfileID (m:1)'.
		/// Used in Profile_HiddenColumnEntity</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation Profile_ProfileEntityUsingProfileID
		{
			get
			{
				// Each get builds a new relation object, so callers may alter or alias the result
				// without affecting later calls.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ProfileID_To_Profile_Profile", false);
				// The primary key side comes first: Profile_Profile.ID is the PK, and the hidden
				// column's ProfileID is the FK pointing to it.
				relation.AddEntityFieldPair(Profile_ProfileFields.ID, Profile_HiddenColumnFields.ProfileID);
				// The false flag leaves the PK side entity's inheritance info optional, while the
				// true flag on the FK side requests it for the hidden column entity.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_HiddenColumnEntity", true);
				return relation;
			}
		}
		
		/// <summary>Gets the relation object for the relation 'View_WR_Column.ID - Profile_HiddenColumn.ViewColumnID (m:1)'.
		/// Used in Profile_HiddenColumnEntity</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation View_WR_ColumnEntityUsingViewColumnID
		{
			get
			{
				// The name passed here is the one this relation is identified by; the false flag
				// matches the profile relation above.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ViewColumnID_To_View_WR_Column", false);
				// View_WR_Column.ID is the PK side; Profile_HiddenColumn.ViewColumnID is the FK,
				// so many hidden columns can refer to one view column.
				relation.AddEntityFieldPair(View_WR_ColumnFields.ID, Profile_HiddenColumnFields.ViewColumnID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_WR_ColumnEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_HiddenColumnEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between Profile_HiddenColumnEntity and the related entity 
		/// name passed in as the subTypeEntityName</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>Requested relation object</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			return null;
		}
		
		/// <summary>Returns the IEntityRelation object which resolves in the super type of Profile_HiddenColumnEntity.</summary>
		/// <returns>IEntityRelation instance or null if the entity doesn't have a super type</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
}
