using ALROREX.Infrastructure.LogDAL.HelperClasses;

namespace ALROREX.Infrastructure.LogDAL.FactoryClasses
{	
	/// <summary>
	/// Factory class for EntityField objects.
	/// </summary>
	public partial class EntityFieldFactory
	{
		#region Class Constructor
		/// <summary>
		/// Static class, private ctor.
		/// </summary>
		private EntityFieldFactory()
		{
		}
		#endregion

		/// <summary>
		/// Creates a new EntityField object which has as name fieldName and as containing object's name objectName
		/// </summary>
		/// <param name="fieldIndex">Name of the field.</param>
		/// <returns>A complete initialized EntityField object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(LogCategoryFieldIndex fieldIndex)
		{
			// The enum value is cast to an int and used as the field index, so
			// LogCategoryFieldIndex must follow the field order registered for LogCategoryEntity.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("LogCategoryEntity", (int)fieldIndex));
		}
		/// <summary>
		/// Creates a new EntityField object which has as name fieldName and as containing object's name objectName
		/// </summary>
		/// <param name="fieldIndex">Name of the field.</param>
		/// <returns>A complete initialized EntityField object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(LogEntryFieldIndex fieldIndex)
		{
			// The same rule applies here: LogEntryFieldIndex values must follow the field order
			// registered for LogEntryEntity.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo("LogEntryEntity", (int)fieldIndex));
		}
		/// <summary>
		/// Creates a new EntityField object which has as name fieldName and as containing object's name objectName
		/// </summary>
		/// <param name="objectName">objectName.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>A complete initialized EntityField object</returns>
		public static SD.LLBLGen.Pro.ORMSupportClasses.IEntityField2 Create(string objectName, string fieldName)
		{
			// The lookup is by object name and field name, so both names must match what the field
			// info provider has registered.
			return new SD.LLBLGen.Pro.ORMSupportClasses.EntityField2(FieldInfoProviderSingleton.GetInstance().GetFieldInfo(objectName, fieldName));
		}
	}	
}
