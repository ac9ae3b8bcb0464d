using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DACL_AllowDenyTable. </summary>
	public class DACL_AllowDenyTableRelations
	{
		/// <summary>CTor</summary>
		public DACL_AllowDenyTableRelations()
		{
		}

		/// <summary>Gets all relations of the DACL_AllowDenyTableEntity as a list of IEntityRelation objects.</summary>
		/// <returns>a list of IEntityRelation objects</returns>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			List<IEntityRelation> toReturn = new List<IEntityRelation>();
			toReturn.Add(this.ACL_RoleEntityUsingRoleId);
			toReturn.Add(this.DACL_TableEntityUsingTableId);
			return toReturn;
		}

		/// <summary>Returns a new IEntityRelation object, between DACL_AllowDenyTableEntity and ACL_RoleEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL_Role.RoleId - DACL_AllowDenyTable.RoleId</summary>
		public virtual IEntityRelation ACL_RoleEntityUsingRoleId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "RoleId_To_ACL_Role", false);
				relation.AddEntityFieldPair(ACL_RoleFields.RoleId, DACL_AllowDenyTableFields.RoleId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyTableEntity", true);
				return relation;
			}
		}

		/// <summary>Returns a new IEntityRelation object, between DACL_AllowDenyTableEntity and DACL_TableEntity over the m:1 relation they have, using the relation between the fields:
		/// DACL_Table.TableId - DACL_AllowDenyTable.TableId</summary>
		public virtual IEntityRelation DACL_TableEntityUsingTableId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(RelationType.ManyToOne, "TableId_To_DACL_Table", false);
				relation.AddEntityFieldPair(DACL_TableFields.TableId, DACL_AllowDenyTableFields.TableId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_TableEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyTableEntity", true);
				return relation;
			}
		}
	}
}
