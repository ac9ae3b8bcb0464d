/*
 * Extension methods that walk a panel's children recursively and switch them between a locked and
 * an editable state. TextBox elements are toggled through IsReadOnly and other elements through
 * IsEnabled, while nested panels are descended into rather than changed. A property that already
 * has a binding is left alone, so the binding keeps control of it.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace Controls.PanelHelper
{
    public static class PanelHelper
    {
        public static void SetDisableAndReadOnlyForChildControl(this Panel parent)
        {
            if (parent.Children == null || parent.Children.Count == 0) return;
            foreach (UIElement uie in parent.Children)
            {
                Type t = uie.GetType();
                // Only nested panels are recursed into. Other containers, such as a Border or
                // ContentControl, fall through and are disabled as a whole.
                if (t.IsSubclassOf(typeof(Panel)))
                {
                    SetDisableAndReadOnlyForChildControl((Panel)uie);
                    continue;
                }
                // IsAssignableFrom in this direction matches the exact TabControl type or one of
                // its base types, not classes derived from it. A matching element is skipped
                // entirely: it is neither disabled nor searched.
                if (t.IsAssignableFrom(typeof(TabControl)))
                {
                    continue;
                }
                // The same check direction applies here: only the exact TextBox type becomes
                // read-only, so it stays focusable and its text selectable. A class derived from
                // TextBox falls through and is disabled instead.
                if (t.IsAssignableFrom(typeof(TextBox)))
                {
                    TextBox textBox = uie as TextBox;
                    if (textBox.GetBindingExpression(TextBox.IsReadOnlyProperty) == null)
                    {
                        uie.SetValue(TextBox.IsReadOnlyProperty, true);
                    }
                    continue;
                }
                var ctrl = uie as FrameworkElement;
                if (ctrl == null || ctrl.GetBindingExpression(Control.IsEnabledProperty) == null)
                {
                    uie.SetValue(Control.IsEnabledProperty, false);
                }

            }

        }

        public static void SetEnableForChildControl(this Panel parent)
        {
            // The panel itself is enabled first, because WPF keeps the children of a disabled
            // element disabled whatever their own value is.
            parent.IsEnabled = true;
            if (parent.Children == null || parent.Children.Count == 0) return;
            FrameworkContentElement fcel = new FrameworkContentElement();
            foreach (UIElement uie in parent.Children)
            {
                Type t = uie.GetType();
                if (t.IsSubclassOf(typeof(Panel)))
                {
                    SetEnableForChildControl((Panel)uie);
                    continue;
                }
                if (t.IsAssignableFrom(typeof(TextBox)))
                {
                    TextBox textBox = uie as TextBox;
                    if (textBox.GetBindingExpression(TextBox.IsReadOnlyProperty) == null)
                    {
                        uie.SetValue(TextBox.IsReadOnlyProperty, false);
                    }
                    continue;
                }
                var ctrl = uie as FrameworkElement;
                if (ctrl == null || ctrl.GetBindingExpression(Control.IsEnabledProperty) == null)
                {
                    uie.SetValue(Control.IsEnabledProperty, true);
                }

            }
        }
    }
}
