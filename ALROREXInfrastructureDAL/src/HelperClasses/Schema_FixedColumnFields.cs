using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Schema_FixedColumn. </summary>
	public class Schema_FixedColumnFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID_Schema_ColumnBase field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID_Schema_ColumnBase { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.ID_Schema_ColumnBase); }}
		/// <summary>Returns an EntityField2 instance representing the ColumnName field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnName { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.ColumnName); }}
		/// <summary>Returns an EntityField2 instance representing the Description field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.Description); }}
		/// <summary>Returns an EntityField2 instance representing the ColumnValidator field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnValidator { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.ColumnValidator); }}
		/// <summary>Returns an EntityField2 instance representing the TableID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.TableID); }}
		/// <summary>Returns an EntityField2 instance representing the HiddenByDefault field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 HiddenByDefault { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.HiddenByDefault); }}
		/// <summary>Returns an EntityField2 instance representing the Title field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Title { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.Title); }}
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_FixedColumnFieldIndex.ID); }}
	}
}
