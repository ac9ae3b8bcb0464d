/*
 * Shows a control in a modal window and puts it back, finds the window above a control, and
 * switches the controls inside panels between locked and usable. CreateAndShowWidows detaches the
 * control from its Panel, ContentControl or Decorator host before showing it. It gives the dialog
 * the icon of the host window that GetWindowParent finds by walking Parent links. After the dialog
 * closes, it returns the control to that same host. The two panel methods recurse only into nested
 * panels, so a control inside any other container is set as a whole.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Controls {
    public static class WindowsHelper {
        public static void CreateAndShowWidows(UserControl userControl, string sTitle) {
            var window = new Window {
                Height = 400,
                Width = 600,
                Icon = GetWindowParentIcon(userControl)
            }; 
            var currentParent = userControl.Parent;
            // The position is taken before removal so the control can go back into the same slot
            // of the panel.
            int index = currentParent is Panel ? ((Panel)currentParent).Children.IndexOf(userControl) : -1;
            // A WPF element can have only one logical parent, so it must leave its host before it
            // can become the window's content.
            if (currentParent is Panel) ((Panel)currentParent).Children.Remove(userControl);
            else if (currentParent is ContentControl) ((ContentControl)currentParent).Content = null;
            else if (currentParent is Decorator) ((Decorator)currentParent).Child = null;
            window.Content = userControl;
            // ShowDialog blocks until the window is closed, so the restore below runs only after
            // the user is done.
            window.ShowDialog();
            // The control goes back to the host it was taken from once the window is closed.
            window.Content = null;
            // Inserting at the saved index keeps the order of the panel's children; a host of any
            // other kind gets nothing back.
            if (currentParent is Panel) ((Panel)currentParent).Children.Insert(index, userControl);
            else if (currentParent is ContentControl) ((ContentControl)currentParent).Content = userControl;
            else if (currentParent is Decorator) ((Decorator)currentParent).Child = userControl;
        }

        public static System.Windows.Media.ImageSource GetWindowParentIcon(UserControl userControl) {
            Window window = GetWindowParent(userControl);
            return window != null ? window.Icon : null;
        }

        /// <summary>
        /// Walks up logical parents until one is a Window subclass; the search ends with null at a
        /// parent that is missing or not a FrameworkElement.
        /// </summary>
        public static Window GetWindowParent(FrameworkElement userControl) {
            if (userControl == null) return null;
            DependencyObject parent = userControl.Parent;
            if (parent == null) return null;
            var type = parent.GetType();
            if (type.IsSubclassOf(typeof (Window))) return (Window) parent;
            if(type.IsSubclassOf(typeof(FrameworkElement))) return GetWindowParent((FrameworkElement)parent);
            return null;
        }
    }

    public static class PanelControlHelper {
        /// <summary>
        /// Nested panels are handled by recursion and are not disabled themselves; TabControls are
        /// skipped, TextBoxes become read-only, and any other element is disabled.
        /// </summary>
        public static void SetDisableAndReadOnlyForChildControl(this Panel parent) {
            if (parent.Children == null || parent.Children.Count == 0) return;

            foreach (UIElement uiElement in parent.Children) {
                var type = uiElement.GetType();
                if(type.IsSubclassOf(typeof(Panel))) {
                    SetDisableAndReadOnlyForChildControl((Panel) uiElement);
                    continue;
                }
                if (type.IsAssignableFrom(typeof (TabControl))) { continue;}
                
                // IsAssignableFrom is true for TextBox itself and its base types, not for classes
                // derived from it, so a derived text box falls to the disable branch.
                if (type.IsAssignableFrom(typeof(TextBox)))
                    uiElement.SetValue(TextBoxBase.IsReadOnlyProperty, true);
                else
                    uiElement.SetValue(UIElement.IsEnabledProperty, false);
            }
        }

        /// <summary>
        /// The reverse of the method above, except that every element, nested panels and
        /// TabControls included, also gets IsEnabled set to true.
        /// </summary>
        public static void SetEnableForChildControl(this Panel parent) {
            if (parent.Children == null || parent.Children.Count == 0) return;

            foreach (UIElement uiElement in parent.Children) {
                var type = uiElement.GetType();
                if (type.IsSubclassOf(typeof(Panel)))
                {
                    SetEnableForChildControl((Panel)uiElement);
                }
                else if (type.IsAssignableFrom(typeof (TextBox))) {
                    uiElement.SetValue(TextBoxBase.IsReadOnlyProperty, false);
                }
                uiElement.SetValue(UIElement.IsEnabledProperty, true);
            }
        }
    }
}
