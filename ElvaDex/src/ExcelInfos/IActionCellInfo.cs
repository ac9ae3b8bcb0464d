/*
 * Adds to a cell's position an Action that takes a range, the entity list and the current entity,
 * plus a read-only Revision.
 */
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections;

namespace ElvaDex.ExcelInfos
{
    public interface IActionCellInfo : ICellInfo
    {
        void Action(Excel.Range usedRange, IList entities, object entity);
        int Revision
        {
            get;
        }
    }
}
