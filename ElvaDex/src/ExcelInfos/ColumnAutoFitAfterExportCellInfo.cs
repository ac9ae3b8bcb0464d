/*
 * Works like the base auto-fit action but fits only the column. It clears the tracked cell, then
 * auto-fits the entire column found at the offset row, and leaves the row height as it is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ElvaDex.ExcelInfos
{
    public class ColumnAutoFitAfterExportCellInfo : AutoFitAfterExportCellInfo
    {
        public ColumnAutoFitAfterExportCellInfo()
        { }

        public ColumnAutoFitAfterExportCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public override void Action(Range usedRange, IList entities, object entity)
        {
            ClearData(usedRange, entities, entity);
            GetEntireCurrentColumn(usedRange, entities, entity).AutoFit();
        }
    }
}
