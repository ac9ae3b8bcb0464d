/*
 * Holds the parent control and the six elements that invoke the paging commands First, Pre, Next,
 * Last, Goto and Refresh, all fixed at construction.
 */
using System.Windows;
using ALROREX.Infrastructure.Interface;


namespace ALROREX.Infrastructure.Module.Utilities.PageNavigator2
{
    public class Paging_UIControls_Holder
    {
        public ALROREX_UserControl Parent { get; protected set; }

        /// <summary>
        /// The constructor never sets this, so it stays null unless a subclass assigns it through
        /// the protected setter.
        /// </summary>
        public Visibility? DisabledDisplay { get; protected set; }

        public FrameworkElement FirstInvoker { get; protected set; }

        public FrameworkElement PreInvoker { get; protected set; }

        public FrameworkElement NextInvoker { get; protected set; }

        public FrameworkElement LastInvoker { get; protected set; }

        public FrameworkElement GotoInvoker { get; protected set; }

        public FrameworkElement RefreshInvoker { get; protected set; }

        public Paging_UIControls_Holder(
            ALROREX_UserControl Parent,
            FrameworkElement FirstInvoker,
            FrameworkElement PreInvoker,
            FrameworkElement NextInvoker,
            FrameworkElement LastInvoker,
            FrameworkElement GotoInvoker,
            FrameworkElement RefreshInvoker
            )
        {
            // Values are stored as given, so any invoker may be null.
            this.Parent = Parent;
            this.FirstInvoker = FirstInvoker;
            this.PreInvoker = PreInvoker;
            this.NextInvoker = NextInvoker;
            this.LastInvoker = LastInvoker;
            this.GotoInvoker = GotoInvoker;
            this.RefreshInvoker = RefreshInvoker;
        }
    }
}
