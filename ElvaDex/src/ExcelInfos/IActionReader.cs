/*
 * Extends a reader with a factory that builds an action cell from a row, a column and key text.
 */
namespace ElvaDex.ExcelInfos
{
    public interface IActionReader : IExcelReader
    {
        IActionCellInfo CreateContainer(int row, int column, string keyText);
    }
}
