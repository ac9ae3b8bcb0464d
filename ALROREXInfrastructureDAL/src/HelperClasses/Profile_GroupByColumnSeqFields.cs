using ALROREX.Infrastructure.DAL.FactoryClasses;

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	/// <summary>Field Creation Class for entity Profile_GroupByColumnSeqEntity</summary>
	public class Profile_GroupByColumnSeqFields
	{
		/// <summary>Creates a new Profile_GroupByColumnSeqEntity.ID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// Each read returns a new field instance.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_GroupByColumnSeqFieldIndex.ID);}
		}

		/// <summary>Creates a new Profile_GroupByColumnSeqEntity.ProfileID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ProfileID
		{
			// ProfileID ties a grouping entry to Profile_CodeProfileFields.ID.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_GroupByColumnSeqFieldIndex.ProfileID);}
		}

		/// <summary>Creates a new Profile_GroupByColumnSeqEntity.ViewColumnID field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ViewColumnID
		{
			// Each entry names one view column; several entries of one profile build up a
			// multi-level grouping.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_GroupByColumnSeqFieldIndex.ViewColumnID);}
		}

		/// <summary>Creates a new Profile_GroupByColumnSeqEntity.IsExpanded field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsExpanded
		{
			// IsExpanded is stored per grouped column, so each group level keeps its own open or
			// closed state.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_GroupByColumnSeqFieldIndex.IsExpanded);}
		}

		/// <summary>Creates a new Profile_GroupByColumnSeqEntity.Sequence field instance</summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence
		{
			// Sort on Sequence to rebuild the grouping order; entries read unsorted come back in
			// no set order.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(Profile_GroupByColumnSeqFieldIndex.Sequence);}
		}

	}
}
