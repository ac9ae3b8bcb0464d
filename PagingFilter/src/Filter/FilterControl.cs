/*
 * Declares two attached properties for filter controls. FieldName holds the entity member path a
 * control filters on and is read when clauses are built. FilterContainer's setter also registers
 * the control with that container. The accessors take IFilterControl but cast it to
 * DependencyObject, so an implementation that is not a DependencyObject throws
 * InvalidCastException.
 */
using System.Windows;

namespace PagingFilter.Filter
{
    public static class FilterControl
    {
        public static readonly DependencyProperty FieldNameProperty = DependencyProperty.RegisterAttached("FieldName", typeof(string), typeof(IFilterControl));

        public static string GetFieldName(IFilterControl obj)
        {
            return (string)((DependencyObject)obj).GetValue(FieldNameProperty);
        }

        public static void SetFieldName(IFilterControl obj, string value)
        {
            ((DependencyObject)obj).SetValue(FieldNameProperty, value);
        }

        public static readonly DependencyProperty FilterContainerProperty = DependencyProperty.RegisterAttached("FilterContainer", typeof(FilterContainer), typeof(IFilterControl));

        public static FilterContainer GetFilterContainer(IFilterControl obj)
        {
            return (FilterContainer)((DependencyObject)obj).GetValue(FilterContainerProperty);
        }

        public static void SetFilterContainer(IFilterControl obj, FilterContainer value)
        {
            ((DependencyObject)obj).SetValue(FilterContainerProperty, value);
            // Because the control is registered here, value must not be null.
            value.AddChildFilter(obj);
        }
    }
}
