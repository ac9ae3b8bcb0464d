using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity DACL_QuickSetEntity</summary>
	public class DACL_QuickSetFields
	{
		/// <summary>Creates a new DACL_QuickSetEntity.QuickSetId field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 QuickSetId
		{
			// Only two fields are exposed; the tables of a quick set are reached through
			// DACL_TableInQuickSetFields.QuickSetId.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_QuickSetFieldIndex.QuickSetId);}
		}

		/// <summary>Creates a new DACL_QuickSetEntity.Description field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description
		{
			// Each read returns a new field instance.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(DACL_QuickSetFieldIndex.Description);}
		}

	}
}
