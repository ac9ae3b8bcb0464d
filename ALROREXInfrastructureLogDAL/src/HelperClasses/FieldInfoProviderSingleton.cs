///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.LogDAL;

namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>
	/// This singleton class holds all the static field information of all the entities of the project. It's contained in a singleton so reflection
	/// is only executed once per run of an application.
	/// </summary>
	internal sealed class FieldInfoProviderSingleton
	{
		/// <summary>
		/// Built once by the static constructor and handed out by GetInstance to every caller, so
		/// all entities share one set of field metadata; LogCategoryEntity's deserialization
		/// constructor passes it to FixupDeserialization.
		/// </summary>
		static private readonly IFieldInfoProvider _providerInstance;
		/// <summary>
		/// The private constructor means no instance of this class is ever created; only its static
		/// members are used.
		/// </summary>
		private FieldInfoProviderSingleton(){}

		/// <summary>
		/// Static CTor for setting up singleton instance
		/// </summary>
		static FieldInfoProviderSingleton()
		{
			// The runtime runs a static constructor at most once, before first use, so the field
			// metadata is built a single time per application domain.
			_providerInstance = new FieldInfoProviderCore();
		}

		/// <summary>gets the singleton instance</summary>
		/// <returns></returns>
		public static IFieldInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}

	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		#region Class Constructor

		internal FieldInfoProviderCore()
		{
			// Init runs inside the constructor, so the provider is fully populated before the
			// static field stores and shares it.
			Init();
		}

		private void Init()
		{
			// The 2 matches the two entity types registered below, one for each EntityType member.
			this.InitClass(2);
			#region InitLogCategoryEntityInfos
			InitLogCategoryEntityInfos();
			#endregion
			#region InitLogEntryEntityInfos
			InitLogEntryEntityInfos();
			#endregion

			// Runs last, after every field of both entities has been added, so the structures it
			// builds cover all of them.
			ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}

		#endregion


		private void InitLogCategoryEntityInfos()
		{
			// Each position argument comes from LogCategoryFieldIndex, which lines these infos up
			// with the indexes the entity's property accessors pass to GetValue and SetValue.
			// Adding a field therefore means keeping the enum and this list in step.
			AddElementFieldInfo("LogCategoryEntity", "ID", typeof(System.Int32), true, false, true, false,  (int)LogCategoryFieldIndex.ID, 0, 0, 10);
			AddElementFieldInfo("LogCategoryEntity", "Name", typeof(System.String), false, false, false, false,  (int)LogCategoryFieldIndex.Name, 536870911, 0, 0);
			AddElementFieldInfo("LogCategoryEntity", "Description", typeof(System.String), false, false, false, false,  (int)LogCategoryFieldIndex.Description, 536870911, 0, 0);
		}
		private void InitLogEntryEntityInfos()
		{
			// As for categories, each position is the matching LogEntryFieldIndex value. The
			// second flag is set only on LogCategoryID and ParentLogEntryID, the fields that
			// LogEntryRelations uses as foreign-key sides.
			AddElementFieldInfo("LogEntryEntity", "ID", typeof(System.Int32), true, false, true, false,  (int)LogEntryFieldIndex.ID, 0, 0, 10);
			AddElementFieldInfo("LogEntryEntity", "LogCategoryID", typeof(System.Int32), false, true, false, false,  (int)LogEntryFieldIndex.LogCategoryID, 0, 0, 10);
			AddElementFieldInfo("LogEntryEntity", "Priority", typeof(System.Int32), false, false, false, false,  (int)LogEntryFieldIndex.Priority, 0, 0, 10);
			AddElementFieldInfo("LogEntryEntity", "UserPriority", typeof(System.Int32), false, false, false, false,  (int)LogEntryFieldIndex.UserPriority, 0, 0, 10);
			AddElementFieldInfo("LogEntryEntity", "Time", typeof(System.DateTime), false, false, false, false,  (int)LogEntryFieldIndex.Time, 0, 0, 0);
			AddElementFieldInfo("LogEntryEntity", "Session", typeof(System.String), false, false, false, false,  (int)LogEntryFieldIndex.Session, 536870911, 0, 0);
			// This is the only entry with a Nullable<Int32> type and its fourth flag set, so a log
			// entry can exist without a parent entry.
			AddElementFieldInfo("LogEntryEntity", "ParentLogEntryID", typeof(System.Nullable<System.Int32>), false, true, false, true,  (int)LogEntryFieldIndex.ParentLogEntryID, 0, 0, 10);
			AddElementFieldInfo("LogEntryEntity", "Title", typeof(System.String), false, false, false, false,  (int)LogEntryFieldIndex.Title, 536870911, 0, 0);
			AddElementFieldInfo("LogEntryEntity", "Details", typeof(System.String), false, false, false, false,  (int)LogEntryFieldIndex.Details, 536870911, 0, 0);
		}
	}
}
