namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;


	/// <summary>
	/// Metadata helper class for Entity Schema_WR_UniqueColumn
	/// </summary>
	public class Schema_WR_UniqueColumnFields
	{
		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID_Schema_WRColumnBase
		{
			// The factory is called on every read and the result is never cached, so each access
			// yields its own field object. The cast throws InvalidCastException if the factory
			// returns anything that is not an EntityField2.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WR_UniqueColumnFieldIndex.ID_Schema_WRColumnBase);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID
		{
			// This field, with Sequence and IsFixedColumn, repeats a member of
			// Schema_WRColumnBaseFields by name. Here it is built from
			// Schema_WR_UniqueColumnFieldIndex, so predicates use this entity's field.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WR_UniqueColumnFieldIndex.ColumnID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WR_UniqueColumnFieldIndex.Sequence);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsFixedColumn
		{
			// A Schema_WRColumnBaseFields member must not be swapped in for this one. That field
			// is built from a different index enum, so it targets a different entity in
			// predicates.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WR_UniqueColumnFieldIndex.IsFixedColumn);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// Unlike ID_Schema_WRColumnBase, this is the entity's own ID field, so keep the two
			// apart when building joins.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WR_UniqueColumnFieldIndex.ID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 UniqueGroup
		{
			// Built from Schema_WR_UniqueColumnFieldIndex.UniqueGroup, like every getter here.
			// Adding a field means adding a member to that enum as well.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Schema_WR_UniqueColumnFieldIndex.UniqueGroup);}
		}

	}
}
