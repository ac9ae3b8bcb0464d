namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	using System.Collections.Generic;
	
	using ALROREX.Infrastructure.DAL;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>Implements the relations factory for the entity: ACL_Permission. </summary>
	public class ACL_PermissionRelations
	{
		/// <summary>CTor</summary>
		public ACL_PermissionRelations()
		{
		}

		/// <summary>Gets all relations of the ACL_PermissionEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			return new List<IEntityRelation>()
			{
				this.ACL_AllowDenyEntityUsingPermissionId
			};
		}

		/// <summary>Returns a new IEntityRelation object, between ACL_PermissionEntity and ACL_AllowDenyEntity over the 1:n relation they have, using the relation between the fields: ACL_Permission.PermissionId - ACL_AllowDeny.PermissionId</summary>
		public virtual IEntityRelation ACL_AllowDenyEntityUsingPermissionId
		{
			get
			{
				// This is the 1:n mirror of
				// ACL_AllowDenyRelations.ACL_PermissionEntityUsingPermissionId. Here the flag is
				// true and the relation is named after the collection property.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_AllowDeny_CollectionVia_PermissionId", true);
				// The field pair order is the same as on the m:1 side, PK first and then FK. Only
				// the relation type and the flags differ.
				toReturn.AddEntityFieldPair(ACL_PermissionFields.PermissionId, ACL_AllowDenyFields.PermissionId);
				// The permission is the PK side in this direction, so the true flag moves to the
				// PK side here. On the many-to-one side it was on the FK side.
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_PermissionEntity", true);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_AllowDenyEntity", false);
				return toReturn;
			}
		}
		

		/// <summary>Gets a sub type relation for this entity. Sub type relations occur when the entity isn't the topmost entity within an inheritance hierarchy. A subtype relation of entity X to type Y is a relation from X to itself where the inheritance info is from Y's perspective. This method doesn't apply to this entity. </summary>
		/// <returns>Null</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// The permission entity has no subtypes, so null is always returned.
			return null;
		}

		/// <summary>Gets a super type relation for this entity. Super type relations occur when the entity isn't the topmost entity within an inheritance hierarchy. A supertype relation of entity X is a relation from the first non-X entity to X. This method doesn't apply to this entity.</summary>
		/// <returns>Null</returns>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
			return null;
		}
		
	}
}
