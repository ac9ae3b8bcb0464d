using System.Collections.Generic;
using System.Collections;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	/// <summary>
	/// A cell information with a constant value
	/// </summary>
	public class ConstantCellInfo : DataCellInfo
	{
		#region value 的摘要
		/// <summary>
		/// Constant value
		/// </summary>
		/// <seealso cref="ConstantValue"/>
		private object value;
		#endregion

		#region ConstantCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		public ConstantCellInfo()
		{
		} 
		#endregion

		#region ConstantCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="relativeRowIndex"></param>
		/// <param name="columnIndex"></param>
		public ConstantCellInfo(int relativeRowIndex, int columnIndex)
			: base(relativeRowIndex, columnIndex)
		{
		} 
		#endregion

		#region ConstantValue 的摘要
		/// <summary>
		/// get or set constant value
		/// </summary>
		public object ConstantValue
		{
			get { return this.value; }
			set { this.value = value; }
		} 
		#endregion

		#region DataCellInfo Members

		/// <summary>
		/// The same value is returned for every row; both arguments are ignored.
		/// </summary>
		public override object GetValue(IList entities, object entity)
		{
			return ConstantValue;
		}

		#endregion
	} 
}
