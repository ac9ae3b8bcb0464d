using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL_DomainEntity</summary>
	public class ACL_DomainFields
	{
		/// <summary>Creates a new ACL_DomainEntity.DomainId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DomainId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_DomainFieldIndex.DomainId);}
		}

		/// <summary>Creates a new ACL_DomainEntity.DomainNodeId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DomainNodeId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_DomainFieldIndex.DomainNodeId);}
		}
	}
}
