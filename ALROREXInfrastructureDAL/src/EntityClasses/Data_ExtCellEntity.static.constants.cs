using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.HelperClasses;
namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Contains a list of string constants to address field names in quick search methods.</summary>
	public partial class Data_ExtCellEntity
	{
		/// <summary>Member names supporting type safe lookups following the pattern</summary>
		public static class MemberNames
		{
			/// <summary>Member name RowID_To_Data_ExtRow</summary>
			public static readonly string RowID_To_Data_ExtRow = "RowID_To_Data_ExtRow";
			/// <summary>Member name ColumnID_To_Schema_DEColumn</summary>
			public static readonly string ColumnID_To_Schema_DEColumn = "ColumnID_To_Schema_DEColumn";
		}
	}
}
