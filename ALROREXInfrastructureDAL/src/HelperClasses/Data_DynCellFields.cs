using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Data_DynCellEntity</summary>
	public class Data_DynCellFields
	{
		/// <summary>Creates a new Data_DynCellEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// Each read returns a new field instance from the factory.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.ID);}
		}

		/// <summary>Creates a new Data_DynCellEntity.RowID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RowID
		{
			// RowID points to a row; RowID with ColumnID picks one cell of a user-defined table.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.RowID);}
		}

		/// <summary>Creates a new Data_DynCellEntity.ColumnID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.ColumnID);}
		}

		/// <summary>Creates a new Data_DynCellEntity.NvarcharNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NvarcharNoIndex
		{
			// Each value type has an Index and a NoIndex column; query the one the cell's value
			// was written to, since a filter on the other column does not find it.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.NvarcharNoIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.NvarcharIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NvarcharIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.NvarcharIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.Ntext field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Ntext
		{
			// Ntext has no indexed twin, unlike the other text column pair.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.Ntext);}
		}

		/// <summary>Creates a new Data_DynCellEntity.IntNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IntNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.IntNoIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.IntIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IntIndex
		{
			// IntIndex is the indexed column for whole numbers; IntNoIndex holds the same kind of
			// value without it.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.IntIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.FloatNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FloatNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.FloatNoIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.FloatIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FloatIndex
		{
			// FloatIndex and FloatNoIndex form the same indexed and unindexed pair for floating
			// values.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.FloatIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.BitNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 BitNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.BitNoIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.BitIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 BitIndex
		{
			// BitIndex and BitNoIndex form the pair for true and false values.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.BitIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.DatetimeNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DatetimeNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.DatetimeNoIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.DatetimeIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DatetimeIndex
		{
			// DatetimeIndex and DatetimeNoIndex form the pair for date and time values.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.DatetimeIndex);}
		}

		/// <summary>Creates a new Data_DynCellEntity.Varbinary field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Varbinary
		{
			// Varbinary has only one column and no indexed twin.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynCellFieldIndex.Varbinary);}
		}

	}
}
