using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Data_DynRowEntity</summary>
	public class Data_DynRowFields
	{
		/// <summary>Creates a new Data_DynRowEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// A row holds only its key and TableID; its values live in the matching cell rows.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynRowFieldIndex.ID);}
		}

		/// <summary>Creates a new Data_DynRowEntity.TableID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableID
		{
			// Filter on TableID to get all rows of one user-defined table.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Data_DynRowFieldIndex.TableID);}
		}

	}
}
