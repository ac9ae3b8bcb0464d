using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Schema_DynTable. </summary>
	public class Schema_DynTableFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID_Schema_TableBase field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID_Schema_TableBase { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DynTableFieldIndex.ID_Schema_TableBase); }}
		/// <summary>Returns an EntityField2 instance representing the TableName field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableName { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DynTableFieldIndex.TableName); }}
		/// <summary>Returns an EntityField2 instance representing the RowValidator field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RowValidator { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DynTableFieldIndex.RowValidator); }}
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DynTableFieldIndex.ID); }}
	}
}
