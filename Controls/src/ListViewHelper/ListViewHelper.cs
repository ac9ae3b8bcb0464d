using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Controls.ListViewHelper
{
    public static class ListViewHelper
    {
        /// <summary>
        /// Ctrl+C in any ListView copies its selected rows: the texts of a row joined by tabs, one
        /// row per line.
        /// </summary>
        public static void SetupListViewConfig()
        {
            // Registered per class, so it covers every ListView, including ones created later.
            // Each call registers another handler.
            CommandManager.RegisterClassCommandBinding(typeof(ListView), new CommandBinding(ApplicationCommands.Copy, (sender, e) =>
            {
                var listView = sender as ListView;
                if (listView == null || listView.SelectedItems.Count == 0) return;
                var sb = new StringBuilder();
                foreach (var item in listView.SelectedItems)
                {
                    // Rows without a realised container, such as rows virtualised out of view, are
                    // skipped and missing from the copy.
                    var row = listView.ItemContainerGenerator.ContainerFromItem(item) as ListViewItem;
                    if (row == null) continue;
                    sb.AppendLine(string.Join("\t", GetTexts(row)));
                }
                // Trims the final line break so a paste ends at the last row.
                Clipboard.SetText(sb.ToString().TrimEnd('\r', '\n'));
                e.Handled = true;
            }));
        }

        /// <summary>
        /// Collects the text of every TextBlock under the row in visual-tree order. A TextBlock's
        /// own children are not searched.
        /// </summary>
        private static string[] GetTexts(DependencyObject parent)
        {
            var texts = new System.Collections.Generic.List<string>();
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var textBlock = child as TextBlock;
                if (textBlock != null) texts.Add(textBlock.Text);
                else texts.AddRange(GetTexts(child));
            }
            return texts.ToArray();
        }

        /// <summary>
        /// Puts a first column showing each row's 1-based number.
        /// </summary>
        public static void AddColumnNumberOrder(ListView listView)
        {
            GridView gridView = listView.View as GridView;
            if (gridView == null) return;
            var binding = new Binding
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ListViewItem), 1),
                Converter = RowNumberConverter.Instance,
            };
            // Inserted at index 0 so it comes before the existing columns. The header is a fixed
            // string.
            gridView.Columns.Insert(0, new GridViewColumn { Header = "STT", DisplayMemberBinding = binding });
        }

        /// <summary>
        /// Scrolls the first item that meets the condition into view.
        /// </summary>
        public static void EnsureDisplayItem<T>(ItemsControl listView, Func<T, bool> condition)
        {
            T item = listView.Items.OfType<T>().FirstOrDefault(condition);
            if (item == null) return;
            var listBox = listView as ListBox;
            if (listBox != null) listBox.ScrollIntoView(item);
            else
            {
                // A grid scrolls the row into view through the row's own container.
                var container = listView.ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;
                // A container exists only for a realised row, so this is skipped for a row that
                // has not been generated.
                if (container != null) container.BringIntoView();
            }
        }

        private class RowNumberConverter : IValueConverter
        {
            public static readonly RowNumberConverter Instance = new RowNumberConverter();

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                var row = value as ListViewItem;
                // A value that is not a ListViewItem shows as 0.
                if (row == null) return 0;
                var listView = ItemsControl.ItemsControlFromItemContainer(row);
                // IndexFromContainer is 0-based, hence the +1. A container it does not find gives
                // -1 + 1 = 0.
                return listView == null ? 0 : listView.ItemContainerGenerator.IndexFromContainer(row) + 1;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
