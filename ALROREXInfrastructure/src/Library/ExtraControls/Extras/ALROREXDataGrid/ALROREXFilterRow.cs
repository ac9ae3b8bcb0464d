/*
 * A filter row for the Xceed data grid that falls back to the application's FilterRow style and
 * accepts FilterCell children from XAML; other children and text content are ignored.
 */
using System.Windows;
using System.Windows.Markup;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ALROREXFilterRow : FilterRow, IAddChild
    {
        public ALROREXFilterRow()
        {
            // Implicit styles match the exact type, so without this the derived row would not pick
            // up the FilterRow style; a style already set is kept.
            if (Style == null)
                Style = new Style(typeof(ALROREXFilterRow), Application.Current.Resources[typeof(FilterRow)] as Style);
        }

        #region IAddChild Members

        void IAddChild.AddChild(object value)
        {
            var cell = value as FilterCell;
            if (cell != null)
                Cells.Add(cell);
        }

        void IAddChild.AddText(string text)
        {
        }

        #endregion
    }
}
