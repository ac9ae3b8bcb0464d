/*
 * Defines an Xceed DataGrid column that shows a number as right-aligned text and edits it in a
 * numeric text box. The column's dependency properties for focus movement, auto-select, value
 * type, min/max and number styles are bound two-way onto the root of the edit template, so
 * changing them on the column reaches every editor built from it. OnBindingContentCell and
 * OnBindingEditorCell use the factories that the two template initializers stored, so they only
 * work after those have run. A statistic mode is turned into a StatisticCreator through
 * AttributeHelper, and a selection in that creator's ComboBox writes the mode back into
 * StatisticMode.
 */
#region

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters;
using ALROREX.Infrastructure.Module.Utilities;
using Xceed.Wpf.Controls;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Markup;

#endregion

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    ///     Specifies a <see cref="DataGridColumn" /> that displays TextBox
    ///     containing a value that can be editable.
    /// </summary>
    public class NumericTextBoxColumn : CustomizeColumn
    {
        /// <summary>
        /// Defaults to true and is bound two-way to AutoSelectTextBox.AutoMoveFocus on each editor
        /// in OnEditTemplateInitialized.
        /// </summary>
        public static readonly DependencyProperty AutoMoveFocusProperty =
            DependencyProperty.Register("AutoMoveFocus", typeof(bool),
                                        typeof(NumericTextBoxColumn), new UIPropertyMetadata(true));

        /// <summary>
        /// Defaults to OnFocus and is forwarded to each editor in the same way as AutoMoveFocus.
        /// </summary>
        public static readonly DependencyProperty AutoSelectBehaviorProperty =
            DependencyProperty.Register("AutoSelectBehavior", typeof(AutoSelectBehavior),
                                        typeof(NumericTextBoxColumn), new UIPropertyMetadata(AutoSelectBehavior.OnFocus));

        /// <summary>
        /// Registered without metadata, so it defaults to null; both the cell editor and the filter
        /// editor bind to it.
        /// </summary>
        public static readonly DependencyProperty ValueDataTypeProperty =
            DependencyProperty.Register("ValueDataType", typeof(Type), typeof(NumericTextBoxColumn));

        /// <summary>
        /// Null by default and passed unchanged to ValueRangeTextBox.MaxValue of each editor.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(object), typeof(NumericTextBoxColumn),
                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Counterpart of MaxValue, also null by default, and passed to ValueRangeTextBox.MinValue.
        /// </summary>
        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(object), typeof(NumericTextBoxColumn),
                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Defaults to NumberStyles.Number and reaches NumericTextBox.NumberStyles of each editor.
        /// </summary>
        public static readonly DependencyProperty NumberStylesProperty =
            DependencyProperty.Register("NumberStyles", typeof(NumberStyles), typeof(NumericTextBoxColumn),
                                        new UIPropertyMetadata(NumberStyles.Number));

        /// <summary>
        /// Defaults to None. WPF only invokes this callback when the value actually changes, which
        /// is why OnInitialize applies None by hand.
        /// </summary>
        public static readonly DependencyProperty StatisticModeProperty =
            DependencyProperty.Register("StatisticMode", typeof(NumericStatisticEnum), typeof(NumericTextBoxColumn),
                                        new UIPropertyMetadata(NumericStatisticEnum.None, (sender, e) =>
                                        {
                                            // The callback is static, so the owning column is
                                            // recovered from sender.
                                            NumericTextBoxColumn numericTextBoxColumn = (NumericTextBoxColumn)sender;
                                            numericTextBoxColumn.OnStatisticEnumChanged((NumericStatisticEnum)e.NewValue);
                                        }));

        #region DataMembers

        #endregion

        #region Constructors

        /// <summary>
        ///     Creates a new instance of the <see cref="NumericTextBoxColumn" />
        ///     class.
        /// </summary>
        public NumericTextBoxColumn()
        {
        }

        /// <summary>
        /// Passes the owning grid through to CustomizeColumn.
        /// </summary>
        public NumericTextBoxColumn(ALROREXDataGrid parent)
            : base(parent)
        {
        }

        /// <summary>
        ///     Creates a new instance of the <see cref="NumericTextBoxColumn" />
        ///     class, specifying the <see cref="DataGridColumn.FieldName" />,
        ///     <see cref="DataGridColumn.Title" /> and
        ///     <see cref="DataGridColumn.DisplayMemberBinding" />
        /// </summary>
        /// <param name="fieldName">
        ///     The field name of the <see cref="DataGridColumn" />.
        /// </param>
        /// <param name="title">
        ///     The title content of the <see cref="DataGridColumn" />.
        /// </param>
        /// <param name="displayMemberBinding">
        ///     The binding used to display the content of the column in each <see cref="DataCell" />.
        /// </param>
        public NumericTextBoxColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        {
        }

        #endregion

        #region Properties

        #region AutoMoveFocus Property

        /// <summary>
        ///     Gets or sets a value indicating whether focus management, including
        ///     TAB and Shift+TAB keyboard navigation, should move to the next editable cell when focus is set on this cell.
        /// </summary>
        /// <value><c>true</c> if focus management should move to the next cell when focus is set on this cell; otherwise, <c>false</c>.</value>
        [Category("TextBoxColumn")]
        public bool AutoMoveFocus
        {
            get
            {
                return (bool)GetValue(AutoMoveFocusProperty);
            }

            set
            {
                SetValue(AutoMoveFocusProperty, value);
            }
        }

        #endregion // AutoMoveFocus Property

        #region AutoSelectBehavior Property

        [Category("TextBoxColumn")]
        public AutoSelectBehavior AutoSelectBehavior
        {
            get
            {
                return (AutoSelectBehavior)GetValue(AutoSelectBehaviorProperty);
            }

            set
            {
                SetValue(AutoSelectBehaviorProperty, value);
            }
        }

        #endregion // AutoSelectBehavior Property

        #region ValueDataType Property

        /// <summary>
        ///     Gets or sets the type of the value edited in the cells of this column.
        /// </summary>
        [Category("NumericTextBoxColumn")]
        public Type ValueDataType
        {
            get
            {
                return (Type)GetValue(ValueDataTypeProperty);
            }

            set
            {
                SetValue(ValueDataTypeProperty, value);
            }
        }

        #endregion // ValueDataType Property

        /// <summary>
        ///     Gets or sets the maximum acceptable value.
        /// </summary>
        [Category("NumericTextBoxColumn")]
        public object MaxValue
        {
            get
            {
                return GetValue(MaxValueProperty);
            }

            set
            {
                SetValue(MaxValueProperty, value);
            }
        }

        /// <summary>
        ///     Gets or sets the minimum acceptable value.
        /// </summary>
        [Category("NumericTextBoxColumn")]
        public object MinValue
        {
            get
            {
                return GetValue(MinValueProperty);
            }

            set
            {
                SetValue(MinValueProperty, value);
            }
        }

        /// <summary>
        ///     Gets or sets the value that indicates the style elements
        ///     that are permitted in the numeric text edited in the cells of this column.
        /// </summary>
        /// <value>The number style. And its default value is <see cref="NumberStyles.Number"/>.</value>
        [Category("NumericTextBoxColumn")]
        public NumberStyles NumberStyles
        {
            get
            {
                return (NumberStyles)GetValue(NumberStylesProperty);
            }

            set
            {
                SetValue(NumberStylesProperty, value);
            }
        }

        /// <summary>
        /// Each change rebuilds StatisticCreator, and a selection in that creator's ComboBox sets
        /// this property again.
        /// </summary>
        public NumericStatisticEnum StatisticMode
        {
            get
            {
                return (NumericStatisticEnum)GetValue(StatisticModeProperty);
            }

            set
            {
                SetValue(StatisticModeProperty, value);
            }
        }

        private void OnStatisticEnumChanged(NumericStatisticEnum newValue)
        {
            var nValue = newValue;
            // The creator found may be null; the setter below then stores null and skips wiring
            // ConfigItems and the selection handler.
            StatisticCreator = AttributeHelper.GetStatisticCreator(nValue);
        }

        #endregion

        public override StatisticCreatorAttribute StatisticCreator
        {
            get
            {
                return base.StatisticCreator;
            }

            set
            {
                // This check matters because the handler below sets StatisticMode, which calls
                // back into this setter. If GetStatisticCreator returns the instance already held,
                // the chain ends here.
                if (StatisticCreator == value)
                    return;
                base.StatisticCreator = value;
                if (base.StatisticCreator != null)
                {
                    // Gives the creator the list of enum values that OnInitialize put into
                    // ConfigItems.
                    base.StatisticCreator.ConfigItems = ConfigItems;
                    base.StatisticCreator.SelectedConfigChanged += (senderx, ex) =>
                    {
                        // The cast expects a ComboBox whose items are NumericStatisticEnum values,
                        // as supplied through ConfigItems; any other sender or item type throws.
                        StatisticMode = (NumericStatisticEnum)((ComboBox)senderx).SelectedItem;
                    };
                }
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // ConfigItems must be filled before a creator is chosen, because the StatisticCreator
            // setter copies it into the new creator.
            ConfigItems = Enum.GetValues(typeof(NumericStatisticEnum));
            // Called directly rather than by setting StatisticMode: the property is already None,
            // so assigning None would not raise the change callback and no creator would be set.
            OnStatisticEnumChanged(NumericStatisticEnum.None);
        }

        protected override void OnContentTemplateInitialized()
        {
            // The visual tree factory of this precomposed template is kept so that
            // OnBindingContentCell can bind its Text later.
            CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;

            _FactoryContentTemplate = CellContentTemplate.VisualTree;

            // Stretch plus right text alignment puts the number against the right edge of the full
            // cell width.
            _FactoryContentTemplate.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            _FactoryContentTemplate.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
        }

        protected override void OnEditTemplateInitialized()
        {
            // The new CellEditor gets copies of the activation gestures of Xceed's stock
            // TextBoxEditor, so editing starts on the same gestures as in a plain text cell.
            CellEditor = new CellEditor();
            foreach (ActivationGesture item in CellEditor.TextBoxEditor.ActivationGestures)
            {
                CellEditor.ActivationGestures.Add(item);
            }

            CellEditor.EditTemplate = ALROREXPrecomposedTemplate.NumericTextBoxTemplate;
            _FactoryEditTemplate = CellEditor.EditTemplate.VisualTree;
            // Every binding uses this column as its source. The properties set here belong to
            // NumericTextBox and its Xceed base classes ValueRangeTextBox and AutoSelectTextBox,
            // so they take effect on an editor root of that kind. TwoWay also lets an editor push
            // changes back to the column.
            _FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoMoveFocusProperty, new Binding(AutoMoveFocusProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoSelectBehaviorProperty, new Binding(AutoSelectBehaviorProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(ValueRangeTextBox.ValueDataTypeProperty, new Binding(ValueDataTypeProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(ValueRangeTextBox.MinValueProperty, new Binding(MinValueProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(ValueRangeTextBox.MaxValueProperty, new Binding(MaxValueProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            _FactoryEditTemplate.SetBinding(NumericTextBox.NumberStylesProperty, new Binding(NumberStylesProperty.Name) { Mode = BindingMode.TwoWay, Source = this });

            _FactoryEditTemplate.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            // TextBox registers TextBlock.TextAlignmentProperty as an added owner, so this
            // right-aligns the edited text to match the display template.
            _FactoryEditTemplate.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
        }

        protected override void OnBindingContentCell()
        {
            // Relies on OnContentTemplateInitialized having stored _FactoryContentTemplate; if it
            // runs earlier, the field is still null.
            _FactoryContentTemplate.SetBinding(TextBlock.TextProperty, _ContentBinding);
        }

        protected override void OnBindingEditorCell()
        {
            // Binds the editor's typed Value rather than its text. Like the content binding, it
            // needs _FactoryEditTemplate from OnEditTemplateInitialized.
            _FactoryEditTemplate.SetBinding(ValueRangeTextBox.ValueProperty, _CellEditorBinding);
        }

        protected override void OnCreateDataGridItem()
        {
            base.OnCreateDataGridItem();
            // Set after the base call so it replaces any comparer the base assigned for this
            // column's distinct values.
            DataGridItem.DistinctValuesEqualityComparer = new IntEqualityComparer();
        }

        #region Factory

        protected override DataTemplate OnCreateFilterEditorTemplate()
        {
            // The filter editor is a NumericFilterEditor with a small negative right padding, and
            // its ValueDataType is bound to the column's.
            FrameworkElementFactory stringContentEditor = new FrameworkElementFactory(typeof(NumericFilterEditor));
            stringContentEditor.SetValue(Control.PaddingProperty, new Thickness(0.0, 0.0, -2, 0.0));
            stringContentEditor.SetBinding(NumericFilterEditor.ValueDataTypeProperty, new Binding
            {
                Source = this,
                Path = new PropertyPath(ValueDataTypeProperty.Name)
            });
            // Builds in code the binding that the CellEditorBinding markup extension would give in
            // XAML, with no service provider, and uses it for the filter criterion.
            stringContentEditor.SetBinding(FilterEditorBase.FilterCriterionProperty, (Binding)new CellEditorBindingExtension().ProvideValue(null));
            return new DataTemplate { VisualTree = stringContentEditor };
        }

        #endregion
    }
}
