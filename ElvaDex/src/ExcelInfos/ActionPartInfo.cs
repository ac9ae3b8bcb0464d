/*
 * Keeps an action part's cells in a list created empty at construction; only subclasses can
 * replace that list.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public class ActionPartInfo : IActionPartInfo
    {
        public ActionPartInfo()
        {
            Cells = new List<IActionCellInfo>();
        }
        public IList<IActionCellInfo> Cells
        {
            get;
            protected set;
        }
    }
}
