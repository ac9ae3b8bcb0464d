using System.Windows.Controls;

namespace ChartHelper
{
    /// <summary>
    /// The chart window the report command bars open from a grid: a VMChart over the rows the grid
    /// shows.
    /// </summary>
    public class View_VMChart : UserControl
    {
        private readonly VMChart chart = new VMChart();

        public View_VMChart()
        {
            Content = chart;
        }

        /// <summary>
        /// The chart takes the grid's current rows (after its filter and sort) as its data.
        /// </summary>
        public void SetDataSource(ItemsControl grid)
        {
            chart.DataContext = grid == null ? null : grid.Items;
        }
    }
}
