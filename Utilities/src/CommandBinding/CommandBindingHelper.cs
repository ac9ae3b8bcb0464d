/*
 * Wires WPF command routing and data binding from code. AssignCondition gives a button its own
 * RoutedCommand, whose Executed and CanExecute handlers live in the parent's CommandBindings. A
 * CanExecute handler can then call one of the Sync helpers to mirror its decision as the
 * visibility of the element that raised the query. BindPropertiesTo builds one Binding on a named
 * property of a source element and passes it to BindProperties, which applies it to several
 * targets.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Utilities.CommandBinding
{
    public static class CommandBindingHelper
    {
        #region Member
        // Each parameter points to different logic;
        // parameter(button) = UIElement
        // command -> check enable/disable by Event( tunnel & bubble -> CanExecuted)
        // event -> execute by ExecutedRoutedEventHandler
        public static void AssignCondition(this UIElement parent, ButtonBase button,
            ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecuted)
        {
            // Each call makes a new command, so two buttons wired to the same parent never share
            // handlers. The button's command events bubble upward, so parent must be the button or
            // one of its ancestors for the binding to be found.
            RoutedCommand routedCmd = new RoutedCommand();
            parent.CommandBindings.Add(new System.Windows.Input.CommandBinding(routedCmd, executed, canExecuted));
            button.Command = routedCmd;
        }

        public static void SyncButtonVisibilityWithRoutedCommand(this CanExecuteRoutedEventArgs e)
        {
            ((FrameworkElement)e.OriginalSource).Visibility = e.CanExecute ? Visibility.Visible : Visibility.Collapsed;
        }

        public static void SyncButtonVisibilityWith(this CanExecuteRoutedEventArgs e, bool bVisible)
        {
            ((FrameworkElement)e.OriginalSource).Visibility = bVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// A hidden button is also never executable. A visible one is enabled only when
        /// isEnable is true.
        /// </summary>
        public static void OnCanExecute_SyncButtonVisibility(this CanExecuteRoutedEventArgs e, bool isVisible = true, bool isEnable = true)
        {
            e.CanExecute = isVisible ? isEnable : false;
            ((FrameworkElement)e.OriginalSource).Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public static void BindProperties(Binding bindingShare, DependencyProperty targetpropertyShare, params FrameworkElement[] targets)
        {
            foreach (FrameworkElement target in targets)
                target.SetBinding(targetpropertyShare, bindingShare);
        }

        public static void BindPropertiesTo(this FrameworkElement source, string sSourcePropertyName, DependencyProperty targetpropertyShare,
            params FrameworkElement[] targets)
        {
            Binding bindingShare = new Binding(sSourcePropertyName) { Source = source };
            BindProperties(bindingShare, targetpropertyShare, targets);
        }

        #endregion
    }
}
