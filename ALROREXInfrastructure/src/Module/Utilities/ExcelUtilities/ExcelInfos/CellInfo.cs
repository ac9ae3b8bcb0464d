using System.Reflection;
using ALROREX.Infrastructure.Module.Utilities.General;
using System.Linq.Expressions;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	/// <summary>
	/// a cell
	/// </summary>
	public class CellInfo : ICellInfo
	{
		#region RelativeRowIndex 的摘要
		/// <summary>
		/// Row index
		/// </summary>
		/// <seealso cref="RelativeRowIndex"/>
		private int relativeRowIndex;
		#endregion

		#region ColumnIndex 的摘要
		/// <summary>
		/// Column index
		/// </summary>
		/// <seealso cref="ColumnIndex"/>
		private int columnIndex;
		#endregion

		#region CellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		public CellInfo()
		{
			// A new cell defaults to relative row 0 and column 1. Columns look 1-based, like Excel
			// ranges, while rows are offsets within the template block.
			this.RelativeRowIndex = 0;
			this.ColumnIndex = 1;
		} 
		#endregion

		#region CellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="relativeRowIndex"></param>
		/// <param name="columnIndex"></param>
		public CellInfo(int relativeRowIndex, int columnIndex)
			: this()
		{
			// The parameterless constructor runs first, so these values replace its defaults.
			this.RelativeRowIndex = relativeRowIndex;
			this.ColumnIndex = columnIndex;
		} 
		#endregion

		#region RelativeRowIndex 的摘要
		/// <summary>
		/// get or set row index
		/// </summary>
		public int RelativeRowIndex
		{
			get { return this.relativeRowIndex; }
			set { this.relativeRowIndex = value; }
		}
		#endregion

		#region ColumnIndex 的摘要
		/// <summary>
		/// get or set column index
		/// </summary>
		public int ColumnIndex
		{
			get { return this.columnIndex; }
			set { this.columnIndex = value; }
		}
		#endregion
	} 
}
