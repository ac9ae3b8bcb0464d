using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL_AllowDenyEntity</summary>
	public class ACL_AllowDenyFields
	{
		/// <summary>Creates a new ACL_AllowDenyEntity.NodeId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NodeId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_AllowDenyFieldIndex.NodeId);}
		}

		/// <summary>Creates a new ACL_AllowDenyEntity.PermissionId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 PermissionId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_AllowDenyFieldIndex.PermissionId);}
		}

		/// <summary>Creates a new ACL_AllowDenyEntity.RoleId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RoleId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_AllowDenyFieldIndex.RoleId);}
		}
	}
}
