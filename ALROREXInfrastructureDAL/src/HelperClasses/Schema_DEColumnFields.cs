using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Schema_DEColumn. </summary>
	public class Schema_DEColumnFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID_Schema_ColumnBase field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID_Schema_ColumnBase { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.ID_Schema_ColumnBase); }}
		/// <summary>Returns an EntityField2 instance representing the ColumnName field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnName { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.ColumnName); }}
		/// <summary>Returns an EntityField2 instance representing the Description field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.Description); }}
		/// <summary>Returns an EntityField2 instance representing the ColumnValidator field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnValidator { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.ColumnValidator); }}
		/// <summary>Returns an EntityField2 instance representing the TableID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.TableID); }}
		/// <summary>Returns an EntityField2 instance representing the HiddenByDefault field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 HiddenByDefault { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.HiddenByDefault); }}
		/// <summary>Returns an EntityField2 instance representing the Title field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.Title); }}
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.ID); }}
		/// <summary>Returns an EntityField2 instance representing the DataType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DataType { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.DataType); }}
		/// <summary>Returns an EntityField2 instance representing the IsNullable field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsNullable { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.IsNullable); }}
		/// <summary>Returns an EntityField2 instance representing the IsIndexed field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsIndexed { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.IsIndexed); }}
		/// <summary>Returns an EntityField2 instance representing the ColumnType field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnType { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.ColumnType); }}
		/// <summary>Returns an EntityField2 instance representing the ForeignTableID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ForeignTableID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.ForeignTableID); }}
		/// <summary>Returns an EntityField2 instance representing the Sequence field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_DEColumnFieldIndex.Sequence); }}
	}
}
