/*
 * Numbers each exported entity by its 1-based position in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 自动编号单元格
    /// </summary>
    public class AutoNumberCellInfo : DataCellInfo
    {
        protected AutoNumberCellInfo()
        { }

        public AutoNumberCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public override object GetValue(IList entities, object entity)
        {
            // The third entity yields 3. A duplicate reference gets its first position, and an
            // absent entity gets 0.
            return entities.IndexOf(entity) + 1;
        }
    }
}
