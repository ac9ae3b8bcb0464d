namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ACL_Role. </summary>
	public class ACL_RoleRelations
	{
		/// <summary>CTor</summary>
		public ACL_RoleRelations()
		{
		}

		/// <summary>Gets all relations of the ACL_RoleEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations() 
		{
			// GetAllRelations must list every relation property exactly once. A property left out
			// of this list is not returned here, and an added duplicate is returned twice. The
			// order follows the declarations below, with the m:1 domain relation last. ACL_Role
			// has no supertype, so nothing is merged from a base list.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>() { ACL_AllowDenyEntityUsingRoleId, ACL_RoleInRoleEntityUsingParentRoleId, ACL_RoleInRoleEntityUsingRoleId, ACL_UserInRoleEntityUsingRoleId, ACL3_AllowDenyEntityUsingRoleID, DACL_AllowDenyFieldEntityUsingRoleId, DACL_AllowDenyTableEntityUsingRoleId, ACL_DomainEntityUsingDomainId	};
		}

		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the ACL_AllowDenyEntity over the 1:n relation they have, using the relation between the fields: RoleId - RoleId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_AllowDenyEntityUsingRoleId
		{
			get
			{
				// The true flag marks ACL_Role as the PK side of this 1:n relation, with RoleId on
				// ACL_AllowDeny as the FK. Each getter builds a fresh instance, so callers may
				// alias or change it without sharing state.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_AllowDeny_CollectionVia_RoleId", true);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_AllowDenyFields.RoleId);
				// ACL_Role is fetched with true and its FK partners with false, matching the
				// PK-side flag. Swapping these would attach the hierarchy info of the wrong side.
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_AllowDenyEntity", false);
				return rel;
			}
		}
		
		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the ACL_RoleInRoleEntity over the 1:n relation they have, using the relation between the fields: RoleId - ParentRoleId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_RoleInRoleEntityUsingParentRoleId
		{
			get
			{
				// ACL_RoleInRole points at ACL_Role twice, through ParentRoleId here and through
				// RoleId in the next relation. The distinct names keep the two relations apart, so
				// a query that needs both must alias one of them.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_RoleInRole_CollectionVia_ParentRoleId", true);
				// The ParentRoleId pairing reaches the role-in-role rows where this role is the
				// parent.
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleInRoleFields.ParentRoleId);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleInRoleEntity", false);
				return rel;
			}
		}
		
		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the ACL_RoleInRoleEntity over the 1:n relation they have, using the relation between the fields: RoleId - RoleId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_RoleInRoleEntityUsingRoleId
		{
			get
			{
				// The RoleId pairing reaches the role-in-role rows where this role is the child.
				// It mirrors the ParentRoleId relation above.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_RoleInRole_CollectionVia_RoleId", true);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleInRoleFields.RoleId);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleInRoleEntity", false);
				return rel;
			}
		}
		
		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the ACL_UserInRoleEntity over the 1:n relation they have, using the relation between the fields: RoleId - RoleId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_UserInRoleEntityUsingRoleId
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_UserInRole_CollectionVia_RoleId", true);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_UserInRoleFields.RoleId);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_UserInRoleEntity", false);
				return rel;
			}
		}
		
		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the ACL3_AllowDenyEntity over the 1:n relation they have, using the relation between the fields: RoleId - RoleID</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL3_AllowDenyEntityUsingRoleID
		{
			get
			{
				// On ACL3_AllowDeny the FK field is spelled RoleID, unlike RoleId on the other
				// tables. The field pair must use that exact member.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL3_AllowDeny_CollectionVia_RoleID", true);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.ACL3_AllowDenyFields.RoleID);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_AllowDenyEntity", false);
				return rel;
			}
		}
		
		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the DACL_AllowDenyFieldEntity over the 1:n relation they have, using the relation between the fields: RoleId - RoleId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DACL_AllowDenyFieldEntityUsingRoleId
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DACL_AllowDenyField_CollectionVia_RoleId", true);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.DACL_AllowDenyFieldFields.RoleId);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyFieldEntity", false);
				return rel;
			}
		}
		
		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the DACL_AllowDenyTableEntity over the 1:n relation they have, using the relation between the fields: RoleId - RoleId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation DACL_AllowDenyTableEntityUsingRoleId
		{
			get
			{
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "DACL_AllowDenyTable_CollectionVia_RoleId", true);
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.DACL_AllowDenyTableFields.RoleId);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyTableEntity", false);
				return rel;
			}
		}
		
		/// <summary>Returns the IEntityRelation object which relates the ACL_RoleEntity to the ACL_DomainEntity over the m:1 relation they have, using the relation between the fields: DomainId - DomainId</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_DomainEntityUsingDomainId
		{
			get
			{
				// This is the only m:1 relation here, so the false flag puts ACL_Role on the FK
				// side. ACL_Role.DomainId must match ACL_Domain.DomainId for a join row to appear.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation rel = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "DomainId_To_ACL_Domain", false);
				// The PK field of ACL_Domain comes first, as the PK-side field always does.
				rel.AddEntityFieldPair<SD.LLBLGen.Pro.ORMSupportClasses.EntityField2>(ALROREX.Infrastructure.DAL.HelperClasses.ACL_DomainFields.DomainId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.DomainId);
				rel.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_DomainEntity", false);
				// ACL_Role is now the FK side, so here it is fetched with true in the FK slot.
				rel.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", true);
				return rel;
			}
		}

		/// <summary>Will return GetSubTypeRelation when isSubTypeOf(string, string) returns true, the relation object otherwise.</summary>
		/// <param name="subTypeEntityName">Name of the sub type entity name.</param>
		/// <returns>relation object is subTypeOf returns true, null otherwise</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// There are no subtype cases, so any name, including null, returns null.
			switch(subTypeEntityName)
			{
				default:
					return null;
			}
		}

		/// <summary>Gets the supertype relation for this entity.</summary>
		/// <returns>IEntityRelation if this entity is a subtype, null otherwise</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{		
			// ACL_Role derives from no entity, so there is no hierarchy relation to return.
			return null;		
		}
	}
}
