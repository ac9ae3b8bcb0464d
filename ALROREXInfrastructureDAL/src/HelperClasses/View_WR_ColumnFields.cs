namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>
	/// Metadata helper class for Entity View_WR_Column
	/// </summary>
	public class View_WR_ColumnFields
	{
		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID_Schema_WRColumnBase
		{
			// The first four getters repeat names from Schema_WRColumnBaseFields, but are built
			// from View_WR_ColumnFieldIndex. Use these members, not the base class ones, when
			// filtering on this entity.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.ID_Schema_WRColumnBase);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID
		{
			// Every read calls the factory again, so each access yields its own field object, and
			// nothing is cached across reads.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.ColumnID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.Sequence);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsFixedColumn
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.IsFixedColumn);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// This is the entity's own ID field. It is separate from ID_Schema_WRColumnBase, and a
			// join to the column base rows needs the latter.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.ID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewID
		{
			// ViewID is the field to compare with View_ViewFields.ID, and the two come from
			// different index enums.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.ViewID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewColumnType
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.ViewColumnType);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title
		{
			// Each getter maps one-to-one to a member of View_WR_ColumnFieldIndex. Adding a column
			// field needs both the enum member and a getter here.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.Title);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Formula
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.Formula);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ShowInMaster
		{
			// ShowInMaster and MasterOrder come from separate enum members, and so do
			// ShowInDetails and DetailOrder. Each pair has to be filtered or sorted on its own.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.ShowInMaster);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 MasterOrder
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.MasterOrder);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ShowInDetails
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.ShowInDetails);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DetailOrder
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.DetailOrder);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TotalFunction
		{
			// TotalFunction and HasTotal are separate fields. Neither getter reads or derives the
			// other.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.TotalFunction);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 HasTotal
		{
			// The cast throws InvalidCastException if the factory returns a type other than
			// EntityField2.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_WR_ColumnFieldIndex.HasTotal);}
		}

	}
}
