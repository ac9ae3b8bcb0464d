using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
	/// <summary>
	/// A group of cell information. These cell infos are same entity, so share the same columnIndex and paretn instance
	/// </summary>
	public abstract class CompositeCellInfo : DataCellInfo
	{
		#region CompositeCellInfo 构造函数
		/// <summary>
		/// Children share this cell's position; only their values are combined.
		/// </summary>
		protected CompositeCellInfo()
		{
		} 
		#endregion

		#region Children 的摘要
		public abstract IList<IDataCellInfo> Children { get; }
		#endregion
	}
}
