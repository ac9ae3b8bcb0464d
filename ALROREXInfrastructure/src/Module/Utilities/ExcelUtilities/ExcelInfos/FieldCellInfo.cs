using System;
using System.Reflection;
using ALROREX.Infrastructure.Module.Utilities.General;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	/// <summary>
	/// A cell information with a property value. Is exported from a property, which is non indexing property of a entity
	/// </summary>
	public class FieldCellInfo : DataCellInfo
	{
		#region FieldName 的摘要
		private String fieldName;
		#endregion

		#region FieldTypeMode 的摘要
		private FieldTypeEnum fieldTypeMode;
		#endregion

		#region FieldCellInfo 构造函数
		public FieldCellInfo()
		{
		} 
		#endregion

		#region FieldCellInfo 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="relativeRowIndex"></param>
		/// <param name="columnIndex"></param>
		public FieldCellInfo(int relativeRowIndex, int columnIndex)
			: base(relativeRowIndex, columnIndex)
		{
		} 
		#endregion

		#region FieldName 的摘要
		/// <summary>
		/// property name
		/// </summary>
		public virtual String FieldName
		{
			get { return fieldName; }
			set { this.fieldName = value; }
		}
		#endregion

		#region FieldTypeMode 的摘要
		public FieldTypeEnum FieldTypeMode
		{
			get { return fieldTypeMode; }
			set { this.fieldTypeMode = value; }
		}
		#endregion

		#region DataCellInfo Members
		#region GetValue 的摘要
		/// <summary>
		///  Gets the value of The property in entity object
		/// </summary>
		/// <param name="entity">entity object</param>
		/// <returns>value of this property</returns>
		public override object GetValue(IList entities, object entity)
		{
			// GetValue here is an extension method from the General utilities, and entities is
			// ignored. A null entity or a wrong field name surfaces in that helper.
			return entity.GetValue(this.FieldName);
		} 
		#endregion
		#endregion
	} 
}
