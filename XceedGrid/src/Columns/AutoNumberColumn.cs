/*
 * Provides a row-number column. Each cell's content is its whole row item, and IndexConverter
 * turns that item into its position in the grid's ItemsSource plus one. The converter reads the
 * source through a delegate each time it runs, so a replaced source is picked up. The text is also
 * written directly when the grid raises PrepareContainer, using the item's position in the grid's
 * Items. Sorting, grouping and auto filter are turned off, and the column is placed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xceed.Wpf.DataGrid;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid.Markup;
using System.Windows.Data;
using System.Collections;

namespace XceedGrid.Columns
{
    public class AutoNumberColumn : CustomizeColumn
    {
        public AutoNumberColumn() 
        {
            
        }
        public AutoNumberColumn(XceedDataGrid parent)
            : base(parent)
        {
            
        }
        public AutoNumberColumn(string fieldName, object title, BindingBase displayMemberBinding) :
            base(fieldName, title, displayMemberBinding)
        { 
        }


       
        bool SourceIsDirty = false;
        object oldSource = null;
        protected override void OnInitialize()
        {
            // Title is assigned before base.OnInitialize runs and takes the shared static default.
            Title = DefaultAutoNumberTitle;
            base.OnInitialize();
            AllowSort = false;
            AllowGroup = false;
            AllowAutoFilter = false;
            VisiblePosition = 0;
            // The delegate reads Parent each time the converter runs, not now. With no parent, or
            // a source that is not an IList, it yields null and the converter shows 0.
            converter.fDatas = () =>
            {
                if (Parent == null)
                    return null;
                else
                    return Parent.ItemsSource as IList;
            };
        }

        bool first = false;
        IndexConverter converter = new IndexConverter();

        private void Parent_PrepareContainer(object sender, PrepareContainerEventArgs e)
        {
            // Finds the row that shows the item, the first cell in it that belongs to an
            // AutoNumberColumn, and the first TextBlock DependencyHelper returns inside that cell.
            // For an item at index 2 of Items, the text becomes "3".
            var row = Parent.GetContainerFromItem(e.Item) as DataRow;
            if (row != null)
            {
                var cell = row.Cells.FirstOrDefault(c => c.ParentColumn is AutoNumberColumn);
                var txt = DependencyHelper.GetVisualOfType<TextBlock>(cell).FirstOrDefault();
                if (txt != null)
                    txt.Text = (Parent.Items.IndexOf(e.Item) + 1).ToString();
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.PropertyName.Equals("Parent"))
            {
                // The flag makes the PrepareContainer subscription happen once, on the first
                // Parent this column gets. A later Parent change adds no handler.
                if (!first)
                {
                    first = true;
                    Parent.PrepareContainer += new EventHandler<PrepareContainerEventArgs>(Parent_PrepareContainer);
                }
            }
        }

        static string defaultAutoNumberTitle = "STT";
        public static string DefaultAutoNumberTitle { get { return defaultAutoNumberTitle; } set { defaultAutoNumberTitle = value; } }

        protected override void OnContentTemplateInitialized()
        {
            CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
            _FactoryContentTemplate = CellContentTemplate.VisualTree;
            _FactoryContentTemplate.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            _FactoryContentTemplate.AddHandler(TextBlock.LoadedEvent, new RoutedEventHandler(TextBlock_Loaded));
        }

        protected override void OnEditTemplateInitialized()
        {
            CellEditor = new CellEditor();
            CellEditor.EditTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
            _FactoryEditTemplate = CellEditor.EditTemplate.VisualTree;
            _FactoryEditTemplate.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            _FactoryEditTemplate.AddHandler(TextBlock.LoadedEvent, new RoutedEventHandler(TextBlock_Loaded));
        }

        private void TextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBlock;
            if (Parent != null)
            {
                var source = Parent.ItemsSource as IList;
                if (source != null)
                    if (txt.DataContext != null)
                    {
                        // Path "." binds Text to the TextBlock's DataContext, which is the row
                        // item; the converter turns that item into a number. The binding is OneWay
                        // because ConvertBack only throws. It is set only when the grid has an
                        // IList source and the TextBlock has a DataContext.
                        txt.SetBinding(TextBlock.TextProperty,new Binding("."){ Converter = converter, Mode = BindingMode.OneWay });
                    }
            }
        }

        protected override void OnBindingContentCell()
        {
            // Binding the whole item rather than a field gives the converter an object it can look
            // up in the source list.
            DisplayMemberBinding = new Binding(".");
        }

        protected override void OnBindingEditorCell()
        {
            DisplayMemberBinding = new Binding(".");
        }
    }
    /// <summary>
    /// Convert returns the value's index in the list fDatas yields, plus one. For example, the
    /// third item gives 3. An item not in the list gives -1 + 1 = 0, and a missing delegate or a
    /// null list also gives 0.
    /// </summary>
    public class IndexConverter : IValueConverter
    {
        public Func<IList> fDatas;
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (fDatas == null)
                return 0;
            else
            {
                var datas = fDatas();

                if (datas == null)
                    return 0;
                else
                    return datas.IndexOf(value) + 1;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
