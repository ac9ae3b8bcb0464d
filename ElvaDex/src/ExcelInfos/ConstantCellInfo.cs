/*
 * Writes the same ConstantValue into the cell for every entity and ignores both the list and the
 * entity. The value stays null until it is set.
 */
using System.Collections;
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 常量单元格
    /// </summary>
    public class ConstantCellInfo : DataCellInfo
    {
        public ConstantCellInfo()
        { }

        public ConstantCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        /// <summary>
        /// 常量值
        /// </summary>
        public object ConstantValue { get; set; }

        public override object GetValue(IList entities, object entity)
        {
            return ConstantValue;
        }
    }
}
