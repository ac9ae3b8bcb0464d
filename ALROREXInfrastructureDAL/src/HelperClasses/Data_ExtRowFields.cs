using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Data_ExtRowEntity</summary>
	public class Data_ExtRowFields
	{
		/// <summary>Creates a new Data_ExtRowEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// Each read builds a new field through the factory.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtRowFieldIndex.ID);}
		}

		/// <summary>Creates a new Data_ExtRowEntity.TableID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableID
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtRowFieldIndex.TableID);}
		}

		/// <summary>Creates a new Data_ExtRowEntity.ParentRowID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ParentRowID
		{
			// Unlike Data_DynRowFields, rows here carry ParentRowID, so extended rows can hang
			// under another row.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_ExtRowFieldIndex.ParentRowID);}
		}

	}
}
