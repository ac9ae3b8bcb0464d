using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: ACL3_Nodes. </summary>
	public class ACL3_NodesRelations
	{
		/// <summary>CTor</summary>
		public ACL3_NodesRelations()
		{
		}

		/// <summary>Gets all relations of the ACL3_NodesEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.ACL3_AllowDenyEntityUsingNodeID);
			toReturn.Add(this.ACL3_NodesEntityUsingRootID);
			toReturn.Add(this.ACL3_NodesEntityUsingParentID);
			toReturn.Add(this.ACL3_NodesEntityUsingIDRootID);
			toReturn.Add(this.ACL3_NodesEntityUsingIDParentID);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between ACL3_NodesEntity and ACL3_AllowDenyEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL3_Nodes.ID - ACL3_AllowDeny.NodeID</summary>
		public virtual IEntityRelation ACL3_AllowDenyEntityUsingNodeID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ACL3_AllowDeny_CollectionVia_NodeID", true);
				relation.AddEntityFieldPair(ACL3_NodesFields.ID, ACL3_AllowDenyFields.NodeID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_AllowDenyEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL3_NodesEntity and ACL3_NodesEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL3_Nodes.ID - ACL3_Nodes.RootID</summary>
		public virtual IEntityRelation ACL3_NodesEntityUsingRootID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ACL3_Nodes_CollectionVia_RootID", true);
				relation.AddEntityFieldPair(ACL3_NodesFields.ID, ACL3_NodesFields.RootID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL3_NodesEntity and ACL3_NodesEntity over the 1:n relation they have, using the relation between the fields:
		/// ACL3_Nodes.ID - ACL3_Nodes.ParentID</summary>
		public virtual IEntityRelation ACL3_NodesEntityUsingParentID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.OneToMany, "ACL3_Nodes_CollectionVia_ParentID", true);
				relation.AddEntityFieldPair(ACL3_NodesFields.ID, ACL3_NodesFields.ParentID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", true);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", false);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL3_NodesEntity and ACL3_NodesEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL3_Nodes.ID - ACL3_Nodes.RootID</summary>
		public virtual IEntityRelation ACL3_NodesEntityUsingIDRootID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "RootID_To_ACL3_Nodes", false);
				relation.AddEntityFieldPair(ACL3_NodesFields.ID, ACL3_NodesFields.RootID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between ACL3_NodesEntity and ACL3_NodesEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL3_Nodes.ID - ACL3_Nodes.ParentID</summary>
		public virtual IEntityRelation ACL3_NodesEntityUsingIDParentID
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "ParentID_To_ACL3_Nodes", false);
				relation.AddEntityFieldPair(ACL3_NodesFields.ID, ACL3_NodesFields.ParentID);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL3_NodesEntity", true);
				return relation;
			}
		}
	}
}
