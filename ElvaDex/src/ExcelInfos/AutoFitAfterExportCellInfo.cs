/*
 * After export, clears this cell's stored value and auto-fits the whole Excel column and row it
 * sits in. Action clears first, so the fit is measured without this cell's own value. The
 * subclasses reuse the three protected helpers to fit only the column or only the row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 导出完成后，调整行/列的宽度
    /// </summary>
    public class AutoFitAfterExportCellInfo : CellInfo, IActionCellInfo
    {
        public AutoFitAfterExportCellInfo()
        { }

        public AutoFitAfterExportCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public virtual void Action(Range usedRange, IList entities, object entity)
        {
            ClearData(usedRange, entities, entity);
            GetEntireCurrentColumn(usedRange, entities, entity).AutoFit();
            GetEntireCurrentRow(usedRange, entities, entity).AutoFit();
        }

        public int Revision
        {
            get { return 0; }
        }

        /// <summary>
        /// 是循环区域
        /// </summary>
        public bool IsRepeatZone { get; set; }

        /// <summary>
        /// 清理自动对齐时，存储的数据
        /// </summary>
        protected void ClearData(Range usedRange, IList entities, object entity)
        {
            // In a repeat zone, the cell has moved down one row for each entity beyond the first.
            // RelativeRowIndex 3 with 5 entities gives row 7, and an empty list still gives row 3.
            var row = this.IsRepeatZone ? (this.RelativeRowIndex + Math.Max(entities.Count - 1, 0)) : this.RelativeRowIndex;
            ((Range)usedRange[row, this.ColumnIndex]).Value2 = null;
        }

        protected Range GetEntireCurrentRow(Range usedRange, IList entities, object entity)
        {
            // Always adds the entity offset, whether or not IsRepeatZone is set, and indexes
            // relative to usedRange.
            return ((Range)usedRange[RelativeRowIndex + Math.Max(entities.Count - 1, 0), this.ColumnIndex]).EntireRow;
        }

        protected Range GetEntireCurrentColumn(Range usedRange, IList entities, object entity)
        {
            return ((Range)usedRange[RelativeRowIndex + Math.Max(entities.Count - 1, 0), this.ColumnIndex]).EntireColumn;
        }
    }
}
