using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity DACL_TableEntity</summary>
	public class DACL_TableFields
	{
		/// <summary>Creates a new DACL_TableEntity.TableId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableId
		{
			// TableId is the key that DACL_FieldFields, DACL_AllowDenyTableFields and
			// DACL_TableInQuickSetFields refer to.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_TableFieldIndex.TableId);}
		}

		/// <summary>Creates a new DACL_TableEntity.TableName field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableName
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_TableFieldIndex.TableName);}
		}

		/// <summary>Creates a new DACL_TableEntity.DomainId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DomainId
		{
			// DomainId is exposed for filtering tables by domain.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_TableFieldIndex.DomainId);}
		}

		/// <summary>Creates a new DACL_TableEntity.TimeStamp field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TimeStamp
		{
			// Each read returns a new instance, so aliasing one use has no effect on another.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_TableFieldIndex.TimeStamp);}
		}

	}
}
