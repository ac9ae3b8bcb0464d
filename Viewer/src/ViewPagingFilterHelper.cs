/*
 * Binds an Xceed grid to a new DataGridCollectionViewSource built from a source getter, with an
 * optional filter. The generic overload builds that filter from a FilterPanel's expression and
 * makes the panel's filter action refresh the grid's view.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Xceed.Wpf.DataGrid;

namespace Viewer
{
    public static class ViewPagingFilterHelper
    {
        public static void SetupXceedFilter(DataGridControl summary, Func<object> fGetSource)
        {
            SetupXceedFilter(summary, fGetSource, (System.Windows.Data.FilterEventHandler)null);
        }
        /// <summary>
        /// With no panel or no expression every item is accepted. Items whose exact runtime type is
        /// not TEntity, subclasses included, keep the Accepted value they arrived with.
        /// </summary>
        public static void SetupXceedFilter<TEntity>(DataGridControl summary, Func<object> fGetSource, PagingFilter.Filter.FilterPanel filterpanel) where TEntity : class
        {
            if (summary == null || fGetSource == null) return;
            SetupXceedFilter(summary, fGetSource, (o, e) =>
            {
                var func = filterpanel == null ? null : filterpanel.GetExpressionFilter<TEntity>();
                if (func != null)
                {
                    if (e.Item != null && e.Item.GetType() == typeof(TEntity))
                    {
                        var element = e.Item as TEntity;
                        // The expression is fetched and compiled again for every item on every
                        // filter pass.
                        if (element != null) e.Accepted = func.Compile().Invoke(element);
                    }
                }
            });
            if (filterpanel != null) filterpanel.ActionFilter = () =>
            {
                var view = summary.ItemsSource as DataGridCollectionView;
                if (view != null) view.Refresh();
            };
        }
        /// <summary>
        /// Calls fGetSource once, so later changes to what it returns need another call. The
        /// selection is cleared after rebinding.
        /// </summary>
        public static void SetupXceedFilter(DataGridControl summary, Func<object> fGetSource, System.Windows.Data.FilterEventHandler filterEvent)
        {
            if (fGetSource == null) return;
            var datasource = new DataGridCollectionViewSource
            {
                Source = fGetSource.Invoke()
            };
            if (filterEvent != null) datasource.Filter += filterEvent;
            summary.SetBinding(Xceed.Wpf.DataGrid.DataGridControl.ItemsSourceProperty, new System.Windows.Data.Binding() { Source = datasource });
            summary.Items.Refresh();
            summary.SelectedItem = null;
        }
    }
}
