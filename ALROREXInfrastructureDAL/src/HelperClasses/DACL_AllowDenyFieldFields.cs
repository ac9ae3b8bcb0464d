using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity DACL_AllowDenyFieldEntity</summary>
	public class DACL_AllowDenyFieldFields
	{
		/// <summary>Creates a new DACL_AllowDenyFieldEntity.RoleId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RoleId
		{
			// A row is looked up by RoleId together with FieldId; filter on both to reach one
			// role's rights on one field.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyFieldFieldIndex.RoleId);}
		}

		/// <summary>Creates a new DACL_AllowDenyFieldEntity.FieldId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FieldId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyFieldFieldIndex.FieldId);}
		}

		/// <summary>Creates a new DACL_AllowDenyFieldEntity.CanGet field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanGet
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyFieldFieldIndex.CanGet);}
		}

		/// <summary>Creates a new DACL_AllowDenyFieldEntity.CanSet field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanSet
		{
			// CanSet and CanSetNew are separate flags, so write rights for existing rows and for
			// new rows are set apart.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyFieldFieldIndex.CanSet);}
		}

		/// <summary>Creates a new DACL_AllowDenyFieldEntity.CanSetNew field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanSetNew
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyFieldFieldIndex.CanSetNew);}
		}

		/// <summary>Creates a new DACL_AllowDenyFieldEntity.TimeStamp field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TimeStamp
		{
			// Each read builds a new field instance, so reusing one in several predicates needs no
			// cloning.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyFieldFieldIndex.TimeStamp);}
		}

	}
}
