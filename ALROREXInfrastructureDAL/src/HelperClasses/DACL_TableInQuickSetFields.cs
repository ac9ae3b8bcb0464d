using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity DACL_TableInQuickSetEntity</summary>
	public class DACL_TableInQuickSetFields
	{
		/// <summary>Creates a new DACL_TableInQuickSetEntity.QuickSetId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 QuickSetId
		{
			// A link table of two fields only; one pair ties one table to one quick set.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_TableInQuickSetFieldIndex.QuickSetId);}
		}

		/// <summary>Creates a new DACL_TableInQuickSetEntity.TableId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableId
		{
			// Join on TableId here to DACL_TableFields.TableId to list the tables of a set.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_TableInQuickSetFieldIndex.TableId);}
		}

	}
}
