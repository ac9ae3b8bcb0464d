using System.Collections;
namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	/// <summary>
	/// A cell information: has row index, column index and a value taken from parent container/parent entity
	/// </summary>
	public abstract class DataCellInfo : CellInfo, IDataCellInfo
	{
		#region DataCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		public DataCellInfo()
		{
		} 
		#endregion

		#region DataCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="relativeRowIndex"></param>
		/// <param name="columnIndex"></param>
		public DataCellInfo(int relativeRowIndex, int columnIndex)
			: base(relativeRowIndex, columnIndex)
		{
		} 
		#endregion

		#region IDataCellInfo Members
		#region GetValue 的摘要
		/// <summary>
		/// Taken a value from ourself with pamameter is parent entity
		/// </summary>
		/// <param name="entities">Dependent entity</param>
		/// <param name="entity">parent entity</param>
		/// <returns>value</returns>
		public abstract object GetValue(IList entities, object entity);
		#endregion
		#endregion
	} 
}
