using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Profile_Profile. </summary>
	public class Profile_ProfileFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.ID); }}
		/// <summary>Returns an EntityField2 instance representing the UserName field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 UserName { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.UserName); }}
		/// <summary>Returns an EntityField2 instance representing the ViewID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.ViewID); }}
		/// <summary>Returns an EntityField2 instance representing the ProfileName field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ProfileName { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.ProfileName); }}
		/// <summary>Returns an EntityField2 instance representing the Filter field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Filter { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.Filter); }}
		/// <summary>Returns an EntityField2 instance representing the CodeFilter field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 CodeFilter { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.CodeFilter); }}
		/// <summary>Returns an EntityField2 instance representing the PagingMode field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 PagingMode { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.PagingMode); }}
		/// <summary>Returns an EntityField2 instance representing the PageSize field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 PageSize { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ProfileFieldIndex.PageSize); }}
	}
}
