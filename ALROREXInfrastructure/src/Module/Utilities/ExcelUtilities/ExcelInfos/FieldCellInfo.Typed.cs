/*
 * Adds a typed way to read one property of an entity. Setting FieldName compiles a getter once,
 * and the typed GetValue calls that getter for each entity.
 */
using System;
using System.Reflection;
using ALROREX.Infrastructure.Module.Utilities.General;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
	public class FieldCellInfo<TEntity> : FieldCellInfo, IDataCellInfo<TEntity>
		where TEntity: class
	{
		#region getValueFunc 的摘要
		private Func<TEntity, object> getValueFunc;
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
		public override String FieldName
		{
			get
			{
				return base.FieldName;
			}
			set
			{
				base.FieldName = value;
				// The getter is recompiled on every set. The untyped GetValue inherited from the
				// base still reads the property by name and never uses this delegate.
				getValueFunc = ExpressionHelper.ParseExpression<TEntity>(this.FieldName).Compile();
			}
		} 
		#endregion

		#region IDataCellInfo<TEntity> Members

		/// <summary>
		/// FieldName must be set first, or getValueFunc is still null. The entities list is
		/// ignored; only the single entity is read.
		/// </summary>
		public object GetValue(IList<TEntity> entities, TEntity entity)
		{
			Debug.Assert(getValueFunc != null);
			return getValueFunc(entity);
		}

		#endregion
	}
}
