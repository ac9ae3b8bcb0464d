namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ACL_Node. </summary>
	public class ACL_NodeRelations
	{
	
		/// <summary>CTor</summary>
		public ACL_NodeRelations()
		{
		}

		/// <summary>Gets all relations of the ACL_NodeEntity as a list of IEntityRelation objects.</summary>
		/// <returns>A list of all relations this entity has, or an empty list in case this entity doesn't have any relations.</returns>
		public virtual System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation> GetAllRelations()
		{
			// The two self-relations differ only in direction: one goes from a node to its
			// children and the other from a node to its parent.
			return new System.Collections.Generic.List<SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation>()
			{
				ACL_AllowDenyEntityUsingNodeId, 
				ACL_DomainEntityUsingDomainNodeId, 
				ACL_NodeEntityUsingParentNodeId, 
				ACL_NodeEntityUsingNodeIdParentNodeId
			};
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL_NodeEntity and ACL_AllowDenyEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL_Node.NodeId - ACL_AllowDeny.NodeId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_AllowDenyEntityUsingNodeId
		{
			get
			{
				// True marks the node as the PK side; its NodeId is matched by the rule's NodeId.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_AllowDeny_CollectionVia_NodeId", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.ACL_NodeFields.NodeId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_AllowDenyFields.NodeId);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_AllowDenyEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL_NodeEntity and ACL_DomainEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL_Node.NodeId - ACL_Domain.DomainNodeId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_DomainEntityUsingDomainNodeId
		{
			get
			{
				// A domain points at a node through DomainNodeId, so one node can own many
				// domains.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_Domain_CollectionVia_DomainNodeId", true);
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.ACL_NodeFields.NodeId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_DomainFields.DomainNodeId);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_DomainEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL_NodeEntity and ACL_NodeEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL_Node.NodeId - ACL_Node.ParentNodeId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_NodeEntityUsingParentNodeId
		{
			get
			{
				// Self-relation from parent to children: NodeId on the parent row matches
				// ParentNodeId on each child row, so one node has many children.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.OneToMany, "ACL_Node_CollectionVia_ParentNodeId", true);
				// Both fields come from the same entity, so a query using this join must alias the
				// two sides to tell parent from child.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.ACL_NodeFields.NodeId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_NodeFields.ParentNodeId);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", true);
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", false);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between ACL_NodeEntity and ACL_NodeEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL_Node.ParentNodeId - ACL_Node.NodeId
		/// </summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation ACL_NodeEntityUsingNodeIdParentNodeId
		{
			get
			{
				// Self-relation from child to parent: the pair is the same as the 1:n one above,
				// and only the relation type and PK-side flag change the direction.
				SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation relation = new SD.LLBLGen.Pro.ORMSupportClasses.EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "ParentNodeId_To_ACL_Node", false);
				// The PK field NodeId still comes first, even though this entity is the FK side
				// through ParentNodeId.
				relation.AddEntityFieldPair(ALROREX.Infrastructure.DAL.HelperClasses.ACL_NodeFields.NodeId, ALROREX.Infrastructure.DAL.HelperClasses.ACL_NodeFields.ParentNodeId);
				relation.InheritanceInfoPkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", false);
				// True here and false on the PK side, the reverse of the child relation, so the
				// same entity gets opposite inheritance flags per direction.
				relation.InheritanceInfoFkSideEntity = ALROREX.Infrastructure.DAL.HelperClasses.InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_NodeEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns the relation to the given subtype; this entity has none.</summary>
		/// <returns>null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Null means nodes have no subtypes to join through.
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
