/*
 * Applies and clears list filters for a paged view. Filter asks a FilterContainer to fill a
 * PageFilterInfo, copies its filter expression and parameters into the shared RequestInfo, and
 * refreshes the PagingNavigator. ClearFilter resets the controls and empties the same RequestInfo
 * fields before refreshing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Utilities.Paging;
using Utilities.Shared;

namespace Utilities.Filter
{
    public static class FilterControlHelper
    {
        /// <summary>
        /// Shared tokens for composing filter expression text: a parameter marker, logical and
        /// equality operators, negation and method-call punctuation.
        /// </summary>
        public const string ParamKeyWord = "@";
        public const string AndKeyWord = " && ";
        public const string OrKeyWord = " || ";
        public const string EqualKeyWord = " == ";
        public const string StartFunctionKeyWord = ".";
        public const string BeginParamKeyWord = "(";
        public const string EndParamParamKeyWord = ")";
        public const string NotKeyWord = "!";

        public const string EqualsFunction = "Equals";
        public const string ContainsFunction = "Contains";
        public const string StartsWithFunction = "StartsWith";
        public const string EndsWithFunction = "EndsWith";
        public const string HasValueFunction = "HasValue";

        /// <summary>
        /// Binds propControl on control to propBinding on the binding object, using that object as
        /// the source.
        /// </summary>
        public static void SetBinding(DependencyObject control, DependencyProperty propControl, DependencyObject binding, DependencyProperty propBinding)
        {
            System.Windows.Data.Binding b = new System.Windows.Data.Binding();
            b.Source = binding;
            b.Path = new PropertyPath(propBinding);
            System.Windows.Data.BindingOperations.SetBinding(control, propControl, b);
        }

        public static void Filter(FilterContainer container, RequestInfo requestInfo, PagingNavigator pagingNavigatorSupport)
        {
            PageFilterInfo info = new PageFilterInfo();
            // A null container leaves the request and the view untouched.
            if (container != null)
            {
                // Starts again from the first page, since the old page index may lie beyond the
                // filtered result.
                requestInfo.PageIndex = 0;
                container.SetFilter(info);
                requestInfo.Filter = info.Filter;
                // Parameters are replaced rather than appended, so values from an earlier filter
                // do not carry over.
                requestInfo.FilterParams.Clear();
                requestInfo.FilterParams.AddRange(info.FilterParams.ToArray());
                pagingNavigatorSupport.Refresh(true);
            }
        }

        public static void ClearFilter(RequestInfo requestInfo, PagingNavigator pagingNavigatorSupport, params IFilterControl[] controls)
        {
            foreach (IFilterControl control in controls)
                control.ClearFilter();

            requestInfo.Filter = string.Empty;
            requestInfo.FilterParams.Clear();
            pagingNavigatorSupport.Refresh(true);
        }
    }
}
