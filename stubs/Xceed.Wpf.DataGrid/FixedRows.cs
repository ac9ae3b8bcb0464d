// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.DataGrid
{
    public class InsertionRow : DataRow
    {
    }

    public class ColumnManagerRow : Row
    {
        public static readonly DependencyProperty AllowAutoFilterProperty =
            DependencyProperty.Register("AllowAutoFilter", typeof(bool), typeof(ColumnManagerRow), new UIPropertyMetadata(true));

        public bool AllowAutoFilter
        {
            get { return (bool)GetValue(AllowAutoFilterProperty); }
            set { SetValue(AllowAutoFilterProperty, value); }
        }
    }

    public class FilterRow : Row
    {
    }

    public class FilterCell : Cell
    {
        public static readonly DependencyProperty FilterEditorTemplateProperty =
            DependencyProperty.Register("FilterEditorTemplate", typeof(DataTemplate), typeof(FilterCell), new UIPropertyMetadata(null));

        public DataTemplate FilterEditorTemplate
        {
            get { return (DataTemplate)GetValue(FilterEditorTemplateProperty); }
            set { SetValue(FilterEditorTemplateProperty, value); }
        }
    }

    public class StatRow : Row
    {
    }

    public class StatCell : Cell
    {
        public static readonly DependencyProperty ResultPropertyNameProperty =
            DependencyProperty.Register("ResultPropertyName", typeof(string), typeof(StatCell), new UIPropertyMetadata(null));

        public string ResultPropertyName
        {
            get { return (string)GetValue(ResultPropertyNameProperty); }
            set { SetValue(ResultPropertyNameProperty, value); }
        }
    }

    public class GroupByControl : ItemsControl
    {
    }

    public class AutoFilterControl : Control
    {
        public static readonly DependencyProperty DistinctValueItemTemplateProperty =
            DependencyProperty.Register("DistinctValueItemTemplate", typeof(DataTemplate), typeof(AutoFilterControl), new UIPropertyMetadata(null));

        public DataTemplate DistinctValueItemTemplate
        {
            get { return (DataTemplate)GetValue(DistinctValueItemTemplateProperty); }
            set { SetValue(DistinctValueItemTemplateProperty, value); }
        }
    }
}
