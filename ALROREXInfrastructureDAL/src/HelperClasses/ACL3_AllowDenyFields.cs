using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL3_AllowDenyEntity</summary>
	public class ACL3_AllowDenyFields
	{
		/// <summary>Creates a new ACL3_AllowDenyEntity.NodeID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NodeID
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_AllowDenyFieldIndex.NodeID);}
		}

		/// <summary>Creates a new ACL3_AllowDenyEntity.RoleID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RoleID
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_AllowDenyFieldIndex.RoleID);}
		}
	}
}
