// Stand-in for Assergs.Windows (ribbon and Office-style window library) by Assergs, which no package registry here serves: only what this project calls.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Assergs.Windows
{
    /// <summary>A child window shown inside a ToolWindowDockPanel.</summary>
    public class ToolWindow : HeaderedContentControl
    {
        /// <summary>The panel laid over the main window that modal tool windows use.</summary>
        public static Panel ModalContainerPanel { get; set; }

        public bool IsMaximized { get; set; }
    }

    /// <summary>Hosts the open tool windows as its children.</summary>
    public class ToolWindowDockPanel : DockPanel
    {
        public static readonly RoutedUICommand MaximizeAllWindowsCommand =
            new RoutedUICommand("Maximize all windows", "MaximizeAllWindows", typeof(ToolWindowDockPanel));

        public static readonly RoutedUICommand RestoreAllWindowsCommand =
            new RoutedUICommand("Restore all windows", "RestoreAllWindows", typeof(ToolWindowDockPanel));

        public IEnumerable<ToolWindow> OpenedWindows
        {
            get { return Children.OfType<ToolWindow>().ToList(); }
        }

        /// <summary>Adds the window if it is not open yet and brings it in front of the others.</summary>
        public void ShowWindow(ToolWindow window)
        {
            if (!Children.Contains(window)) Children.Add(window);
            SetZIndex(window, Children.Count);
        }

        public void MaximizeAllWindows()
        {
            foreach (ToolWindow window in OpenedWindows) window.IsMaximized = true;
        }

        public void RestoreAllWindows()
        {
            foreach (ToolWindow window in OpenedWindows) window.IsMaximized = false;
        }
    }
}
