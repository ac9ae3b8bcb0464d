using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Schema_WR_TableDefaultDisplay. </summary>
	public class Schema_WR_TableDefaultDisplayFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID_Schema_WRColumnBase field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID_Schema_WRColumnBase { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_WR_TableDefaultDisplayFieldIndex.ID_Schema_WRColumnBase); }}
		/// <summary>Returns an EntityField2 instance representing the ColumnID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ColumnID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_WR_TableDefaultDisplayFieldIndex.ColumnID); }}
		/// <summary>Returns an EntityField2 instance representing the Sequence field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_WR_TableDefaultDisplayFieldIndex.Sequence); }}
		/// <summary>Returns an EntityField2 instance representing the IsFixedColumn field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsFixedColumn { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_WR_TableDefaultDisplayFieldIndex.IsFixedColumn); }}
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_WR_TableDefaultDisplayFieldIndex.ID); }}
		/// <summary>Returns an EntityField2 instance representing the DisplayTitle field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DisplayTitle { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Schema_WR_TableDefaultDisplayFieldIndex.DisplayTitle); }}
	}
}
