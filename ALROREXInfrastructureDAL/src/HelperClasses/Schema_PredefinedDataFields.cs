using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Schema_PredefinedData. </summary>
	public class Schema_PredefinedDataFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.ID); }}
		/// <summary>Returns an EntityField2 instance representing the ColumnID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.ColumnID); }}
		/// <summary>Returns an EntityField2 instance representing the IsDefault field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsDefault { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.IsDefault); }}
		/// <summary>Returns an EntityField2 instance representing the Nvarchar field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Nvarchar { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.Nvarchar); }}
		/// <summary>Returns an EntityField2 instance representing the Ntext field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Ntext { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.Ntext); }}
		/// <summary>Returns an EntityField2 instance representing the Int field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Int { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.Int); }}
		/// <summary>Returns an EntityField2 instance representing the Float field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Float { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.Float); }}
		/// <summary>Returns an EntityField2 instance representing the Bit field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Bit { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.Bit); }}
		/// <summary>Returns an EntityField2 instance representing the Datetime field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Datetime { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.Datetime); }}
		/// <summary>Returns an EntityField2 instance representing the Varbinary field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Varbinary { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_PredefinedDataFieldIndex.Varbinary); }}
	}
}
