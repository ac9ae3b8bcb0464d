// Stand-in for SCSFContrib's WPF extensions of the Composite UI Application Block by the SCSFContrib project, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace SCSFContrib.CompositeUI.WPF.Workspaces
{
    public interface ITabWorkspace : IWorkspace
    {
    }

    /// <summary>
    /// Shows each smart part in a tab of its own.
    /// </summary>
    public class TabWorkspace : TabControl, ITabWorkspace
    {
        private readonly List<KeyValuePair<object, TabItem>> tabs = new List<KeyValuePair<object, TabItem>>();

        public ReadOnlyCollection<object> SmartParts
        {
            get { return tabs.Select(t => t.Key).ToList().AsReadOnly(); }
        }

        public void Show(object smartPart)
        {
            Show(smartPart, null);
        }

        /// <summary>
        /// A smart part already shown gets its tab selected (and its header changed when info is
        /// given); another gets a new tab.
        /// </summary>
        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            TabItem tab = tabs.Where(t => ReferenceEquals(t.Key, smartPart)).Select(t => t.Value).FirstOrDefault();
            if (tab == null)
            {
                tab = new TabItem { Content = smartPart };
                tabs.Add(new KeyValuePair<object, TabItem>(smartPart, tab));
                Items.Add(tab);
            }
            if (smartPartInfo != null)
            {
                TabSmartPartInfo tabInfo = smartPartInfo as TabSmartPartInfo;
                tab.Header = tabInfo != null && tabInfo.Header != null ? tabInfo.Header : smartPartInfo.Title;
            }
            SelectedItem = tab;
        }

        public void Close(object smartPart)
        {
            int index = tabs.FindIndex(t => ReferenceEquals(t.Key, smartPart));
            if (index < 0)
                return;
            TabItem tab = tabs[index].Value;
            tabs.RemoveAt(index);
            Items.Remove(tab);
            tab.Content = null;
        }
    }

    /// <summary>
    /// Shows each smart part in a window of its own. When the user closes a window whose smart
    /// part is an IView, the view is asked first (unless the view itself is closing it).
    /// </summary>
    public class WindowWorkspace : IWorkspace
    {
        private readonly List<KeyValuePair<object, Window>> windows = new List<KeyValuePair<object, Window>>();

        /// <summary>
        /// Set while a view closes its own window, so the workspace does not ask it again.
        /// </summary>
        public static bool CloseFunctionIsBeingCalledByALROREX_Usercontrol { get; set; }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return windows.Select(w => w.Key).ToList().AsReadOnly(); }
        }

        public void Show(object smartPart)
        {
            Show(smartPart, null);
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Window window = windows.Where(w => ReferenceEquals(w.Key, smartPart)).Select(w => w.Value).FirstOrDefault();
            if (window != null)
            {
                if (smartPartInfo != null)
                    window.Title = smartPartInfo.Title;
                window.Activate();
                return;
            }

            window = new Window { Content = smartPart };
            WindowSmartPartInfo windowInfo = smartPartInfo as WindowSmartPartInfo;
            if (smartPartInfo != null)
                window.Title = smartPartInfo.Title;
            if (windowInfo != null && windowInfo.SizeToContent.HasValue)
                window.SizeToContent = windowInfo.SizeToContent.Value;
            if (windowInfo != null && windowInfo.ResizeMode.HasValue)
                window.ResizeMode = windowInfo.ResizeMode.Value;
            window.Closing += (sender, e) =>
            {
                IView view = smartPart as IView;
                if (view != null && !CloseFunctionIsBeingCalledByALROREX_Usercontrol)
                    e.Cancel = !view.CloseView(this, EventArgs.Empty);
            };
            window.Closed += (sender, e) =>
            {
                windows.RemoveAll(w => ReferenceEquals(w.Value, window));
                window.Content = null;
            };
            windows.Add(new KeyValuePair<object, Window>(smartPart, window));
            if (windowInfo != null && windowInfo.IsModal)
                window.ShowDialog();
            else
                window.Show();
        }

        public void Close(object smartPart)
        {
            Window window = windows.Where(w => ReferenceEquals(w.Key, smartPart)).Select(w => w.Value).FirstOrDefault();
            if (window != null)
                window.Close();
        }
    }
}
