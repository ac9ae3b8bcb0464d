/*
 * Extension helpers that wire WPF commands and data bindings in code instead of XAML.
 * AssignCondition gives a button its own new RoutedCommand, whose Executed and CanExecute handlers
 * sit on a parent element. Inside such a CanExecute handler, the Sync and OnCanExecute methods
 * copy the outcome onto the element that raised the query. The Bind methods each build one Binding
 * on a named property of a source element, with an optional converter, and pass it to
 * BindProperties, which applies that single Binding to every target. Several pairs of Bind__
 * methods build identical bindings under different names.
 */
namespace ALROREX.Infrastructure.Module.Utilities.CommandBinding
{
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;

    using ALROREX.Infrastructure.Library.Controls;
    using ALROREX.Infrastructure.Module.Utilities.Converters;

    public static class CommandBindingHelper
    {
        // ----------------------------------------------------------
        // Simple assgin a condition to a buttom
        //	by default the button is enable, enable CanExecute
        // for complex cases disable this method by
        //	SyncCondition without executed event
        // ----------------------------------------------------------
        public static void AssignCondition(this UIElement parent, System.Windows.Controls.Primitives.ButtonBase button, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecuted)
        {
            // ------------------
            // create a new command
            // ------------------
            var oRoutedCommand = new RoutedCommand();

            // -------------
            // create and add the CommandBinding
            // -------------
            parent.CommandBindings.Add(new CommandBinding(oRoutedCommand, executed, canExecuted));

            // -----------------------
            // assign the command to the button
            // -----------------------
            button.Command = oRoutedCommand;
        }

        // ----------------------------------------------------------
        // The visibilty and the enable flag of the source control
        // are synced with flag CanExecute
        // ----------------------------------------------------------
        public static void SyncButtonVisibilityWithRoutedCommand(this CanExecuteRoutedEventArgs e)
        {
            // The cast throws InvalidCastException if the query did not start at a
            // FrameworkElement, such as the button given to AssignCondition.
            var oFramework = (FrameworkElement)e.OriginalSource;
            // Collapsed rather than Hidden, so an element whose command cannot run also gives up
            // its layout space.
            oFramework.Visibility = e.CanExecute ? Visibility.Visible : Visibility.Collapsed;
        }

        public static void SyncButtonEnabledWithRoutedCommand(this CanExecuteRoutedEventArgs e)
        {
            var oFramework = (FrameworkElement)e.OriginalSource;
            // Only IsEnabled changes; the element stays visible whatever CanExecute is.
            oFramework.IsEnabled = e.CanExecute;
        }

        public static void SyncButtonVisibilityWith(this CanExecuteRoutedEventArgs e, bool bVisible)
        {
            var oFramework = (FrameworkElement)e.OriginalSource;
            // Visibility follows the caller's flag alone; e.CanExecute is neither read nor changed
            // here.
            oFramework.Visibility = bVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public static void OnCanExecute_SyncButtonVisibility(this CanExecuteRoutedEventArgs e, bool bVisible, bool bRequiredToEnabled)
        {
            // CanExecute is true only when both flags are true; with bVisible = true and
            // bRequiredToEnabled = false the element stays visible but its command cannot run, and
            // with bVisible = false it is collapsed and cannot run.
            e.CanExecute = bVisible && bRequiredToEnabled;

            var oFramework = (FrameworkElement)e.OriginalSource;
            oFramework.Visibility = bVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        // ----------------------------------------------------------
        /// use extensions for Source and target
        /// an use extensions shareconvert
        // ----------------------------------------------------------
        public static void BindProperties(Binding bindingShare, DependencyProperty targetpropertyShare, params FrameworkElement[] targets)
        {
            // One Binding instance is reused for every target, which WPF allows because each
            // SetBinding creates its own BindingExpression; an empty targets list binds nothing.
            foreach (var target in targets)
            {
                target.SetBinding(targetpropertyShare, bindingShare);
            }
        }

        public static void BindPropertiesTo(this FrameworkElement source, string sSourcePropertyName, DependencyProperty targetpropertyShare, params FrameworkElement[] targets)
        {
            // The path names a property on the source element, and setting Source explicitly means
            // the targets' DataContext plays no part in the binding.
            var binding = new Binding(sSourcePropertyName);
            binding.Source = source;

            BindProperties(binding, targetpropertyShare, targets);
        }

        public static void BindNotBoolPropertiesTo(this FrameworkElement source, string sSourcePropertyName, DependencyProperty targetpropertyShare, params FrameworkElement[] targets)
        {
            var binding = new Binding(sSourcePropertyName);
            binding.Source = source;
            // NotBooleanConverter sits between the source property and every target, so all
            // targets receive the converted value, not the raw one.
            binding.Converter = new NotBooleanConverter();

            BindProperties(binding, targetpropertyShare, targets);
        }

        public static void BindBoolPropertiesToVisibility(this FrameworkElement source, string sSourcePropertyName, params FrameworkElement[] targets)
        {
            var binding = new Binding(sSourcePropertyName);
            binding.Source = source;
            binding.Converter = new VisiblityConverter();
            // The target property is fixed to Visibility here, so callers pass only the source
            // property name and the targets.
            BindProperties(binding, UIElement.VisibilityProperty, targets);
        }

        public static void BindBoolPropertiesToVisibilityCollapse(this FrameworkElement source, string sSourcePropertyName, params FrameworkElement[] targets)
        {
            var binding = new Binding(sSourcePropertyName);
            binding.Source = source;
            binding.Converter = new VisiblityCollapseConverter();
            BindProperties(binding, UIElement.VisibilityProperty, targets);
        }

        public static void BindNotBoolPropertiesToVisibility(this FrameworkElement source, string sSourcePropertyName, params FrameworkElement[] targets)
        {
            var binding = new Binding(sSourcePropertyName);
            binding.Source = source;
            binding.Converter = new HiddenVisiblityConverter();
            BindProperties(binding, UIElement.VisibilityProperty, targets);
        }

        public static void BindNotNullPropertiesToBool(this FrameworkElement source, string sSourcePropertyName, DependencyProperty targetpropertyShare, params FrameworkElement[] targets)
        {
            var binding = new Binding(sSourcePropertyName);
            binding.Source = source;
            binding.Converter = new NotNullToBoolConverter();

            BindProperties(binding, targetpropertyShare, targets);
        }

        public static void BindNullPropertiesToBool(this FrameworkElement source, string sSourcePropertyName, DependencyProperty targetpropertyShare, params FrameworkElement[] targets)
        {
            var binding = new Binding(sSourcePropertyName);
            binding.Source = source;
            binding.Converter = new NullToBoolConverter();

            BindProperties(binding, targetpropertyShare, targets);
        }

        ///// <summary>
        ///// to set the visible or hidden directly at a control
        ///// </summary>
        ///// <param name="source"></param>
        ///// <param name="targets"></param>
        public static void Bind__if_IsEnabled_then_Show(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // Binds each target's Visibility to the source's IsEnabled through VisiblityConverter.
            BindProperties(new Binding("IsEnabled") { Source = source, Converter = new VisiblityConverter() }, UIElement.VisibilityProperty, targets);
        }

        public static void Bind__if_IsDisabled_then_Hide(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // Builds the same binding as Bind__if_IsEnabled_then_Show, so the two calls give the
            // same result.
            BindProperties(new Binding("IsEnabled") { Source = source, Converter = new VisiblityConverter() }, UIElement.VisibilityProperty, targets);
        }

        public static void Bind__if_IsDisabled_then_Show(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // Same shape as the Show/Hide pair above, but with HiddenVisiblityConverter in place
            // of VisiblityConverter.
            BindProperties(new Binding("IsEnabled") { Source = source, Converter = new HiddenVisiblityConverter() }, UIElement.VisibilityProperty, targets);
        }

        public static void Bind__if_IsEnabled_then_Hide(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // Identical to Bind__if_IsDisabled_then_Show.
            BindProperties(new Binding("IsEnabled") { Source = source, Converter = new HiddenVisiblityConverter() }, UIElement.VisibilityProperty, targets);
        }

        public static void Bind__if_IsEnabled_then_Enable(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // No converter is set, so each target's IsEnabled receives the source's IsEnabled
            // value unchanged.
            BindProperties(new Binding("IsEnabled") { Source = source }, UIElement.IsEnabledProperty, targets);
        }

        public static void Bind__if_IsDisabled_then_Disable(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // Identical to Bind__if_IsEnabled_then_Enable.
            BindProperties(new Binding("IsEnabled") { Source = source }, UIElement.IsEnabledProperty, targets);
        }

        public static void Bind__if_IsEnabled_then_Disable(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // Routes the source's IsEnabled through NotBooleanConverter before it reaches each
            // target's IsEnabled.
            BindProperties(new Binding("IsEnabled") { Source = source, Converter = new NotBooleanConverter() }, UIElement.IsEnabledProperty, targets);
        }

        public static void Bind__if_IsDisabled_then_Enable(this FrameworkElement source, params FrameworkElement[] targets)
        {
            // Identical to Bind__if_IsEnabled_then_Disable.
            BindProperties(new Binding("IsEnabled") { Source = source, Converter = new NotBooleanConverter() }, UIElement.IsEnabledProperty, targets);
        }
        ///// <summary>
        ///// The IsEnabled of the children of the target controls depends on the IsEnabled of the source control
        ///// </summary>
        ///// <param name="source"></param>
        ///// <param name="targets"></param>
        public static void Bind__if_IsEnabled_then_EnableChildrenOf(this FrameworkElement source, params ControlLocker[] targets)
        {
            // The ControlLocker[] array is passed where FrameworkElement[] is expected through
            // array covariance, which requires ControlLocker to derive from FrameworkElement; the
            // binding target is ControlLocker.ChildrenIsEnabledProperty.
            BindPropertiesTo(source, "IsEnabled", ControlLocker.ChildrenIsEnabledProperty, targets);
        }

        public static void Bind__if_IsDisabled_then_DisableChildrenOf(this FrameworkElement source, params ControlLocker[] targets)
        {
            // Same call as Bind__if_IsEnabled_then_EnableChildrenOf.
            BindPropertiesTo(source, "IsEnabled", ControlLocker.ChildrenIsEnabledProperty, targets);
        }

        public static void Bind__if_IsDisabled_then_EnableChildrenOf(this FrameworkElement source, params ControlLocker[] targets)
        {
            // Same as the children binding above, but through NotBooleanConverter via
            // BindNotBoolPropertiesTo.
            BindNotBoolPropertiesTo(source, "IsEnabled", ControlLocker.ChildrenIsEnabledProperty, targets);
        }

        public static void Bind__if_IsEnabled_then_DisableChildrenOf(this FrameworkElement source, params ControlLocker[] targets)
        {
            // Same call as Bind__if_IsDisabled_then_EnableChildrenOf.
            BindNotBoolPropertiesTo(source, "IsEnabled", ControlLocker.ChildrenIsEnabledProperty, targets);
        }

        ///// <summary>
        ///// based on IsEnabled
        ///// </summary>
        ///// <param name="targets"></param>
        public static void Bind__CollapseIfDisabled(params FrameworkElement[] targets)
        {
            // Each target is both source and target, so its own Visibility is bound to its own
            // IsEnabled through VisiblityConverter.
            foreach (var target in targets)
            {
                target.BindBoolPropertiesToVisibility("IsEnabled", target);
            }
        }

        ///// <summary>
        ///// // based on IsEnabled
        ///// </summary>
        ///// <param name="targets"></param>
        public static void Bind__HiddenIfDisabled(params FrameworkElement[] targets)
        {
            foreach (var target in targets)
            {
                // Uses the same call and converter as Bind__CollapseIfDisabled, so both methods
                // produce the same binding.
                target.BindBoolPropertiesToVisibility("IsEnabled", target);
            }
        }
    }
}
