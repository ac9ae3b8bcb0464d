// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.DataGrid.Views
{
    public enum ColumnStretchMode { None, First, Last, All }

    public abstract class Theme : DependencyObject
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TargetViewAttribute : Attribute
    {
        public TargetViewAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; private set; }
    }

    public abstract class ViewBase : FrameworkContentElement
    {
        private readonly ObservableCollection<DataTemplate> _fixedHeaders = new ObservableCollection<DataTemplate>();
        private readonly ObservableCollection<DataTemplate> _fixedFooters = new ObservableCollection<DataTemplate>();
        private readonly ObservableCollection<DataTemplate> _headers = new ObservableCollection<DataTemplate>();
        private readonly ObservableCollection<DataTemplate> _footers = new ObservableCollection<DataTemplate>();

        public static readonly DependencyProperty UseDefaultHeadersFootersProperty =
            DependencyProperty.Register("UseDefaultHeadersFooters", typeof(bool), typeof(ViewBase), new PropertyMetadata(true));

        public ObservableCollection<DataTemplate> FixedHeaders { get { return _fixedHeaders; } }
        public ObservableCollection<DataTemplate> FixedFooters { get { return _fixedFooters; } }
        public ObservableCollection<DataTemplate> Headers { get { return _headers; } }
        public ObservableCollection<DataTemplate> Footers { get { return _footers; } }

        public bool UseDefaultHeadersFooters
        {
            get { return (bool)GetValue(UseDefaultHeadersFootersProperty); }
            set { SetValue(UseDefaultHeadersFootersProperty, value); }
        }

        public static readonly DependencyProperty ThemeProperty =
            DependencyProperty.Register("Theme", typeof(Theme), typeof(ViewBase), new PropertyMetadata(null));

        public Theme Theme
        {
            get { return (Theme)GetValue(ThemeProperty); }
            set { SetValue(ThemeProperty, value); }
        }
    }

    public abstract class UIViewBase : ViewBase
    {
        public static readonly DependencyProperty AllowColumnChooserProperty =
            DependencyProperty.Register("AllowColumnChooser", typeof(bool), typeof(UIViewBase), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowRowSelectorPaneProperty =
            DependencyProperty.Register("ShowRowSelectorPane", typeof(bool), typeof(UIViewBase), new PropertyMetadata(true));

        public bool AllowColumnChooser
        {
            get { return (bool)GetValue(AllowColumnChooserProperty); }
            set { SetValue(AllowColumnChooserProperty, value); }
        }

        public bool ShowRowSelectorPane
        {
            get { return (bool)GetValue(ShowRowSelectorPaneProperty); }
            set { SetValue(ShowRowSelectorPaneProperty, value); }
        }
    }

    public class TableView : UIViewBase
    {
        public static readonly DependencyProperty ColumnStretchModeProperty =
            DependencyProperty.Register("ColumnStretchMode", typeof(ColumnStretchMode), typeof(TableView), new PropertyMetadata(ColumnStretchMode.None));

        public static readonly DependencyProperty ShowFixedColumnSplitterProperty =
            DependencyProperty.Register("ShowFixedColumnSplitter", typeof(bool), typeof(TableView), new PropertyMetadata(true));

        public static readonly DependencyProperty FixedColumnCountProperty =
            DependencyProperty.Register("FixedColumnCount", typeof(int), typeof(TableView), new PropertyMetadata(0));

        public ColumnStretchMode ColumnStretchMode
        {
            get { return (ColumnStretchMode)GetValue(ColumnStretchModeProperty); }
            set { SetValue(ColumnStretchModeProperty, value); }
        }

        public bool ShowFixedColumnSplitter
        {
            get { return (bool)GetValue(ShowFixedColumnSplitterProperty); }
            set { SetValue(ShowFixedColumnSplitterProperty, value); }
        }

        public int FixedColumnCount
        {
            get { return (int)GetValue(FixedColumnCountProperty); }
            set { SetValue(FixedColumnCountProperty, value); }
        }
    }

    public class TableViewScrollViewer : ScrollViewer
    {
    }

    public class CardView : UIViewBase
    {
    }

    public class CompactCardView : CardView
    {
    }
}
