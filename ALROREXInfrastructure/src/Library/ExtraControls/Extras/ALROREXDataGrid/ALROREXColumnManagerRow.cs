using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// The header row the ALROREXDataGrid puts in its fixed headers; the grid and its columns find
    /// it in the visual tree by this type to switch auto-filter and align header cells.
    /// </summary>
    public class ALROREXColumnManagerRow : ColumnManagerRow
    {
    }
}
