/*
 * Flattens trees of cell infos into lists of leaves: multi-action containers and composite data
 * cells are replaced, recursively, by their children.
 */
using System.Collections.Generic;
namespace ElvaDex.ExcelInfos
{
    public class CellInfoHelper
    {
        public static IList<IActionCellInfo> GetActionCellInfos(IList<IActionCellInfo> cells)
        {
            var results = new List<IActionCellInfo>();
            foreach (var cell in cells)
            {
                if (cell is IMultiActionInfo)
                {
                    // The container itself is not kept. Example: [A, Multi(B, Multi(C))] becomes
                    // [A, B, C].
                    var list = CellInfoHelper.GetActionCellInfos((cell as IMultiActionInfo).ChildrenActionCellInfo);
                    results.AddRange(list);
                }
                else
                    results.Add(cell);
            }
            return results;

        }

        public static IList<IDataCellInfo> GetDataCellInfos(IList<IDataCellInfo> cells)
        {
            var results = new List<IDataCellInfo>();

            foreach (var cell in cells)
            {
                // The same recursion applies to composite data cells; a composite with no children
                // contributes nothing.
                if (cell is CompositeCellInfo)
                {
                    var list = CellInfoHelper.GetDataCellInfos((cell as CompositeCellInfo).Children);
                    results.AddRange(list);
                }
                else
                    results.Add(cell);
            }

            return results;
        }
    }
}
