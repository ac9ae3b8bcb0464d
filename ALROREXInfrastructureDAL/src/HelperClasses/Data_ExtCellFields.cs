using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Data_ExtCellEntity</summary>
	public class Data_ExtCellFields
	{
		/// <summary>Creates a new Data_ExtCellEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// The same layout as Data_DynCellFields, but indexed by Data_ExtCellFieldIndex; the
			// two sets of fields cannot be swapped.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.ID);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.RowID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RowID
		{
			// RowID with ColumnID picks one cell of an extended row.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.RowID);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.ColumnID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.ColumnID);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.NvarcharNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NvarcharNoIndex
		{
			// Each value type is split into Index and NoIndex columns; filter on the one the
			// cell's value was stored in.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.NvarcharNoIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.NvarcharIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 NvarcharIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.NvarcharIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.Ntext field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Ntext
		{
			// Ntext has a single column with no indexed twin.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.Ntext);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.IntNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IntNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.IntNoIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.IntIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IntIndex
		{
			// IntIndex and IntNoIndex hold whole numbers with and without an index.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.IntIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.FloatNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FloatNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.FloatNoIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.FloatIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 FloatIndex
		{
			// FloatIndex and FloatNoIndex form the floating value pair.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.FloatIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.BitNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 BitNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.BitNoIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.BitIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 BitIndex
		{
			// BitIndex and BitNoIndex form the pair for true and false values.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.BitIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.DatetimeNoIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DatetimeNoIndex
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.DatetimeNoIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.DatetimeIndex field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DatetimeIndex
		{
			// DatetimeIndex and DatetimeNoIndex form the pair for date and time values.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.DatetimeIndex);}
		}

		/// <summary>Creates a new Data_ExtCellEntity.Varbinary field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Varbinary
		{
			// Varbinary is the single binary column.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtCellFieldIndex.Varbinary);}
		}

	}
}
