/*
 * Defines a grid column that shows a date as read-only text and edits it with a date picker. Four
 * dependency properties on the column are bound two-way into the edit template, so every editor
 * cell built from that template shares the column's format and mask settings. A statistic mode
 * selects a statistic creator, whose combo-box selection is written back into the mode. The column
 * also supplies a date-time filter editor for filtering.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Markup;
using ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters;
using Xceed.Wpf.Controls;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class DatePickerColumn : CustomizeColumn
    {
        #region -- Constructors --
        public DatePickerColumn() {; }
        public DatePickerColumn(ALROREXDataGrid parent) : base(parent) {; }

        public DatePickerColumn(string fieldName, object title, BindingBase displayMemberBinding) : base(fieldName, title, displayMemberBinding) {; }
        #endregion

        #region -- DependencyProperty  --
        /// <summary>
        /// Defaults are no custom format, calendar mask mode, no format provider and calendar sync
        /// on; these values reach the editor only through the bindings set in
        /// OnEditTemplateInitialized.
        /// </summary>
        public static readonly DependencyProperty CustomFormatSpecifierProperty = DependencyProperty.Register("CustomFormatSpecifier", typeof(string), typeof(DatePickerColumn), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DateTimeMaskModeProperty = DependencyProperty.Register("DateTimeMaskMode", typeof(DateTimeMaskMode), typeof(DatePickerColumn), new UIPropertyMetadata(DateTimeMaskMode.CalendarControl));
        public static readonly DependencyProperty FormatProviderProperty = DependencyProperty.Register("FormatProvider", typeof(IFormatProvider), typeof(DatePickerColumn), new UIPropertyMetadata(null));
        public static readonly DependencyProperty SyncCalendarWithSelectedDateProperty = DependencyProperty.Register("SyncCalendarWithSelectedDate", typeof(bool), typeof(DatePickerColumn), new UIPropertyMetadata(true));
        #endregion

        #region -- Override Methods --
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Possible Shared Value Among Column
            ConfigItems = Enum.GetValues(typeof(DateStatisticEnum));
            // ConfigItems must be filled first, because the StatisticCreator setter reached from
            // here copies it into the new creator; None is applied by hand since the StatisticMode
            // callback runs only when the value actually changes from its default None.
            OnStatisticModeChanged(DateStatisticEnum.None);
        }

        protected override void OnContentTemplateInitialized()
        {
            CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
            // The visual tree is kept so OnBindingContentCell can attach the value binding to its
            // TextBlock; that method depends on this one having run first.
            _FactoryContentTemplate = CellContentTemplate.VisualTree;
        }

        protected override void OnEditTemplateInitialized()
        {
            CellEditor = new CellEditor();
            // Copies the gestures that start the stock date editor, so the same input also opens
            // this editor.
            foreach (ActivationGesture activationGesture in CellEditor.DatePickerEditor.ActivationGestures)
            {
                CellEditor.ActivationGestures.Add(activationGesture);
            }
            CellEditor.EditTemplate = ALROREXPrecomposedTemplate.DatePickerTemplate;
            _FactoryEditTemplate = CellEditor.EditTemplate.VisualTree;
            // Source is the column itself, so a value changed in any cell's picker is written back
            // to the column and reaches every other cell's picker.
            _FactoryEditTemplate.SetBinding(DatePicker.CustomFormatSpecifierProperty, new Binding(DatePickerColumn.CustomFormatSpecifierProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(DatePicker.DateTimeMaskModeProperty, new Binding(DatePickerColumn.DateTimeMaskModeProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(DatePicker.FormatProviderProperty, new Binding(DatePickerColumn.FormatProviderProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(DatePicker.SyncCalendarWithSelectedDateProperty, new Binding(DatePickerColumn.SyncCalendarWithSelectedDateProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
        }
        #endregion

        protected override void OnBindingContentCell()
        {
            // One-way because the text block only displays the value; edits go through the editor
            // binding.
            _ContentBinding.Mode = BindingMode.OneWay;
            _FactoryContentTemplate.SetBinding(System.Windows.Controls.TextBlock.TextProperty, _ContentBinding);
        }

        protected override void OnBindingEditorCell()
        {
            _CellEditorBinding.Mode = BindingMode.TwoWay;
            // Two-way so the date chosen in the picker is written back to the bound item.
            _FactoryEditTemplate.SetBinding(DatePicker.SelectedDateProperty, _CellEditorBinding);
        }

        #region -- Public Members --
        [Category("DatePickerColumn")]
        public string CustomFormatSpecifier
        {
            get { return (string)GetValue(CustomFormatSpecifierProperty); }
            set { SetValue(CustomFormatSpecifierProperty, value); }
        }
        [Category("DatePickerColumn")]
        public DateTimeMaskMode DateTimeMaskMode
        {
            get { return (DateTimeMaskMode)GetValue(DateTimeMaskModeProperty); }
            set { SetValue(DateTimeMaskModeProperty, value); }
        }
        [Category("DatePickerColumn")]
        public IFormatProvider FormatProvider
        {
            get { return (IFormatProvider)GetValue(FormatProviderProperty); }
            set { SetValue(FormatProviderProperty, value); }
        }
        [Category("DatePickerColumn")]
        public bool SyncCalendarWithSelectedDate
        {
            get { return (bool)GetValue(SyncCalendarWithSelectedDateProperty); }
            set { SetValue(SyncCalendarWithSelectedDateProperty, value); }
        }

        public override double GetFittedWidth()
        {
            // The fitted width is 10 more than the base result, for example 80 becomes 90.
            return base.GetFittedWidth() + 10;
        }

        #endregion

        #region -- Public Extensions --
        public static readonly DependencyProperty StatisticModeProperty =
            DependencyProperty.Register("StatisticMode", typeof(DateStatisticEnum), typeof(DatePickerColumn), new UIPropertyMetadata(DateStatisticEnum.None, (sender, e) =>
            {
                DatePickerColumn dpColumn = (DatePickerColumn)sender;
                // Every change of StatisticMode replaces the statistic creator through
                // OnStatisticModeChanged.
                dpColumn.OnStatisticModeChanged((DateStatisticEnum)e.NewValue);
            }));
        public DateStatisticEnum StatisticMode
        {
            get { return (DateStatisticEnum)GetValue(StatisticModeProperty); }
            set { SetValue(StatisticModeProperty, value); }
        }
        #endregion

        private void OnStatisticModeChanged(DateStatisticEnum dateStatisticEnum)
        {
            StatisticCreator = ALROREX.Infrastructure.Module.Utilities.AttributeHelper
                                .GetStatisticCreator(dateStatisticEnum);
        }

        public override StatisticCreatorAttribute StatisticCreator
        {
            get
            {
                return base.StatisticCreator;
            }
            set
            {
                // The identity check stops a repeated assignment of the same creator from
                // subscribing a second handler to it.
                if (base.StatisticCreator != value)
                {
                    base.StatisticCreator = value;
                    base.StatisticCreator.ConfigItems = this.ConfigItems;
                    base.StatisticCreator.SelectedConfigChanged += (senderx, ex) =>
                    {
                        // Casts the sender to ComboBox and its selection to DateStatisticEnum;
                        // assigning StatisticMode then runs the property callback, which swaps in
                        // the creator for the new mode.
                        StatisticMode = (DateStatisticEnum)((System.Windows.Controls.ComboBox)senderx).SelectedItem;
                    };
                }
            }
        }

        protected override DataTemplate OnCreateFilterEditorTemplate()
        {
            var filterEditorFactory = new FrameworkElementFactory(typeof(ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters.DateTimeFilterEditor));
            filterEditorFactory.SetValue(DateTimeFilterEditor.PaddingProperty, new Thickness(0, 0, -2, 0));
            // Builds in code the binding that the CellEditorBinding markup extension would give in
            // XAML, and ties the editor's FilterCriterion to it.
            filterEditorFactory.SetBinding(FilterEditorBase.FilterCriterionProperty, (Binding)new Xceed.Wpf.DataGrid.Markup.CellEditorBindingExtension().ProvideValue(null));

            var dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = filterEditorFactory;

            return dataTemplate;
        }
    }
}
