/*
 * An action cell that also holds a list of child action cells.
 */
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections;

namespace ElvaDex.ExcelInfos
{
    public interface IMultiActionInfo : IActionCellInfo
    {
        IList<IActionCellInfo> ChildrenActionCellInfo { get; }
    }
}
