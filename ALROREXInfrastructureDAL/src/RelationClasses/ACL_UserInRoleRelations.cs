namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ACL_UserInRole. </summary>
	public class ACL_UserInRoleRelations
	{ 
		/// <summary>CTor</summary>
		public ACL_UserInRoleRelations()
		{
		}

		/// <summary>Gets all relations of the ACL_UserInRoleEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations() 
		{
			// A new list is built on each call, so callers may add to or remove from it without
			// affecting later calls.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>()
			{
				ACL_RoleEntityUsingRoleId,
				ACL_UserEntityUsingUserId
			};
		}
		
		#region Class Property Declarations
		/// <summary>Returns a new IEntityRelation object, between ACL_UserInRoleEntity and ACL_RoleEntity over the m:1 relation they have, using the relation between the fields: ACL_UserInRole.RoleId - ACL_Role.RoleId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_RoleEntityUsingRoleId
		{
			get
			{
                // The link table row holds the foreign key, so the relation is many-to-one from it
                // to the role. The final false reflects that the start entity is not the PK side.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "RoleId_To_ACL_Role", false);
				// The pair is ordered PK field first, then FK field, matching the other relations
				// regardless of navigation direction.
				toReturn.AddEntityFieldPair(HelperClasses.ACL_RoleFields.RoleId, HelperClasses.ACL_UserInRoleFields.RoleId);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				// Each side passes its own hierarchy flag. This entity gets true and the role gets
				// false, so both sides are not in the same position.
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_UserInRoleEntity", true);
				return toReturn;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL_UserInRoleEntity and ACL_UserEntity over the m:1 relation they have, using the relation between the fields: ACL_UserInRole.UserId - ACL_User.UserId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_UserEntityUsingUserId
		{
			get
			{
                // Same pattern as the role relation. Together the two make this entity a join
                // table between users and roles.
                SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation toReturn = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "UserId_To_ACL_User", false);
				toReturn.AddEntityFieldPair(HelperClasses.ACL_UserFields.UserId, HelperClasses.ACL_UserInRoleFields.UserId);
				toReturn.InheritanceInfoPkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_UserEntity", false);
				toReturn.InheritanceInfoFkSideEntity = HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_UserInRoleEntity", true);
				return toReturn;
			}
		}
		#endregion

		#region Custom Relation member

		/// <summary>Gets the sub-type relation for the entity with the name specified.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity.</param>
		/// <returns>Relation object</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// The entity has no subtypes, so null is returned for every name, including null or
			// empty.
			return null;
		}

		/// <summary>Gets the super-type relation for this entity.</summary>
		/// <returns>Relation object</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// The entity is not part of a hierarchy, so there is no supertype relation to join.
			return null;
		}
		#endregion
}
}
