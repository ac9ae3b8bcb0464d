/*
 * Gives each cell a settable relative row index and column index, shared by data cells and action
 * cells.
 */
namespace ElvaDex.ExcelInfos
{
    public interface ICellInfo
    {
        int RelativeRowIndex
        { get; set; }

        int ColumnIndex
        { get; set; }
    }
}
