/*
 * Helpers for WPF ListView and the Xceed DataGridControl. Some turn a GridView column binding into
 * a right- or left-aligned template. Others refit column widths whenever ItemsSource changes,
 * insert a 1-based row-number column, or keep the selected row visible when the control is
 * resized. The auto-width helpers hook ItemsSource through a PropertyChangeNotifier, whose
 * callback calls the matching Refresh method with the ListView as sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Diagnostics;
using System.Linq;
using System.Globalization;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using ALROREX.Infrastructure.Interface;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Module.Utilities.Controls
{
    public static class ListViewHelper
    {
        /// <summary>
        /// For each column, the existing DisplayMemberBinding is moved into a TextBlock cell
        /// template that applies the alignment. The binding must then be cleared, because a
        /// GridViewColumn uses DisplayMemberBinding in preference to CellTemplate.
        /// </summary>
        public static void SetupTextAlignment(TextAlignment textAlignment, params GridViewColumn[] columns)
        {
            foreach (var column in columns)
            {
                var origBinding = column.DisplayMemberBinding;
                var htDataTemplate = new HierarchicalDataTemplate();
                var tbFactory = new FrameworkElementFactory(typeof(TextBlock));
                Debug.Assert(tbFactory != null);
                tbFactory.SetValue(TextBlock.TextAlignmentProperty, textAlignment);
                tbFactory.SetBinding(TextBlock.TextProperty, origBinding);
                htDataTemplate.VisualTree = tbFactory;

                column.DisplayMemberBinding = null;
                column.CellTemplate = htDataTemplate;
            }
        }

        /// <summary>
        /// After this call, every change of ItemsSource triggers RefreshAutoWidth on this list.
        /// </summary>
        public static void SetupAutoWidth(this ListView listView, ALROREX_UserControl _Owner)
        {
            var s = new PropertyChangeNotifier(listView, ListView.ItemsSourceProperty, ItemSourceChanged);
        }

        private static void ItemSourceChanged(object sender, EventArgs e)
        {
            RefreshAutoWidth(sender as ListView);
        }

        /// <summary>
        /// Setting Width to ActualWidth and then back to NaN makes each auto-sized column measure
        /// again against the current rows. A null list, or a View that is not a GridView, returns
        /// early; in the latter case the items are still refreshed.
        /// </summary>
        public static void RefreshAutoWidth(ListView listView)
        {
            if (listView == null) return;
            listView.Items.Refresh();
            var view = listView.View as GridView;
            if (view == null) return;
            listView.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            foreach (var c in view.Columns)
            {
                c.Width = c.ActualWidth;
                c.Width = double.NaN;
            }
        }

        public static void SetupAutoWidth_ExceptWidth0(this ListView listView, ALROREX_UserControl _Owner)
        {
            var s = new PropertyChangeNotifier(listView, ListView.ItemsSourceProperty, ItemSourceChanged_ExceptWidth0);
        }
        private static void ItemSourceChanged_ExceptWidth0(object sender, EventArgs e)
        {
            RefreshAutoWidth_ExceptWidth0(sender as ListView);
        }
        /// <summary>
        /// Same refit as RefreshAutoWidth, except that columns whose Width is exactly 0 keep that
        /// width.
        /// </summary>
        public static void RefreshAutoWidth_ExceptWidth0(ListView listView)
        {
            if (listView == null) return;
            listView.Items.Refresh();
            var view = listView.View as GridView;
            if (view == null) return;
            listView.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            foreach (var c in view.Columns)
            {
                //Nếu Width =0 thì ko set ActualWidth mớ đẹp với các list có checkbox
                //nếu checkbox cũng set ActualWidth thì nó bị rộng
                if (c.Width != 0)
                {
                    c.Width = c.ActualWidth;
                    c.Width = double.NaN;
                }
            }
        }
        /// <summary>
        /// Used with a binding to the row's ancestor ListViewItem. It returns the container's index
        /// plus one, e.g. the third row (index 2) shows 3. A null value, a missing owning ListView,
        /// or an index of -1 (not a container) gives 0 or 0 respectively.
        /// </summary>
        public class GetRowNumOrder : IValueConverter
        {
            public static GetRowNumOrder Instance = new GetRowNumOrder();

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null) return 0;
                var item = (ListViewItem)value;
                if (item == null) return 0;
                var lv = ItemsControl.ItemsControlFromItemContainer(item) as ListView;
                if (lv == null) return 0;
                int oldindex = lv.ItemContainerGenerator.IndexFromContainer(item);
                return oldindex + 1;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Each call adds one more SizeChanged handler, which scrolls the current selection back
        /// into view after a resize.
        /// </summary>
        public static void ShowSeletecdItemWhenResize(this ListView listView)
        {
            listView.SizeChanged += (sender, o) =>
                {
                    var item = listView.SelectedItem;
                    if (item != null) listView.ScrollIntoView(item);
                };
        }

        /// <summary>
        /// Inserts the row-number column at index 0, making it the first column.
        /// </summary>
        public static void AddAutoNumbercolumn(this ListView lvw,string header)
        {
            AddAutoNumbercolumn(lvw, header, 0);
        }
        /// <summary>
        /// A null View returns after the assert. The new column binds to its own ListViewItem
        /// ancestor, and GetRowNumOrder turns that item into its row number. indexInsert must lie
        /// between 0 and the column count, or Insert throws.
        /// </summary>
        public static void AddAutoNumbercolumn(this ListView lvw, string header,int indexInsert)
        {
            GridView gView = (GridView)lvw.View;
            Debug.Assert(gView != null);
            if (gView == null) return;
            GridViewColumn rowNumbercolumn = new GridViewColumn();
            rowNumbercolumn.Header = header;

            Binding rowNumberbinding = new Binding();
            rowNumbercolumn.DisplayMemberBinding = rowNumberbinding;
            //Setting RelativeSource
            rowNumberbinding.RelativeSource = new RelativeSource()
            { Mode = RelativeSourceMode.FindAncestor, AncestorType = typeof(ListViewItem) };
            //Path=Indexvalue starts from 1
            rowNumberbinding.Converter = GetRowNumOrder.Instance;
            gView.Columns.Insert(indexInsert, rowNumbercolumn);
        }

        /// <summary>
        /// DataGridControl counterpart of ShowSeletecdItemWhenResize; it uses BringItemIntoView to
        /// keep the selected item visible after each resize.
        /// </summary>
        public static void ShowSelectedItemWhenResize(this DataGridControl dataGrid)
        {
            dataGrid.SizeChanged += (sender, o) =>
            {
                var item = dataGrid.SelectedItem;
                if (item != null) dataGrid.BringItemIntoView(item);
            };
        }
    }

}
