namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>
	/// Metadata helper class for Entity Schema_WRColumnBase
	/// </summary>
	public class Schema_WRColumnBaseFields
	{
		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// The four fields here also appear by name in the unique, view column, group-by,
			// order-by and chain field classes. Each of those classes builds its copy from its own
			// index enum.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WRColumnBaseFieldIndex.ID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID
		{
			// Every read calls the factory again, so a caller that changes the returned field
			// object does not affect later reads.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WRColumnBaseFieldIndex.ColumnID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WRColumnBaseFieldIndex.Sequence);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsFixedColumn
		{
			// The result is cast straight to EntityField2. The cast throws if the factory returns
			// another IEntityField2 type.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WRColumnBaseFieldIndex.IsFixedColumn);}
		}

	}
}
