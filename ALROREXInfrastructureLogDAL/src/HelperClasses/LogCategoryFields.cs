using SD.LLBLGen.Pro.ORMSupportClasses;

using ALROREX.Infrastructure.LogDAL;
using ALROREX.Infrastructure.LogDAL.HelperClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.RelationClasses;


namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>Field Creation Class for entity LogCategoryEntity</summary>
	public partial class LogCategoryFields
	{
		/// <summary>Creates a new LogCategoryEntity.ID field instance</summary>
		public static EntityField2 ID
		{
			// Every read creates a new field object, so changing one, for example by setting an
			// alias, never affects another.
			get { return (EntityField2)EntityFieldFactory.Create(LogCategoryFieldIndex.ID);}
		}

		/// <summary>Creates a new LogCategoryEntity.Name field instance</summary>
		public static EntityField2 Name
		{
			// Same as ID: each read returns a separate field instance.
			get { return (EntityField2)EntityFieldFactory.Create(LogCategoryFieldIndex.Name);}
		}

		/// <summary>Creates a new LogCategoryEntity.Description field instance</summary>
		public static EntityField2 Description
		{
			// Same as ID: each read returns a separate field instance.
			get { return (EntityField2)EntityFieldFactory.Create(LogCategoryFieldIndex.Description);}
		}
	}
}
