namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	using System.Collections.Generic;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	
	/// <summary>Implements the relations factory for the entity: Profile_Profile. </summary>
	
	public class Profile_ProfileRelations
	{

		
		/// <summary>CTor</summary>
		public Profile_ProfileRelations()
		{
		}

		/// <summary>Gets all relations of the Profile_ProfileEntity as a list of IEntityRelation objects.</summary>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// The list holds five relation objects, one per link, and each getter builds a new
			// object on every call, so callers never share state between relations.
			return new List<IEntityRelation>() { Profile_GroupByColumnSeqEntityUsingProfileID, Profile_HiddenColumnEntityUsingProfileID, Profile_OrderByColumnSeqEntityUsingProfileID, Profile_ReOrderColumnEntityUsingProfileID, View_ViewEntityUsingViewID };
		}
		
		/// <summary>Returns a new IEntityRelation object, between Profile_ProfileEntity and Profile_GroupByColumnSeqEntity over the 1:n relation they have, using the relation between the fields: Profile_Profile.ID - Profile_GroupByColumnSeq.ProfileID</summary>
		public virtual IEntityRelation Profile_GroupByColumnSeqEntityUsingProfileID
		{
			get
			{
				// The name given here is the alias the relation is known by in joins and prefetch
				// paths; the true flag marks the profile as the primary-key side.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Profile_GroupByColumnSeq_CollectionVia_ProfileID", true);
				// Each group-by sequence row points back to its profile through ProfileID, so one
				// profile can own any number of these rows, including none.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Profile_ProfileFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Profile_GroupByColumnSeqFields.ProfileID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_GroupByColumnSeqEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Profile_ProfileEntity and Profile_HiddenColumnEntity over the 1:n relation they have, using the relation between the fields: Profile_Profile.ID - Profile_HiddenColumn.ProfileID</summary>
		public virtual IEntityRelation Profile_HiddenColumnEntityUsingProfileID
		{
			get
			{
				// This follows the same 1:n pattern as the group-by relation, with a hidden-column
				// row for each column the profile hides.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Profile_HiddenColumn_CollectionVia_ProfileID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Profile_ProfileFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Profile_HiddenColumnFields.ProfileID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_HiddenColumnEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Profile_ProfileEntity and Profile_OrderByColumnSeqEntity over the 1:n relation they have, using the relation between the fields: Profile_Profile.ID - Profile_OrderByColumnSeq.ProfileID</summary>
		public virtual IEntityRelation Profile_OrderByColumnSeqEntityUsingProfileID
		{
			get
			{
				// This is the 1:n link to the sort-order rows; only the relation name and the
				// target fields differ from the relations above.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Profile_OrderByColumnSeq_CollectionVia_ProfileID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Profile_ProfileFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Profile_OrderByColumnSeqFields.ProfileID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_OrderByColumnSeqEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Profile_ProfileEntity and Profile_ReOrderColumnEntity over the 1:n relation they have, using the relation between the fields: Profile_Profile.ID - Profile_ReOrderColumn.ProfileID</summary>
		public virtual IEntityRelation Profile_ReOrderColumnEntityUsingProfileID
		{
			get
			{
				// This is the 1:n link to the column reordering rows, keyed on the same
				// Profile_Profile.ID.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "Profile_ReOrderColumn_CollectionVia_ProfileID", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.Profile_ProfileFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Profile_ReOrderColumnFields.ProfileID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ReOrderColumnEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between Profile_ProfileEntity and View_ViewEntity over the 1:1 relation they have, using the relation between the fields: Profile_Profile.ViewID - View_View.ID</summary>
		public virtual IEntityRelation View_ViewEntityUsingViewID
		{
			get
			{
				// Unlike the four 1:n relations, this one is 1:1 and the View_View side comes
				// first, so View_View.ID is the primary key and Profile_Profile.ViewID is the
				// foreign key.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToOne, "ViewID_To_View_View", false);
				// Field order is primary key then foreign key; swapping these two arguments would
				// reverse which table the join treats as the parent.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.View_ViewFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.Profile_ProfileFields.ViewID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("View_ViewEntity", false);
				// The profile entity sits on the foreign-key side here, so its inheritance info is
				// set as the FK side, the reverse of the four collection relations above.
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("Profile_ProfileEntity", true);
				return relation;
			}
		}
		
		/// <summary>Gets the relation between Profile_ProfileEntity and the given sub type. </summary>
		/// <returns>Null if the subTypeEntityName isn't a known sub type of Profile_ProfileEntity type, otherwise the relationobject for the relation between Profile_ProfileEntity and the sub type</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Profile_Profile has no sub types here, so every name, known or not, gives null.
			return null;
		}
		
		/// <summary>Gets the relation between Profile_ProfileEntity and its super type. </summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			// Profile_Profile has no super type, so null is always returned.
			return null;
		}
	}
}
