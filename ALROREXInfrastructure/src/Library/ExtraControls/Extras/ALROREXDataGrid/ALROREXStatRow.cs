/*
 * Stat-row counterpart of the filter row: it inherits the application's StatRow style unless a
 * style is already set, and takes its cells from XAML through IAddChild.
 */
using System.Windows;
using System.Windows.Markup;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ALROREXStatRow : StatRow, IAddChild
    {
        public ALROREXStatRow()
        {
            // The new style targets this type and is based on the style stored under the StatRow
            // type key; if no such resource exists, BasedOn is null.
            if (Style == null)
                Style = new Style(typeof(ALROREXStatRow), Application.Current.Resources[typeof(StatRow)] as Style);
        }

        /// <summary>
        /// Children from XAML that are not ALROREXStatCell are dropped silently.
        /// </summary>
        void IAddChild.AddChild(object value)
        {
            var cell = value as ALROREXStatCell;
            if (cell != null)
                Cells.Add(cell);
        }

        void IAddChild.AddText(string text)
        {
        }
    }
}
