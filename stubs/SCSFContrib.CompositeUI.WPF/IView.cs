// Stand-in for SCSFContrib's WPF extensions of the Composite UI Application Block by the SCSFContrib project, which no package registry here serves: only what this project calls.
using System;

namespace SCSFContrib.CompositeUI.WPF
{
    /// <summary>
    /// A view that a workspace asks before closing the window it shows it in.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Asked by the workspace (the sender) when the user closes the view's window; false
        /// keeps the window open.
        /// </summary>
        bool CloseView(object sender, EventArgs e);
    }
}
