using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Profile_ReOrderColumn. </summary>
	public class Profile_ReOrderColumnFields
	{
		/// <summary>Returns an EntityField2 instance representing the ID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ReOrderColumnFieldIndex.ID); }}
		/// <summary>Returns an EntityField2 instance representing the ProfileID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ProfileID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ReOrderColumnFieldIndex.ProfileID); }}
		/// <summary>Returns an EntityField2 instance representing the ViewColumnID field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewColumnID { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ReOrderColumnFieldIndex.ViewColumnID); }}
		/// <summary>Returns an EntityField2 instance representing the MasterOrder field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 MasterOrder { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ReOrderColumnFieldIndex.MasterOrder); }}
		/// <summary>Returns an EntityField2 instance representing the DetailOrder field.</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 DetailOrder { get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)ALROREX.Infrastructure.DAL.FactoryClasses.EntityFieldFactory.Create(Profile_ReOrderColumnFieldIndex.DetailOrder); }}
	}
}
