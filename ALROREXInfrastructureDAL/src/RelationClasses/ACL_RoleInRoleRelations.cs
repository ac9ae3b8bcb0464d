using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the Relations factory for the entity: ACL_RoleInRole. </summary>
	public class ACL_RoleInRoleRelations
	{
		#region Class Constructor

		/// <summary>Initializes a new instance of the <see cref="ACL_RoleInRoleRelations"/> class.</summary>
		public ACL_RoleInRoleRelations()
		{
		}

		#endregion
        #region Class Property Declarations

		/// <summary>Returns all IEntityRelation objects the entity ACL_RoleInRole is involved with.</summary>
        public virtual List<IEntityRelation> GetAllRelations()
        {
		    // Both relations join on the same ACL_Role.RoleId but different foreign keys, so a
		    // role-in-role row reaches its role and its parent role by separate joins.
		    return new List<IEntityRelation>() { ACL_RoleEntityUsingParentRoleId, ACL_RoleEntityUsingRoleId };
        }
	    
		#endregion

		/// <summary>Returns a new IEntityRelation object, between ACL_RoleInRoleEntity and ACL_RoleEntity over the 1:1 relation that they have, using the relation between the fields:
		/// ACL_Role.RoleId - ACL_RoleInRole.ParentRoleId
		/// </summary>
		public virtual IEntityRelation ACL_RoleEntityUsingParentRoleId
		{
			get
			{
				// The name "ParentRoleId_To_ACL_Role" tells this relation apart from the RoleId
				// one; two relations between the same pair of entities must not share a name.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, "ParentRoleId_To_ACL_Role", false);
				// The PK side comes first: ACL_Role.RoleId is matched to
				// ACL_RoleInRole.ParentRoleId.
				relation.AddEntityFieldPair(ACL_RoleFields.RoleId, ACL_RoleInRoleFields.ParentRoleId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleInRoleEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL_RoleInRoleEntity and ACL_RoleEntity over the 1:1 relation that they have, using the relation between the fields:
		/// ACL_Role.RoleId - ACL_RoleInRole.RoleId
		/// </summary>
		public virtual IEntityRelation ACL_RoleEntityUsingRoleId
		{
			get
			{
				// Each call builds a fresh relation, so setting aliases on one result leaves other
				// callers unaffected.
				IEntityRelation relation = new EntityRelation(RelationType.OneToOne, "RoleId_To_ACL_Role", false);
				relation.AddEntityFieldPair(ACL_RoleFields.RoleId, ACL_RoleInRoleFields.RoleId);
				// The inheritance info is looked up for the PK side (ACL_RoleEntity) and the FK
				// side (ACL_RoleInRoleEntity) separately, with a different boolean flag for each
				// side.
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleInRoleEntity", true);
				return relation;
			}
		}

		/// <summary>stub, not used in this entity, only for TargetPerEntity entities.</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName) { return null; }
		/// <summary>stub, not used in this entity, only for TargetPerEntity entities.</summary>
		public virtual IEntityRelation GetSuperTypeRelation() { return null;}
	}
	
}
