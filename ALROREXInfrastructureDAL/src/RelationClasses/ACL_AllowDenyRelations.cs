namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	using System.Collections.Generic;
	
	using ALROREX.Infrastructure.DAL;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.HelperClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>Implements the relations factory for the entity: ACL_AllowDeny. </summary>
	public class ACL_AllowDenyRelations
	{
		/// <summary>CTor</summary>
		public ACL_AllowDenyRelations()
		{
		}

		/// <summary>Gets all relations of the ACL_AllowDenyEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Each property builds a new EntityRelation per call, so the list holds independent
			// instances on every call.
			return new List<IEntityRelation>()
			{
				this.ACL_NodeEntityUsingNodeId,
				this.ACL_PermissionEntityUsingPermissionId,
				this.ACL_RoleEntityUsingRoleId
			};
		}

		/// <summary>Returns a new IEntityRelation object, between ACL_AllowDenyEntity and ACL_NodeEntity over the m:1 relation they have, using the relation between the fields: ACL_AllowDeny.NodeId - ACL_Node.NodeId</summary>
		public virtual IEntityRelation ACL_NodeEntityUsingNodeId
		{
			get
			{
				// The last argument, false, goes with the m:1 direction. The mirror relation on
				// the permission side passes true, and the two pairings must stay consistent.
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "NodeId_To_ACL_Node", false);
				// The PK-side field comes first and the FK field second. Swapping them would
				// invert the join.
				toReturn.AddEntityFieldPair(ACL_NodeFields.NodeId, ACL_AllowDenyFields.NodeId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", false);
				// The FK side is this entity, so it gets true. The PK side gets false, which is
				// the reverse of the 1:n mirror.
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_AllowDenyEntity", true);
				return toReturn;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL_AllowDenyEntity and ACL_PermissionEntity over the m:1 relation they have, using the relation between the fields: ACL_AllowDeny.PermissionId - ACL_Permission.PermissionId</summary>
		public virtual IEntityRelation ACL_PermissionEntityUsingPermissionId
		{
			get
			{
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "PermissionId_To_ACL_Permission", false);
				// Joins AllowDeny.PermissionId to Permission.PermissionId. The name string must
				// stay the same as the one the permission entity uses for this link.
				toReturn.AddEntityFieldPair(ACL_PermissionFields.PermissionId, ACL_AllowDenyFields.PermissionId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_PermissionEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_AllowDenyEntity", true);
				return toReturn;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL_AllowDenyEntity and ACL_RoleEntity over the m:1 relation they have, using the relation between the fields: ACL_AllowDeny.RoleId - ACL_Role.RoleId</summary>
		public virtual IEntityRelation ACL_RoleEntityUsingRoleId
		{
			get
			{
				IEntityRelation toReturn = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "RoleId_To_ACL_Role", false);
				// This role link follows the same pattern: the PK field of ACL_Role first, then
				// the FK field of AllowDeny.
				toReturn.AddEntityFieldPair(ACL_RoleFields.RoleId, ACL_AllowDenyFields.RoleId);
				toReturn.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				toReturn.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_AllowDenyEntity", true);
				return toReturn;
			}
		}
		

		/// <summary>Gets a sub type relation for this entity. Sub type relations occur when the entity isn't the topmost entity within an inheritance hierarchy. A subtype relation of entity X to type Y is a relation from X to itself where the inheritance info is from Y's perspective. This method doesn't apply to this entity. </summary>
		/// <returns>Null</returns>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// This entity is in no inheritance hierarchy, so there is never a subtype relation to
			// return.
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
