namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ACL3_AllowDeny. </summary>
	public class ACL3_AllowDenyRelations
	{
	
		/// <summary>CTor</summary>
		public ACL3_AllowDenyRelations()
		{
		}

		/// <summary>Gets all relations of the ACL3_AllowDenyEntity as a list of IEntityRelation objects.</summary>
		/// <returns>A list of all relations this entity has, or an empty list in case this entity doesn't have any relations.</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// Both relations are m:1, so this entity is always the FK side; queries reach roles
			// and nodes from it, not the reverse.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>()
			{
				ACL_RoleEntityUsingRoleID, 
				ACL3_NodesEntityUsingNodeID
			};
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL3_AllowDenyEntity and ACL_RoleEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL3_AllowDeny.RoleID - ACL_Role.RoleId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_RoleEntityUsingRoleID
		{
			get
			{
				// False marks this entity as the FK side; the pair below therefore lists the
				// role's RoleId first, even though this entity's field is spelled RoleID.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "RoleID_To_ACL_Role", false);
				// The PK field comes first and the FK field second in every pair, regardless of
				// which entity owns the factory.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.ACL_RoleFields.RoleId, ALROREX.Infrastructure.DAL.HelperClasses.ACL3_AllowDenyFields.RoleID);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_AllowDenyEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL3_AllowDenyEntity and ACL3_NodesEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL3_AllowDeny.NodeID - ACL3_Nodes.ID
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL3_NodesEntityUsingNodeID
		{
			get
			{
				// The FK NodeID joins to the column named ID on the node entity, not to a column
				// called NodeID.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "NodeID_To_ACL3_Nodes", false);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.ACL3_NodesFields.ID, ALROREX.Infrastructure.DAL.HelperClasses.ACL3_AllowDenyFields.NodeID);
				// False for the PK-side node and true for this FK-side entity, as in the role
				// relation above.
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", false);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_AllowDenyEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns the relation to the given subtype; this entity has none.</summary>
		/// <returns>null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Null means this entity has no subtypes to join through.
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
