// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Windows;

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

    public abstract class ViewBase : DependencyObject
    {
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
    }

    public class TableView : UIViewBase
    {
        public static readonly DependencyProperty ColumnStretchModeProperty =
            DependencyProperty.Register("ColumnStretchMode", typeof(ColumnStretchMode), typeof(TableView), new PropertyMetadata(ColumnStretchMode.None));

        public ColumnStretchMode ColumnStretchMode
        {
            get { return (ColumnStretchMode)GetValue(ColumnStretchModeProperty); }
            set { SetValue(ColumnStretchModeProperty, value); }
        }
    }

    public class CardView : UIViewBase
    {
    }

    public class CompactCardView : CardView
    {
    }
}
