// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Xceed.Wpf.DataGrid.ValidationRules;

namespace Xceed.Wpf.DataGrid
{
    /// <summary>
    /// This stub only has pixel widths; the library also offers star and page units.
    /// </summary>
    public enum ColumnWidthUnitType { Pixel }

    public struct ColumnWidth
    {
        public ColumnWidth(double value) : this(value, ColumnWidthUnitType.Pixel) { }

        public ColumnWidth(double value, ColumnWidthUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public double Value { get; }
        public ColumnWidthUnitType UnitType { get; }

        public static implicit operator ColumnWidth(double value)
        {
            return new ColumnWidth(value);
        }
    }

    public abstract class ColumnBase : DependencyObject, INotifyPropertyChanged
    {
        public static readonly DependencyProperty FieldNameProperty = Register("FieldName", typeof(string), null);
        public static readonly DependencyProperty TitleProperty = Register("Title", typeof(object), null);
        public static readonly DependencyProperty TitleTemplateProperty = Register("TitleTemplate", typeof(DataTemplate), null);
        public static readonly DependencyProperty ReadOnlyProperty = Register("ReadOnly", typeof(bool), false);
        public static readonly DependencyProperty VisibleProperty = Register("Visible", typeof(bool), true);
        public static readonly DependencyProperty VisiblePositionProperty = Register("VisiblePosition", typeof(int), int.MaxValue);
        public static readonly DependencyProperty WidthProperty = Register("Width", typeof(ColumnWidth), new ColumnWidth(double.NaN));
        public static readonly DependencyProperty MinWidthProperty = Register("MinWidth", typeof(double), 0d);
        public static readonly DependencyProperty CellContentTemplateProperty = Register("CellContentTemplate", typeof(DataTemplate), null);
        public static readonly DependencyProperty CellEditorProperty = Register("CellEditor", typeof(CellEditor), null);
        public static readonly DependencyProperty AllowSortProperty = Register("AllowSort", typeof(bool), true);
        public static readonly DependencyProperty AllowGroupProperty = Register("AllowGroup", typeof(bool), true);
        public static readonly DependencyProperty AllowAutoFilterProperty = Register("AllowAutoFilter", typeof(bool), true);
        public static readonly DependencyProperty HasValidationErrorProperty = Register("HasValidationError", typeof(bool), false);
        public static readonly DependencyProperty SortDirectionProperty = Register("SortDirection", typeof(SortDirection), SortDirection.None);
        public static readonly DependencyProperty AutoFilterControlStyleProperty = Register("AutoFilterControlStyle", typeof(Style), null);

        private readonly Collection<CellValidationRule> _cellValidationRules = new Collection<CellValidationRule>();

        private static DependencyProperty Register(string name, Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(ColumnBase), new PropertyMetadata(defaultValue));
        }

        protected ColumnBase() { }

        protected ColumnBase(string fieldName, object title)
        {
            FieldName = fieldName;
            Title = title;
        }

        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public DataTemplate TitleTemplate
        {
            get { return (DataTemplate)GetValue(TitleTemplateProperty); }
            set { SetValue(TitleTemplateProperty, value); }
        }

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        public int VisiblePosition
        {
            get { return (int)GetValue(VisiblePositionProperty); }
            set { SetValue(VisiblePositionProperty, value); }
        }

        public ColumnWidth Width
        {
            get { return (ColumnWidth)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public double MinWidth
        {
            get { return (double)GetValue(MinWidthProperty); }
            set { SetValue(MinWidthProperty, value); }
        }

        public DataTemplate CellContentTemplate
        {
            get { return (DataTemplate)GetValue(CellContentTemplateProperty); }
            set { SetValue(CellContentTemplateProperty, value); }
        }

        public CellEditor CellEditor
        {
            get { return (CellEditor)GetValue(CellEditorProperty); }
            set { SetValue(CellEditorProperty, value); }
        }

        public bool AllowSort
        {
            get { return (bool)GetValue(AllowSortProperty); }
            set { SetValue(AllowSortProperty, value); }
        }

        public bool AllowGroup
        {
            get { return (bool)GetValue(AllowGroupProperty); }
            set { SetValue(AllowGroupProperty, value); }
        }

        public bool AllowAutoFilter
        {
            get { return (bool)GetValue(AllowAutoFilterProperty); }
            set { SetValue(AllowAutoFilterProperty, value); }
        }

        public SortDirection SortDirection
        {
            get { return (SortDirection)GetValue(SortDirectionProperty); }
            set { SetValue(SortDirectionProperty, value); }
        }

        public Style AutoFilterControlStyle
        {
            get { return (Style)GetValue(AutoFilterControlStyleProperty); }
            set { SetValue(AutoFilterControlStyleProperty, value); }
        }

        /// <summary>
        /// This stub only stores the rules and never runs them, while the library checks them when
        /// a cell edit ends.
        /// </summary>
        public Collection<CellValidationRule> CellValidationRules { get { return _cellValidationRules; } }

        public bool HasValidationError
        {
            // This stub never sets it, so it is always false; the library raises it when a cell of
            // the column fails validation.
            get { return (bool)GetValue(HasValidationErrorProperty); }
        }

        /// <summary>Position of this column in its grid's Columns (-1 while outside one).</summary>
        public int Index
        {
            get { return DataGridControl == null ? -1 : DataGridControl.Columns.IndexOf(this); }
        }

        /// <summary>The grid whose Columns holds this column (null while outside one).</summary>
        public DataGridControl DataGridControl { get; internal set; }

        /// <summary>No rendering here, so no content has been measured.</summary>
        public double GetFittedWidth()
        {
            // This stub always returns 0, whereas the library returns the width the column's
            // content needs.
            return 0d;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, e);
        }
    }

    public class Column : ColumnBase
    {
        public static readonly DependencyProperty DisplayMemberBindingInfoProperty =
            DependencyProperty.Register("DisplayMemberBindingInfo", typeof(DataGridBindingInfo), typeof(Column), new PropertyMetadata(null));

        public Column() { }

        public Column(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title)
        {
            DisplayMemberBinding = displayMemberBinding;
        }

        public BindingBase DisplayMemberBinding { get; set; }

        public DataGridBindingInfo DisplayMemberBindingInfo
        {
            get { return (DataGridBindingInfo)GetValue(DisplayMemberBindingInfoProperty); }
            set { SetValue(DisplayMemberBindingInfoProperty, value); }
        }
    }

    public class ColumnCollection : ObservableCollection<ColumnBase>
    {
        private readonly DataGridControl _owner;

        public ColumnCollection(DataGridControl owner)
        {
            _owner = owner;
        }

        public ColumnBase this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        protected override void InsertItem(int index, ColumnBase item)
        {
            item.DataGridControl = _owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, ColumnBase item)
        {
            this[index].DataGridControl = null;
            item.DataGridControl = _owner;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].DataGridControl = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var column in this)
                column.DataGridControl = null;
            base.ClearItems();
        }
    }

    /// <summary>Settings of the binding a column uses to read its cells' values.</summary>
    public class DataGridBindingInfo
    {
        public PropertyPath Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public BindingMode Mode { get; set; }
        public UpdateSourceTrigger UpdateSourceTrigger { get; set; }
    }
}
