// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
namespace Xceed.Wpf.DataGrid
{
    public class CellValidationContext
    {
        public CellValidationContext(object dataItem, Cell cell)
        {
            DataItem = dataItem;
            Cell = cell;
        }

        public object DataItem { get; private set; }
        public Cell Cell { get; private set; }
    }
}
