using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Profile_HiddenColumnEntity</summary>
	public class Profile_HiddenColumnFields
	{
		/// <summary>Creates a new Profile_HiddenColumnEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// One row per hidden column; a column not listed here counts as shown.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_HiddenColumnFieldIndex.ID);}
		}

		/// <summary>Creates a new Profile_HiddenColumnEntity.ProfileID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ProfileID
		{
			// ProfileID ties the hidden column to Profile_CodeProfileFields.ID.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_HiddenColumnFieldIndex.ProfileID);}
		}

		/// <summary>Creates a new Profile_HiddenColumnEntity.ViewColumnID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewColumnID
		{
			// Filter on ProfileID and ViewColumnID together to test whether one column is hidden
			// in one profile.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_HiddenColumnFieldIndex.ViewColumnID);}
		}

	}
}
