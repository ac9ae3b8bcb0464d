using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity DACL_AllowDenyTableEntity</summary>
	public class DACL_AllowDenyTableFields
	{
		/// <summary>Creates a new DACL_AllowDenyTableEntity.RoleId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RoleId
		{
			// RoleId with TableId picks one role's rights on one table, the table-level
			// counterpart of DACL_AllowDenyFieldFields.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.RoleId);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.TableId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableId
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.TableId);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.CanRead field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanRead
		{
			// CanRead, CanCreate, CanUpdate and CanDelete are four separate columns, so each right
			// is queried on its own field.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.CanRead);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.CanCreate field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanCreate
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.CanCreate);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.CanUpdate field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanUpdate
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.CanUpdate);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.CanDelete field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CanDelete
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.CanDelete);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.DefaultField_CanSet field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DefaultField_CanSet
		{
			// The DefaultField_ flags sit on the table row and mirror CanGet, CanSet and CanSetNew
			// of DACL_AllowDenyFieldFields; their order here is CanSet, CanGet, CanSetNew, so
			// match them by name and not by position.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.DefaultField_CanSet);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.DefaultField_CanGet field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DefaultField_CanGet
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.DefaultField_CanGet);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.DefaultField_CanSetNew field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DefaultField_CanSetNew
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.DefaultField_CanSetNew);}
		}

		/// <summary>Creates a new DACL_AllowDenyTableEntity.TimeStamp field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TimeStamp
		{
			// Each read returns a new instance from the factory, so callers may change it freely.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_AllowDenyTableFieldIndex.TimeStamp);}
		}

	}
}
