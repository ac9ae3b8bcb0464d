using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Library.Controls
{
    /// <summary>
    /// A tree whose rows show columns: the columns are the GridViewColumnCollection the screen keeps
    /// as the resource "gvcc" of the tree (it adds and removes columns there), a header row on top
    /// and one row of cells per node, indented by the node's level.
    /// </summary>
    public class TreeListView : TreeView
    {
        /// <summary>
        /// The header and every row find the columns by this key through a dynamic resource
        /// reference. They therefore share one collection and follow it if the resource is
        /// replaced. Rows resolve the key through the tree, so the resource must sit on the tree or
        /// above it.
        /// </summary>
        public const string ColumnsResourceKey = "gvcc";

        public TreeListView()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            var dock = new FrameworkElementFactory(typeof(DockPanel));
            var header = new FrameworkElementFactory(typeof(GridViewHeaderRowPresenter));
            header.SetValue(DockPanel.DockProperty, Dock.Top);
            header.SetResourceReference(GridViewHeaderRowPresenter.ColumnsProperty, ColumnsResourceKey);
            var scroll = new FrameworkElementFactory(typeof(ScrollViewer));
            scroll.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            scroll.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            // The header is docked outside the ScrollViewer, so it stays in view while the rows
            // scroll vertically.
            scroll.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            dock.AppendChild(header);
            dock.AppendChild(scroll);
            border.AppendChild(dock);
            Template = new ControlTemplate(typeof(TreeListView)) { VisualTree = border };
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every generated row is a TreeListViewItem, and it does the same for its own
            // children, so every level uses the row template.
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Items that already are a TreeListViewItem are used as their own rows.
            return item is TreeListViewItem;
        }

        /// <summary>
        /// Opens every node, also those whose rows are made later.
        /// </summary>
        public void ExpandAll()
        {
            ExpandAll(this);
        }

        internal static void ExpandAll(ItemsControl parent)
        {
            foreach (object item in parent.Items)
            {
                // This is null for items whose rows are not generated yet. The handler below opens
                // those.
                var container = parent.ItemContainerGenerator.ContainerFromItem(item) as TreeListViewItem;
                if (container != null)
                    container.ExpandSubtree();
            }
            // Rows not made yet open as soon as they are made.
            if (parent.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
            {
                // Declared before it is assigned, so the handler can unsubscribe itself.
                System.EventHandler whenReady = null;
                whenReady = delegate
                {
                    // The status also passes through intermediate states, so the handler waits for
                    // ContainersGenerated.
                    if (parent.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated) return;
                    // Removed before the recursive call, so each subscription runs once. The call
                    // subscribes again if generation is still pending.
                    parent.ItemContainerGenerator.StatusChanged -= whenReady;
                    ExpandAll(parent);
                };
                parent.ItemContainerGenerator.StatusChanged += whenReady;
            }
        }
    }

    /// <summary>
    /// A row of a TreeListView: expander, the cells of the tree's columns, then the child rows.
    /// </summary>
    public class TreeListViewItem : TreeViewItem
    {
        public TreeListViewItem()
        {
            // The row sits above its child rows in a vertical stack.
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            var row = new FrameworkElementFactory(typeof(DockPanel));
            var expander = new FrameworkElementFactory(typeof(ToggleButton));
            expander.SetValue(DockPanel.DockProperty, Dock.Left);
            expander.SetValue(FrameworkElement.WidthProperty, 16.0);
            // The indent is a left margin on the expander of Level times 16, so a row at level 2
            // gets 32. Level has no change notification, so the indent is read when the binding
            // resolves and is not updated afterwards.
            expander.SetBinding(FrameworkElement.MarginProperty, new Binding("Level")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new LevelToIndentConverter()
            });
            // Two-way, so the button opens and closes the node, and a change of IsExpanded in code
            // moves the button.
            expander.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsExpanded") { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
            // Collapsed also drops the button's width and its indent margin, so a row without
            // children gets no indent before its cells.
            expander.SetBinding(UIElement.VisibilityProperty, new Binding("HasItems")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });
            var cells = new FrameworkElementFactory(typeof(GridViewRowPresenter));
            // The cells bind against the row's Header, which for a generated row is its data item.
            cells.SetValue(GridViewRowPresenter.ContentProperty, new TemplateBindingExtension(HeaderProperty));
            cells.SetResourceReference(GridViewRowPresenter.ColumnsProperty, TreeListView.ColumnsResourceKey);
            row.AppendChild(expander);
            row.AppendChild(cells);
            var children = new FrameworkElementFactory(typeof(ItemsPresenter));
            // Child rows stay in the tree while the node is closed; only their Visibility changes.
            children.SetBinding(UIElement.VisibilityProperty, new Binding("IsExpanded")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });
            panel.AppendChild(row);
            panel.AppendChild(children);
            Template = new ControlTemplate(typeof(TreeListViewItem)) { VisualTree = panel };
        }

        /// <summary>
        /// 0 for the tree's own rows, one more for each node above.
        /// </summary>
        public int Level
        {
            get
            {
                int level = 0;
                // Counts the TreeListViewItem containers above this row and stops at the tree
                // itself. A child of a top row gives 1.
                for (var parent = ItemsControlFromItemContainer(this); parent is TreeListViewItem; parent = ItemsControlFromItemContainer(parent))
                    level++;
                return level;
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new TreeListViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is TreeListViewItem;
        }

        private class LevelToIndentConverter : IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // A value that is not an int gives no indent. Level 3 gives a left margin of 48.
                return new Thickness((value is int ? (int)value : 0) * 16, 0, 0, 0);
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new System.NotSupportedException();
            }
        }
    }
}
