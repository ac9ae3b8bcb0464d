using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Profile_CodeProfileEntity</summary>
	public class Profile_CodeProfileFields
	{
		/// <summary>Creates a new Profile_CodeProfileEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// ID is the key that ProfileID in the grouping and hidden-column fields refers to.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_CodeProfileFieldIndex.ID);}
		}

		/// <summary>Creates a new Profile_CodeProfileEntity.ViewDotNetType field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewDotNetType
		{
			// A profile is tied to a view type and a user name, so one user can keep layouts for
			// several views.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_CodeProfileFieldIndex.ViewDotNetType);}
		}

		/// <summary>Creates a new Profile_CodeProfileEntity.UserName field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 UserName
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_CodeProfileFieldIndex.UserName);}
		}

		/// <summary>Creates a new Profile_CodeProfileEntity.ProfileName field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ProfileName
		{
			// ProfileName tells apart several saved layouts of one user for one view.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_CodeProfileFieldIndex.ProfileName);}
		}

		/// <summary>Creates a new Profile_CodeProfileEntity.IsDefault field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsDefault
		{
			// IsDefault is a plain column; filter on it to find the default profile of a view.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_CodeProfileFieldIndex.IsDefault);}
		}

		/// <summary>Creates a new Profile_CodeProfileEntity.Data field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Data
		{
			// Data holds the profile's own stored payload, apart from the grouped and hidden
			// column rows.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_CodeProfileFieldIndex.Data);}
		}

	}
}
