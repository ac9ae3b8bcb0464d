/*
 * Builds a WPF style for the Xceed data grid's AutoFilterControl in which each distinct value in
 * the filter list is shown through a plain TextBlock. The getter creates a new Style on every
 * read, so callers never share one instance.
 */
using System.Windows;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ALROREXDataGridFilterHelper
    {
        public static Style AutoFilterControlStyle
        {
            get
            {
                // Create the style
                var style = new Style(typeof(AutoFilterControl));

                // Create content template
                var template = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
                // A Binding with no path binds to the data context itself, so the TextBlock shows
                // the distinct value as text.
                template.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding());
                var setter1 = new DataTemplate(typeof(System.Windows.Controls.TextBlock)) { VisualTree = template };

                var setter = new Setter(AutoFilterControl.DistinctValueItemTemplateProperty, setter1);
                style.Setters.Add(setter);

                return style;
            }
        }
    }
}
