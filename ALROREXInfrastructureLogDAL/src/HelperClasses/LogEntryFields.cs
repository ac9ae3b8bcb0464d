using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.LogDAL;
using ALROREX.Infrastructure.LogDAL.HelperClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.RelationClasses;


namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>Field Creation Class for entity LogEntryEntity</summary>
	public partial class LogEntryFields
	{
		/// <summary>Creates a new LogEntryEntity.ID field instance</summary>
		public static EntityField2 ID
		{
			// Every read creates a new field object, so aliasing or changing it is local to the
			// caller.
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.ID);}
		}

		/// <summary>Creates a new LogEntryEntity.LogCategoryID field instance</summary>
		public static EntityField2 LogCategoryID
		{
			// This is the foreign key field paired with LogCategoryFields.ID in
			// LogCategoryRelations.
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.LogCategoryID);}
		}

		/// <summary>Creates a new LogEntryEntity.Priority field instance</summary>
		public static EntityField2 Priority
		{
			// Each read returns a separate field instance built from the registered field info.
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.Priority);}
		}

		/// <summary>Creates a new LogEntryEntity.UserPriority field instance</summary>
		public static EntityField2 UserPriority
		{
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.UserPriority);}
		}

		/// <summary>Creates a new LogEntryEntity.Time field instance</summary>
		public static EntityField2 Time
		{
			// Each read returns a separate field instance built from the registered field info.
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.Time);}
		}

		/// <summary>Creates a new LogEntryEntity.Session field instance</summary>
		public static EntityField2 Session
		{
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.Session);}
		}

		/// <summary>Creates a new LogEntryEntity.ParentLogEntryID field instance</summary>
		public static EntityField2 ParentLogEntryID
		{
			// Each read returns a separate field instance built from the registered field info.
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.ParentLogEntryID);}
		}

		/// <summary>Creates a new LogEntryEntity.Title field instance</summary>
		public static EntityField2 Title
		{
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.Title);}
		}

		/// <summary>Creates a new LogEntryEntity.Details field instance</summary>
		public static EntityField2 Details
		{
			get { return (EntityField2)EntityFieldFactory.Create(LogEntryFieldIndex.Details);}
		}
	}
}
