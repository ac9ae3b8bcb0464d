using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL_NodeEntity</summary>
	public class ACL_NodeFields
	{
		/// <summary>Creates a new ACL_NodeEntity.NodeId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NodeId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_NodeFieldIndex.NodeId);}
		}

		/// <summary>Creates a new ACL_NodeEntity.ParentNodeId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ParentNodeId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL_NodeFieldIndex.ParentNodeId);}
		}
	}
}
