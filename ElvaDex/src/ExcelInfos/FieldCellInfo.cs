/*
 * Supplies a cell value by reading a named field from the current entity. The non-generic class
 * looks the name up on every call through the GetValue extension in Utilities. The generic class
 * compiles an accessor from the name when FieldName is assigned and reuses it for each entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ElvaDex.Utilities;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 字段单元格
    /// </summary>
    public class FieldCellInfo : DataCellInfo
    {
        public FieldCellInfo()
        { }

        public FieldCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public FieldCellInfo(int relativeRowIndex, int columnIndex, string fieldName)
            : base(relativeRowIndex, columnIndex)
        {
            FieldName = fieldName;
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        public virtual string FieldName { get; set; }

        /// <summary>
        /// 字段类型
        /// </summary>
        public FieldTypeEnum FieldTypeMode { get; set; }

        public override object GetValue(IList entities, object entity)
        {
            return entity.GetValue(FieldName);
        }
    }

    public class FieldCellInfo<TEntity> : DataCellInfo, IDataCellInfo<TEntity> where TEntity : class
    {
        public FieldCellInfo()
            : base()
        { }

        public FieldCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public FieldCellInfo(int relativeRowIndex, int columnIndex, string fieldName)
            : base(relativeRowIndex, columnIndex)
        {
            FieldName = fieldName;
        }

        public string _FieldName;
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName
        {
            get { return _FieldName; }
            set
            {
                _FieldName = value;
                // Every assignment re-parses and recompiles, so the name is best set once. Until
                // it is set, getValueFunc is null and GetValue throws.
                getValueFunc = ExpressionHelper.ParseExpression<TEntity>(FieldName).Compile();
            }
        }

        Func<TEntity, object> getValueFunc;

        public override object GetValue(IList entities, object entity)
        {
            // Both casts throw InvalidCastException when the list or the entity is not of TEntity.
            // A null entity passes the cast and reaches the accessor.
            return GetValue((IList<TEntity>)entities, (TEntity)entity);
        }

        public object GetValue(IList<TEntity> entities, TEntity entity)
        {
            return this.getValueFunc(entity);
        }
    }
}
