using System.Windows.Controls;

namespace ChartHelper
{
    /// <summary>
    /// The chart area that SupermartChart's Chart_DoanhThu places below its filters
    /// (chart:VMChart in its XAML); it is given no data yet.
    /// </summary>
    public class VMChart : UserControl
    {
    }
}
