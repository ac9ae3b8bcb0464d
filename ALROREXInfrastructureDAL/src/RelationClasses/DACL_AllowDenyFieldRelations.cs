using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL;


namespace ALROREX.Infrastructure.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: DACL_AllowDenyField. </summary>
	public class DACL_AllowDenyFieldRelations
	{
		/// <summary>Creates a new DACL_AllowDenyFieldRelations object.</summary>
		public DACL_AllowDenyFieldRelations()
		{
		}

		#region Class Property Declarations

		/// <summary>Gets all relations of the DACL_AllowDenyFieldEntity as a list of IEntityRelation objects.</summary>
		public virtual List<IEntityRelation> GetAllRelations()
		{
			// Each access rule row refers to one role and one field, so both relations are m:1.
			return new List<IEntityRelation>()
			{ ACL_RoleEntityUsingRoleId, DACL_FieldEntityUsingFieldId };
		}
		
		/// <summary>Returns a new IEntityRelation object, between DACL_AllowDenyFieldEntity and ACL_RoleEntity over the m:1 relation they have, using the relation between the fields:
		/// ACL_Role.RoleId - DACL_AllowDenyField.RoleId
		/// </summary>
		public virtual IEntityRelation ACL_RoleEntityUsingRoleId
		{
			get
			{
				// False marks this entity as the FK side; the name is the navigator that leads to
				// the role.
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "RoleId_To_ACL_Role", false);
				// The role's RoleId comes first as the PK field, followed by the matching RoleId
				// on the rule.
				relation.AddEntityFieldPair(ACL_RoleFields.RoleId, DACL_AllowDenyFieldFields.RoleId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("ACL_RoleEntity", false);
				// True on the FK side and false on the PK side apply inheritance info only to
				// DACL_AllowDenyField.
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyFieldEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, between DACL_AllowDenyFieldEntity and DACL_FieldEntity over the m:1 relation they have, using the relation between the fields:
		/// DACL_Field.FieldId - DACL_AllowDenyField.FieldId
		/// </summary>
		public virtual IEntityRelation DACL_FieldEntityUsingFieldId
		{
			get
			{
				IEntityRelation relation = new EntityRelation(SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne, "FieldId_To_DACL_Field", false);
				// FieldId joins the rule to its field on the field table's key.
				relation.AddEntityFieldPair(DACL_FieldFields.FieldId, DACL_AllowDenyFieldFields.FieldId);
				relation.InheritanceInfoPkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_FieldEntity", false);
				relation.InheritanceInfoFkSideEntity = InheritanceInfoProviderSingleton.GetInstance().GetInheritanceInfo("DACL_AllowDenyFieldEntity", true);
				return relation;
			}
		}
		
		/// <summary>Returns a new IEntityRelation object, which represents the relation to the entity of type 'subTypeEntityName'</summary>
		public virtual IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
				// This entity has no subtypes, so every name returns null.
				switch(subTypeEntityName)
				{
						default:
			return null;
		}
		}

		/// <summary>Returns a new IEntityRelation object, which represents the relation to the supertype.</summary>
		public virtual IEntityRelation GetSuperTypeRelation()
		{
					// No supertype exists, so null is returned.
					return null;
		}
		#endregion
	}
}
