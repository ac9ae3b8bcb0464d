namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ACL_User. </summary>
	public class ACL_UserRelations
	{
	
		/// <summary>CTor</summary>
		public ACL_UserRelations()
		{
		}

		/// <summary>Gets all relations of the ACL_UserEntity as a list of IEntityRelation objects.</summary>
		/// <returns>A list of all relations this entity has, or an empty list in case this entity doesn't have any relations.</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The list holds just one relation, so a query can only reach role memberships from a
			// user through this factory.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>()
			{
				ACL_UserInRoleEntityUsingUserId
			};
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL_UserEntity and ACL_UserInRoleEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL_User.UserId - ACL_UserInRole.UserId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_UserInRoleEntityUsingUserId
		{
			get
			{
				// True marks the user as the primary-key side; the name is the key used to look up
				// the related membership collection.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_UserInRole_CollectionVia_UserId", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.ACL_UserFields.UserId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_UserInRoleFields.UserId);
				// True for the PK-side user and false for the FK-side membership, matching the
				// relation's PK-side flag.
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_UserEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_UserInRoleEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns the relation to the given subtype; this entity has none.</summary>
		/// <returns>null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Null means the user has no subtypes to join through.
			return null;
		}
		
		/// <summary>Returns the relation to the supertype; this entity has none.</summary>
		/// <returns>null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
	}
}
