// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Xceed.Wpf.DataGrid.Markup
{
    /// <summary>Gives a new binding, each call, to the Content of the cell that hosts the editor.</summary>
    public class CellEditorBindingExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding
            {
                Path = new PropertyPath("Content"),
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(Cell), 1),
                Mode = BindingMode.TwoWay
            };
        }
    }
}
