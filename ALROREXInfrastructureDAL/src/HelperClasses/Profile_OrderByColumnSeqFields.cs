using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Profile_OrderByColumnSeq. </summary>
	public class Profile_OrderByColumnSeqFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_OrderByColumnSeqFieldIndex.ID); }}
		/// <summary>Returns an EntityField2 instance representing the ProfileID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ProfileID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_OrderByColumnSeqFieldIndex.ProfileID); }}
		/// <summary>Returns an EntityField2 instance representing the ViewColumnID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewColumnID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_OrderByColumnSeqFieldIndex.ViewColumnID); }}
		/// <summary>Returns an EntityField2 instance representing the IsDescending field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsDescending { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_OrderByColumnSeqFieldIndex.IsDescending); }}
		/// <summary>Returns an EntityField2 instance representing the Sequence field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_OrderByColumnSeqFieldIndex.Sequence); }}
	}
}
