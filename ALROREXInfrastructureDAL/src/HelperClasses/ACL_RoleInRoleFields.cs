using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL_RoleInRoleEntity</summary>
	public class ACL_RoleInRoleFields
	{
		/// <summary>Creates a new ACL_RoleInRoleEntity.RoleId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RoleId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_RoleInRoleFieldIndex.RoleId);}
		}

		/// <summary>Creates a new ACL_RoleInRoleEntity.ParentRoleId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ParentRoleId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_RoleInRoleFieldIndex.ParentRoleId);}
		}
	}
}
