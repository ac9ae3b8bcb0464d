/*
 * Helpers that walk a WPF Panel tree to find IFilterControl elements, then either clear them or
 * collect them into a FilterContainer, and that turn the collected controls into a LINQ predicate.
 * The walk is depth-first over Panel.Children: an element implementing IFilterControl is taken and
 * not searched further, any other Panel is descended into, and other elements are skipped.
 * GetExpressionFilter<TEntity>(Panel) builds a fresh container on each call, fills it with
 * GetChildFilterControl and hands it to the container overload. That overload lets each control
 * add its lambda to one FilterRequest<TEntity> and returns the combined client expression.
 */
using Shared.Filter;
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace PagingFilter.Filter
{
    public static class FilterContainerHelper
    {
        public static void ClearFilter(this Panel panel)
        {
            if (panel == null) return;
            if (panel.Children == null || panel.Children.Count == 0) return;
            IFilterControl f;
            Panel p;
            foreach (UIElement ctl in panel.Children)
            {
                // This is tested before the Panel test, so a filter control that is itself a
                // Panel, such as FloatFilterControl, is cleared as one unit and its inner elements
                // are not visited.
                f = ctl as IFilterControl;
                if (f != null)
                {
                    f.ClearFilter();
                    continue;
                }
                p = ctl as Panel;
                if (p != null)
                {
                    ClearFilter(p);
                    continue;
                }
            }
        }

        public static void GetChildFilterControl(Panel panel, FilterContainer filterContainer)
        {
            if (panel != null)
            {
                if (panel.Children == null || panel.Children.Count == 0) return;
                IFilterControl f;
                Panel p;
                foreach (UIElement ctl in panel.Children)
                {
                    f = ctl as IFilterControl;
                    if (f != null)
                    {
                        // AddChildFilter ignores a control already in the container, so walking
                        // the same tree twice adds nothing new.
                        filterContainer.AddChildFilter(f);
                        continue;
                    }
                    p = ctl as Panel;
                    if (p != null)
                    {
                        GetChildFilterControl(p, filterContainer);
                        continue;
                    }
                }
            }
        }


        public static Expression<Func<TEntity, Boolean>> GetExpressionFilter<TEntity>(this Panel panel) where TEntity : class
        {
            // A missing or empty panel gives null, not an always-true predicate, so callers must
            // handle null.
            if (panel == null) return null;
            if (panel.Children == null || panel.Children.Count == 0) return null;

            FilterContainer filterContainer = new FilterContainer();
            GetChildFilterControl(panel, filterContainer);
            return GetExpressionFilter<TEntity>(filterContainer);
        }

        public static Expression<Func<TEntity, Boolean>> GetExpressionFilter<TEntity>(FilterContainer filterContainer) where TEntity : class
        {
            var items = filterContainer.ListFilter;
            if (items != null && items.Length > 0)
            {
                var queryFilter = new FilterRequest<TEntity>();
                foreach (var i in items)
                {
                    i.AddExpressionFilter(queryFilter);
                }
                return queryFilter.GetClientExpression();
            }
            return null;
        }
    }
}
