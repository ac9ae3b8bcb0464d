/*
 * Works like the base auto-fit action but fits only the row. It clears the tracked cell, then
 * auto-fits the entire row at the offset row index, and leaves the column width alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ElvaDex.ExcelInfos
{
    public class RowAutoFitAfterExportCellInfo : AutoFitAfterExportCellInfo
    {
        public RowAutoFitAfterExportCellInfo()
        { }

        public RowAutoFitAfterExportCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public override void Action(Range usedRange, IList entities, object entity)
        {
            ClearData(usedRange, entities, entity);
            GetEntireCurrentRow(usedRange, entities, entity).AutoFit();
        }
    }
}
