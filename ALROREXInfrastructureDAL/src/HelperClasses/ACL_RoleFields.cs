using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL_RoleEntity</summary>
	public class ACL_RoleFields
	{
		/// <summary>Creates a new ACL_RoleEntity.RoleId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RoleId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_RoleFieldIndex.RoleId);}
		}

		/// <summary>Creates a new ACL_RoleEntity.DomainId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DomainId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_RoleFieldIndex.DomainId);}
		}
	}
}
