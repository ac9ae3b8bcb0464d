namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 单元格 The position of a configured cell: RelativeRowIndex within its zone, ColumnIndex on
    /// the sheet.
    /// </summary>
    public class CellInfo : ICellInfo
    {
        public CellInfo()
        { }

        public CellInfo(int relativeRowIndex, int columnIndex)
        {
            RelativeRowIndex = relativeRowIndex;
            ColumnIndex = columnIndex;
        }

        public int RelativeRowIndex
        { get; set; }

        public int ColumnIndex
        { get; set; }
    }
}
