using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity DACL_FieldEntity</summary>
	public class DACL_FieldFields
	{
		/// <summary>Creates a new DACL_FieldEntity.FieldId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FieldId
		{
			// FieldId is the value referenced by DACL_AllowDenyFieldFields.FieldId.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_FieldFieldIndex.FieldId);}
		}

		/// <summary>Creates a new DACL_FieldEntity.FieldName field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FieldName
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_FieldFieldIndex.FieldName);}
		}

		/// <summary>Creates a new DACL_FieldEntity.TableId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableId
		{
			// TableId links a field to its owning table, so rights on fields can be grouped by
			// table in a join.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_FieldFieldIndex.TableId);}
		}

		/// <summary>Creates a new DACL_FieldEntity.TimeStamp field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TimeStamp
		{
			// Every property builds a new field through EntityFieldFactory, indexed by
			// DACL_FieldFieldIndex.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_FieldFieldIndex.TimeStamp);}
		}

	}
}
