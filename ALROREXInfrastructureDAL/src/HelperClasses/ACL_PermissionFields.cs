using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL_PermissionEntity</summary>
	public class ACL_PermissionFields
	{
		/// <summary>Creates a new ACL_PermissionEntity.PermissionId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 PermissionId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_PermissionFieldIndex.PermissionId);}
		}
	}
}
