// Stand-in for SCSFContrib's WPF extensions of the Composite UI Application Block by the SCSFContrib project, which no package registry here serves: only what this project calls.
using System.Windows;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace SCSFContrib.CompositeUI.WPF.Workspaces
{
    /// <summary>
    /// How a WindowWorkspace shows a smart part; unset sizing leaves the window's defaults.
    /// </summary>
    public class WindowSmartPartInfo : ISmartPartInfo
    {
        public WindowSmartPartInfo(string title)
        {
            Title = title;
        }

        public string Title { get; set; }

        public SizeToContent? SizeToContent { get; set; }

        public ResizeMode? ResizeMode { get; set; }

        /// <summary>Shown with ShowDialog, so Show returns once the window is closed.</summary>
        public bool IsModal { get; set; }
    }

    /// <summary>
    /// How a TabWorkspace shows a smart part: the header object heads the tab, or else the title.
    /// </summary>
    public class TabSmartPartInfo : ISmartPartInfo
    {
        public TabSmartPartInfo(object header)
        {
            Header = header;
        }

        public object Header { get; set; }

        public string Title { get; set; }
    }
}
