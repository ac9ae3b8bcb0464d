namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>
	/// Metadata helper class for Entity View_WR_GroupByColumnSeq
	/// </summary>
	public class View_WR_GroupByColumnSeqFields
	{
		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID_Schema_WRColumnBase
		{
			// The first four getters repeat the names in Schema_WRColumnBaseFields. Here they are
			// built from View_WR_GroupByColumnSeqFieldIndex, so they belong to this entity in
			// predicates.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_GroupByColumnSeqFieldIndex.ID_Schema_WRColumnBase);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID
		{
			// The getter calls the factory on every access and stores nothing. Two reads give two
			// separate field objects.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_GroupByColumnSeqFieldIndex.ColumnID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence
		{
			// To sort grouping rows, use this Sequence, built from this entity's enum, not the one
			// from the order-by or column classes.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_GroupByColumnSeqFieldIndex.Sequence);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsFixedColumn
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_GroupByColumnSeqFieldIndex.IsFixedColumn);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// This is the entity's own ID field, separate from the ID_Schema_WRColumnBase key
			// above.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_GroupByColumnSeqFieldIndex.ID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsExpanded
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_GroupByColumnSeqFieldIndex.IsExpanded);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewID
		{
			// ViewID links rows to View_ViewFields.ID, which is built from a different index enum.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_GroupByColumnSeqFieldIndex.ViewID);}
		}

	}
}
