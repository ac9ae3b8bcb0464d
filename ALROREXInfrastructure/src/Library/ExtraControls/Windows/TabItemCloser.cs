using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Library.ExtraControls.Windows
{
    /// <summary>
    /// Header of a view's tab in the main workspace: the title and a button that closes the view
    /// the tab holds.
    /// </summary>
    public class TabItemCloser : DockPanel, ITabItemCloser
    {
        private readonly Button _CloseButton;

        public TabItemCloser(string title)
        {
            Title = title;
            _CloseButton = new Button
            {
                Content = "\u00D7",
                ToolTip = "Close",
                Padding = new Thickness(3, 0, 3, 0),
                Margin = new Thickness(4, 0, 0, 0),
                Focusable = false
            };
            _CloseButton.Click += (sender, e) => CloseTabView();
            SetDock(_CloseButton, Dock.Right);
            Children.Add(_CloseButton);
            Children.Add(new TextBlock { Text = title, VerticalAlignment = VerticalAlignment.Center });
        }

        public string Title { get; private set; }

        /// <summary>
        /// Closes the view in the tab this header belongs to, through the view's own close logic.
        /// </summary>
        private void CloseTabView()
        {
            DependencyObject element = this;
            while (element != null && !(element is TabItem))
                element = VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element);
            var tabItem = element as TabItem;
            var view = tabItem == null ? null : tabItem.Content as ALROREX_UserControl;
            if (view != null)
                view.CloseView(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
