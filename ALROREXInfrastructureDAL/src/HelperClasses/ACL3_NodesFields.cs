using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity ACL3_NodesEntity</summary>
	public class ACL3_NodesFields
	{
		/// <summary>Creates a new ACL3_NodesEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// Each read calls the factory again, so every access returns a new field object;
			// changing its alias or expression never affects later reads.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_NodesFieldIndex.ID);}
		}

		/// <summary>Creates a new ACL3_NodesEntity.Name field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_NodesFieldIndex.Name);}
		}

		/// <summary>Creates a new ACL3_NodesEntity.Description field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_NodesFieldIndex.Description);}
		}

		/// <summary>Creates a new ACL3_NodesEntity.ParentID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ParentID
		{
			// ParentID and RootID are separate fields, so a query can filter a whole tree by its
			// root without walking the parent chain.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_NodesFieldIndex.ParentID);}
		}

		/// <summary>Creates a new ACL3_NodesEntity.RootID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RootID
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_NodesFieldIndex.RootID);}
		}

		/// <summary>Creates a new ACL3_NodesEntity.TimeStamp field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TimeStamp
		{
			// TimeStamp is exposed like any other field, so it can be used in filters and sorts.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(ACL3_NodesFieldIndex.TimeStamp);}
		}

	}
}
