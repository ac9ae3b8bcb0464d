using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDetail
{
    /// <summary>
    /// A detail form for one entity (the DataContext): one row per visible column, in VisiblePosition
    /// order, with the column's title on the left and its view or edit control on the right.
    /// </summary>
    public class ALROREXDetailControl : ContentControl
    {
        private readonly ObservableCollection<ALROREXDetailColumn> _Columns = new ObservableCollection<ALROREXDetailColumn>();
        private readonly Grid _Grid = new Grid();
        private Type _TypeOfEntity;
        private PropertyInfo[] _PropertyInfos;
        private bool _IsEditing;
        private bool _IsReadOnly;

        public ALROREXDetailControl()
        {
            // Titles get an Auto column as wide as the widest title. Inputs fill the rest.
            _Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            _Grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Content = _Grid;
            _Columns.CollectionChanged += Columns_CollectionChanged;
        }

        public ObservableCollection<ALROREXDetailColumn> Columns { get { return _Columns; } }

        /// <summary>
        /// The entity type whose properties the columns' default controls are built for.
        /// </summary>
        public Type TypeOfEntity
        {
            get { return _TypeOfEntity; }
            set
            {
                if (_TypeOfEntity == value) return;
                _TypeOfEntity = value;
                _PropertyInfos = value == null ? null : value.GetProperties();
                // Columns read before the type was set cached no template, so this layout builds
                // theirs.
                Generate();
            }
        }

        public PropertyInfo[] PropertyInfos { get { return _PropertyInfos; } }

        /// <summary>
        /// While true the columns show their edit templates.
        /// </summary>
        public bool IsEditing
        {
            get { return _IsEditing; }
            set
            {
                if (_IsEditing == value) return;
                _IsEditing = value;
                // Swaps templates on the existing hosts without rebuilding the rows.
                ApplyTemplates();
            }
        }

        /// <summary>
        /// A read-only form shows every column read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                if (_IsReadOnly == value) return;
                _IsReadOnly = value;
                ApplyTemplates();
            }
        }

        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Old items are handled first, so replacing a column with itself leaves it attached
            // with a single handler.
            if (e.OldItems != null)
                foreach (ALROREXDetailColumn column in e.OldItems)
                {
                    column.Parent = null;
                    column.VisiblePositionChanged = null;
                    column.PropertyChanged -= Column_PropertyChanged;
                }
            if (e.NewItems != null)
                foreach (ALROREXDetailColumn column in e.NewItems)
                {
                    column.Parent = this;
                    // Any position change rebuilds every row. The new value itself is not used.
                    column.VisiblePositionChanged = position => Generate();
                    column.PropertyChanged += Column_PropertyChanged;
                }
            Generate();
        }

        private void Column_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var column = (ALROREXDetailColumn)sender;
            // A column gets its host only at layout, so changes before that are ignored here.
            if (column._ControlInput != null)
                column._ControlInput.Template = ControlTemplateOf(column);
        }

        private ControlTemplate ControlTemplateOf(ALROREXDetailColumn column)
        {
            // The edit template is chosen only while the form is editing and the column is not
            // read-only, by its own flag or the form's.
            return column.IsEditing || (IsEditing && !column.IsReadOnly) ? column.EditTemplate : column.ViewTemplate;
        }

        private void ApplyTemplates()
        {
            foreach (var column in _Columns)
                if (column._ControlInput != null)
                    column._ControlInput.Template = ControlTemplateOf(column);
        }

        /// <summary>
        /// Builds the rows again: columns with a VisiblePosition come first in that order, the
        /// others after them in the order they were added.
        /// </summary>
        private void Generate()
        {
            _Grid.Children.Clear();
            _Grid.RowDefinitions.Clear();
            var ordered = _Columns.Select((c, i) => new { Column = c, Index = i })
                .OrderBy(x => x.Column.VisiblePosition < 0 ? int.MaxValue : x.Column.VisiblePosition)
                .ThenBy(x => x.Index)
                .Select(x => x.Column);
            foreach (var column in ordered)
            {
                int row = _Grid.RowDefinitions.Count;
                _Grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // The hosts are non-focusable, so Tab lands on the controls inside the templates.
                var title = new Control { Template = column.TitleTemplate, Focusable = false };
                var input = new Control { Template = ControlTemplateOf(column), Focusable = false };
                // One binding serves both hosts. A hidden column's Auto row shrinks to zero
                // height.
                var visibility = new Binding("Visibility") { Source = column };
                title.SetBinding(VisibilityProperty, visibility);
                input.SetBinding(VisibilityProperty, visibility);
                Grid.SetRow(title, row);
                Grid.SetRow(input, row);
                if (column.IsFullRow)
                {
                    // This local value replaces the Visibility binding set above, so a full-row
                    // title stays collapsed whatever the column's Visibility.
                    title.Visibility = Visibility.Collapsed;
                    Grid.SetColumn(input, 0);
                    Grid.SetColumnSpan(input, 2);
                }
                else
                {
                    Grid.SetColumn(title, 0);
                    Grid.SetColumn(input, 1);
                }
                column._ControlTitle = title;
                column._ControlInput = input;
                _Grid.Children.Add(title);
                _Grid.Children.Add(input);
            }
        }
    }

    /// <summary>
    /// Converters the detail columns bind through.
    /// </summary>
    public class ALROREXDetailConverters
    {
        public static readonly ALROREXDetailConverters Instance = new ALROREXDetailConverters();

        private ALROREXDetailConverters()
        {
            IsVisible = new VisibilityToIsVisibleConverter();
        }

        /// <summary>
        /// Visibility to bool: only Visible is true.
        /// </summary>
        public IValueConverter IsVisible { get; private set; }

        private class VisibilityToIsVisibleConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // Hidden and Collapsed both give false, as does any value that is not a
                // Visibility.
                return value is Visibility && (Visibility)value == Visibility.Visible;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is bool && (bool)value ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
