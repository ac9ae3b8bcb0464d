/*
 * After export, deletes the whole Excel row holding this cell and shifts the rows below it up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 导出完成后，删除数据单元格所在行
    /// </summary>
    public class DeleteAfterExportCellInfo : CellInfo, IActionCellInfo
    {
        public DeleteAfterExportCellInfo()
        { }

        public DeleteAfterExportCellInfo(int relativeRow, int column)
            : base(relativeRow, column)
        { }

        /// <summary>
        /// The row offset matches the auto-fit helpers: RelativeRowIndex plus one row per entity
        /// beyond the first. For example, index 2 with 4 entities deletes row 5.
        /// </summary>
        public void Action(Range usedRange, IList entities, object entity)
        {
            ((Range)usedRange[this.RelativeRowIndex + (entities.Count == 0 ? 0 : (entities.Count - 1)), this.ColumnIndex]).EntireRow.Delete(XlDeleteShiftDirection.xlShiftUp);
        }

        public int Revision
        {
            get { return -1; }
        }
    }
}
