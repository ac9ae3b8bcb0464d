using System;
using System.Collections;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	/// <summary>
	/// A cell information with a auto-number value
	/// </summary>
	public class AutoNumberCellInfo : DataCellInfo
	{
		#region AutoNumberCellInfo 构造函数
		protected AutoNumberCellInfo()
		{
		} 
		#endregion

		#region AutoNumberCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="relativeRowIndex"></param>
		/// <param name="columnIndex"></param>
		public AutoNumberCellInfo(int relativeRowIndex, int columnIndex)
			: base(relativeRowIndex, columnIndex)
		{
		} 
		#endregion

		#region DataCellInfo Members
		#region GetValue 的摘要
		public override object GetValue(IList entities, object entity)
		{
			// The number is 1-based and found with IndexOf, so for rows A, B and C, B gets "2". An
			// entity not in the list gets "0", and duplicates share the first index.
			return String.Format("{0}", entities.IndexOf(entity) + 1);
		}
		#endregion
		#endregion
	} 
}
