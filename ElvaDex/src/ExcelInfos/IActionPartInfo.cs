/*
 * Exposes the list of action cells that form an action part, through a getter only.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public interface IActionPartInfo
    {
        IList<IActionCellInfo> Cells
        { get; }
    }
}
