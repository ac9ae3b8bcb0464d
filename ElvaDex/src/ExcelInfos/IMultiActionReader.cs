/*
 * An action reader that holds child action readers; its CreateContainer repeats the inherited
 * signature, so one method satisfies both.
 */
using System.Collections;
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public interface IMultiActionReader : IActionReader,IExcelReader
    {
        IActionCellInfo CreateContainer(int row, int column, string keyText);

        IList<IActionReader> Children
        { get; }
    }
}
