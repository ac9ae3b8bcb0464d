using System.Windows;

namespace Utilities.Filter
{
    public static class FilterControl
    {
        /// <summary>
        /// Attached property giving the column name that AddFilter writes into the filter text.
        /// </summary>
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.RegisterAttached("FieldName", typeof(string), typeof(IFilterControl));
        public static string GetFieldName(IFilterControl obj) { return (string)((DependencyObject)obj).GetValue(FieldNameProperty); }
        public static void SetFieldName(IFilterControl obj, string value) { ((DependencyObject)obj).SetValue(FieldNameProperty, value); }

        /// <summary>
        /// Sử dụng Page.Resources, ko thể global vì nếu sử dụng trong Application.Resources thì 2 cửa sổ sẽ xảy ra lỗi: - Thêm bớt con ở 2 cửa sổ xảy ra bug nhiều con
        /// </summary>
        public static readonly DependencyProperty FilterContainerProperty =
            DependencyProperty.RegisterAttached("FilterContainer", typeof(FilterContainer), typeof(IFilterControl));
        public static FilterContainer GetFilterContainer(IFilterControl obj) { return (FilterContainer)((DependencyObject)obj).GetValue(FilterContainerProperty); }
        public static void SetFilterContainer(IFilterControl obj, FilterContainer value)
        { 
            ((DependencyObject)obj).SetValue(FilterContainerProperty, value);
            // Setting the container also registers the control with it, so value must not be null;
            // setting it twice registers twice.
            value.AddChildFilter(obj);
        }
    }
}
