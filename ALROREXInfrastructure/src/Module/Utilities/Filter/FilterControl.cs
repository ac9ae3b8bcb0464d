/*
 * Declares three attached properties that are read and written through IFilterControl instances.
 * FieldName names the entity member that a control filters on, FilterContainer links the control
 * to a container, and NoFilter is a flag that defaults to false. Every accessor casts the control
 * to DependencyObject, so an IFilterControl that is not a DependencyObject throws
 * InvalidCastException.
 */
using System;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public static class FilterControl
    {
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.RegisterAttached("FieldName", typeof(String), typeof(IFilterControl));

        public static string GetFieldName(IFilterControl obj)
        {
            return (string)((DependencyObject)obj).GetValue(FilterControl.FieldNameProperty);
        }

        public static void SetFieldName(IFilterControl obj, string value)
        {
            ((DependencyObject)obj).SetValue(FilterControl.FieldNameProperty, value);
        }

        public static readonly DependencyProperty FilterContainerProperty =
            DependencyProperty.RegisterAttached("FilterContainer", typeof(FilterContainer), typeof(IFilterControl));

        public static FilterContainer GetFilterContainer(IFilterControl obj)
        {
            return (FilterContainer)((DependencyObject)obj).GetValue(FilterControl.FilterContainerProperty);
        }

        public static void SetFilterContainer(IFilterControl obj, FilterContainer value)
        {
            ((DependencyObject)obj).SetValue(FilterControl.FilterContainerProperty, value);
            // Setting the container also registers the control with it. A null value throws
            // NullReferenceException after the property has already been stored, and each call
            // registers the control again.
            value.AddChildFilter(obj);
        }

        public static readonly DependencyProperty NoFilterProperty =
            DependencyProperty.RegisterAttached("NoFilter", typeof(Boolean), typeof(IFilterControl), new PropertyMetadata(false));

        public static bool GetNoFilter(IFilterControl obj)
        {
            return (bool)((DependencyObject)obj).GetValue(FilterControl.NoFilterProperty);
        }

        public static void SetNoFilter(IFilterControl obj, bool value)
        {
            ((DependencyObject)obj).SetValue(FilterControl.NoFilterProperty, value);
        }
    }
}
