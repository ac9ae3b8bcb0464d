/*
 * A tab item whose template can hold a Button named PART_Close. Clicking that button raises the
 * bubbling CloseTab routed event from this tab item, so any ancestor can handle it with one
 * handler for all of its tabs.
 */
using System.Windows.Controls;
using System.Windows;

namespace Controls
{
    public class CloseableTabItem : TabItem
    {
        public static readonly RoutedEvent CloseTabEvent;

        static CloseableTabItem()
        {
            CloseTabEvent = EventManager.RegisterRoutedEvent("CloseTab", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CloseableTabItem));
            // WPF finds the default style keyed by this type, so the PART_Close template must come
            // from a style for CloseableTabItem.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CloseableTabItem), new FrameworkPropertyMetadata(typeof(CloseableTabItem)));
        }

        public event RoutedEventHandler CloseTab
        {
            add { AddHandler(CloseTabEvent, value); }
            remove { RemoveHandler(CloseTabEvent, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var closeButton = GetTemplateChild("PART_Close") as Button;
            // If the template has no PART_Close part, or the part is not a Button, nothing is
            // wired and CloseTab is never raised.
            if (closeButton != null)
                closeButton.Click += new RoutedEventHandler(closeButton_Click);
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CloseTabEvent, this));
        }
    }
}
