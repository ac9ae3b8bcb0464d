/*
 * Date column that shows values as short-date text and edits them with an Xceed DatePicker.
 * OnInitialize installs a TextBlock content template and a DatePicker edit template, copies the
 * stock date-picker activation gestures, and binds four picker settings two-way to this column's
 * dependency properties. OnDisplayMemberBindingChanged then binds the text through a
 * DateTimeToStringConverter and the picker's SelectedDate to the raw cell value. It relies on
 * OnInitialize having captured both template factories first. The private DateConverter turns
 * DateTime values into short-date strings and passes anything else through.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Controls;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Converters;
using Xceed.Wpf.DataGrid.Markup;


namespace XceedGrid
{
    public class DatePickerColumn : BColumn
    {
        /// <summary>
        /// Visual tree roots captured in OnInitialize; OnDisplayMemberBindingChanged binds onto
        /// these, so it needs them set.
        /// </summary>
        private FrameworkElementFactory _FactoryEditTemplate;
        private FrameworkElementFactory _FactoryContentTemplate;

        public DatePickerColumn()
        {
        }
        public DatePickerColumn(XceedDataGrid parent)
            : base(parent)
        {
        }
        public DatePickerColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        {
        }
        #region 构造方法

        protected override void OnInitialize()
        {
            base.OnInitialize();
            CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
            this._FactoryContentTemplate = CellContentTemplate.VisualTree;
            CellEditor = new CellEditor();
            // Copying the stock date-picker editor's gestures lets this custom editor open on the
            // same keys and mouse actions.
            foreach (ActivationGesture gesture in CellEditor.DatePickerEditor.ActivationGestures)
            {
                CellEditor.ActivationGestures.Add(gesture);
            }
            CellEditor.EditTemplate = ALROREXPrecomposedTemplate.DatePickerTemplate;
            this._FactoryEditTemplate = CellEditor.EditTemplate.VisualTree;

            // Bound by property name with this column as source, so setting CustomFormatSpecifier
            // and the others on the column reaches every picker built from the template, and
            // TwoWay lets picker changes flow back.
            _FactoryEditTemplate.SetBinding(Xceed.Wpf.Controls.DatePicker.CustomFormatSpecifierProperty, 
                    new Binding(CustomFormatSpecifierProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(Xceed.Wpf.Controls.DatePicker.DateTimeMaskModeProperty, 
                new Binding(DateTimeMaskModeProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(Xceed.Wpf.Controls.DatePicker.FormatProviderProperty, 
                new Binding(FormatProviderProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(Xceed.Wpf.Controls.DatePicker.SyncCalendarWithSelectedDateProperty, 
                new Binding(SyncCalendarWithSelectedDateProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
        }

        /// <summary>
        /// Only the plain Binding branch calls the base; any other binding kind is wired straight
        /// into the text and the editor's DataContext.
        /// </summary>
        protected override void OnDisplayMemberBindingChanged()
        {
            Debug.Assert(DisplayMemberBinding != null);

            if (DisplayMemberBinding is Binding)
            {
                var cellEditorBindingExtension = new CellEditorBindingExtension();
                var content4Display = cellEditorBindingExtension.ProvideValue(null) as Binding;
                // ConverterParameter "ShortDate" selects the format applied by
                // DateTimeToStringConverter to the displayed text.
                content4Display.Mode = BindingMode.TwoWay;
                content4Display.Converter = new DateTimeToStringConverter();
                content4Display.ConverterParameter = "ShortDate";

                // The text uses the converted binding; the picker's selected date gets its own
                // TwoWay binding without the converter, so it receives the date value itself.
                this._FactoryContentTemplate.SetBinding(TextBlock.TextProperty, content4Display);
                var content4Edit = new CellEditorBindingExtension().ProvideValue(null) as Binding;
                content4Edit.Mode = BindingMode.TwoWay;
                this._FactoryEditTemplate.SetBinding(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, content4Edit);

                base.OnDisplayMemberBindingChanged();
            }
            else
            {
                this._FactoryContentTemplate.SetBinding(TextBlock.TextProperty, DisplayMemberBinding);
                // Here the editor gets the binding as its DataContext, not as SelectedDate.
                this._FactoryEditTemplate.SetBinding(FrameworkElement.DataContextProperty, DisplayMemberBinding);
            }
        }
        #endregion

     

        #region DependencyProperties
        /// <summary>
        /// Pushed into each picker's CustomFormatSpecifier; null by default.
        /// </summary>
        [Category("DatePickerColumn")]
        public string CustomFormatSpecifier
        {
            get { return (string)GetValue(CustomFormatSpecifierProperty); }
            set { SetValue(CustomFormatSpecifierProperty, value); }
        }
        public static readonly DependencyProperty CustomFormatSpecifierProperty = DependencyProperty.Register("CustomFormatSpecifier",
                                                                                                  typeof(String),
                                                                                                  typeof(DatePickerColumn),
                                                                                                  new UIPropertyMetadata(null));

        [Category("DatePickerColumn")]
        public DateTimeMaskMode DateTimeMaskMode
        {
            get { return (DateTimeMaskMode)GetValue(DateTimeMaskModeProperty); }
            set { SetValue(DateTimeMaskModeProperty, value); }
        }
        /// <summary>
        /// Defaults to ShortDate, matching the short-date text shown in the content cell.
        /// </summary>
        public static readonly DependencyProperty DateTimeMaskModeProperty = 
            DependencyProperty.Register("DateTimeMaskMode",
                                          typeof(DateTimeMaskMode),
                                          typeof(DatePickerColumn),
                                          new UIPropertyMetadata(DateTimeMaskMode.ShortDate));

        [Category("DatePickerColumn")]
        public System.IFormatProvider FormatProvider
        {
            get { return (System.IFormatProvider)GetValue(FormatProviderProperty); }
            set { SetValue(FormatProviderProperty, value); }
        }
        public static readonly DependencyProperty FormatProviderProperty = DependencyProperty.Register("FormatProvider",
                                                                                                        typeof(System.IFormatProvider),
                                                                                                        typeof(DatePickerColumn),
                                                                                                        new UIPropertyMetadata(null));

        [Category("DatePickerColumn")]
        public Boolean SyncCalendarWithSelectedDate
        {
            get { return (Boolean)GetValue(SyncCalendarWithSelectedDateProperty); }
            set { SetValue(SyncCalendarWithSelectedDateProperty, value); }
        }
        /// <summary>
        /// Defaults to true and is forwarded to the picker's property of the same name.
        /// </summary>
        public static readonly DependencyProperty SyncCalendarWithSelectedDateProperty = 
            DependencyProperty.Register("SyncCalendarWithSelectedDate",
                typeof(bool),
                typeof(DatePickerColumn),
                new UIPropertyMetadata(true));

    
        #endregion

        /// <summary>
        /// A boxed DateTime (including a DateTime? holding a value) becomes a short-date string in
        /// the current culture; null and other values are returned unchanged, and ConvertBack
        /// returns its input as is.
        /// </summary>
        private class DateConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                DateTime? dateTime;
                if (value is DateTime)
                {
                    dateTime = (DateTime)value;
                    return dateTime.Value.ToShortDateString();
                }
                else if (value is DateTime?)
                {
                    dateTime = value as Nullable<DateTime>;
                    return dateTime.HasValue ? new Nullable<DateTime>(dateTime.Value) : dateTime;
                }

                return value;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return value;
            }
        }
    }
}
