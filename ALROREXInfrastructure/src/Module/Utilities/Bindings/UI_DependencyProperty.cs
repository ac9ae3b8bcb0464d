/*
 * Pairs an element with the dependency property UpdateSource and UpdateTarget should use for it.
 */
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Bindings
{
    public class UI_DependencyProperty
    {
     public FrameworkElement UI { get; set; }
     public DependencyProperty DependencyProperty { get; set; }
    }
}
