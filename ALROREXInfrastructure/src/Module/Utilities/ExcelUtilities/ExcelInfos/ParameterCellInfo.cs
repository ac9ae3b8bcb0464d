using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Collections;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	/// <summary>
	/// A cell information with extra parameters
	/// </summary>
	public class ParameterCellInfo : DataCellInfo
	{
		#region ParameterName 的摘要
		private String parameterName;
		#endregion

		#region Parameters 的摘要
		private Dictionary<String, Object> parameters;
		#endregion

		#region ParameterCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		protected ParameterCellInfo()
		{
		}
		#endregion

		#region ParameterCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="relativeRowIndex"></param>
		/// <param name="columnIndex"></param>
		protected ParameterCellInfo(int relativeRowIndex, int columnIndex)
			: base(relativeRowIndex, columnIndex)
		{
		}
		#endregion

		#region ParameterCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="relativeRowIndex"></param>
		/// <param name="columnIndex"></param>
		/// <param name="parameters"></param>
		public ParameterCellInfo(int relativeRowIndex, int columnIndex, Dictionary<String, Object> parameters)
			: base(relativeRowIndex, columnIndex)
		{
			// Only this constructor sets the dictionary. The protected ones leave it null, so a
			// subclass must set Parameters before GetValue is called.
			Debug.Assert(parameters != null);
			this.Parameters = parameters;
		}
		#endregion

		#region ParameterName 的摘要
		/// <summary>
		/// get or set parameter name
		/// </summary>
		public String ParameterName
		{
			get { return this.parameterName; }
			set { this.parameterName = value; }
		}
		#endregion

		#region Parameters 的摘要
		/// <summary>
		/// get or set parameter values
		/// </summary>
		public Dictionary<String, Object> Parameters
		{
			get { return this.parameters; }
			protected set { this.parameters = value; }
		}
		#endregion

		#region DataCellInfo Members
		#region GetValue 的摘要
		/// <summary>
		/// return value from parameters
		/// </summary>
		/// <param name="entities">Value</param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public override Object GetValue(IList entities, Object entity)
		{
			Object value = null;
			// A missing name returns null rather than throwing. A null ParameterName makes the
			// dictionary lookup throw ArgumentNullException.
			if (this.Parameters.TryGetValue(ParameterName, out value))
			{
				// This repeats the lookup; TryGetValue has already filled value.
				value = Parameters[ParameterName];
			}
			return value;
		}
		#endregion
		#endregion
	} 
}
