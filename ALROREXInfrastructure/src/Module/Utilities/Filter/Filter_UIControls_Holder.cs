/*
 * Holds the parent user control and the optional UI elements that trigger filtering and clearing.
 * Filter_PolarUnit reads these to create its cell invokers and skips any element left null.
 */
using System.Windows;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class Filter_UIControls_Holder
    {
        public ALROREX_UserControl Parent { get; protected set; }
        public Visibility? DisabledDisplay { get; protected set; }

        public FrameworkElement FilterInvoker { get; protected set; }
        public FrameworkElement ClearInvoker { get; protected set; }

        public Filter_UIControls_Holder(ALROREX_UserControl Parent, FrameworkElement FilterInvoker, FrameworkElement ClearInvoker)
        {
            this.Parent = Parent;
            this.FilterInvoker = FilterInvoker;
            this.ClearInvoker = ClearInvoker;
        }
    }
}
