/*
 * Numeric grid columns that display a value in a TextBlock and edit it with an Xceed
 * NumericTextBox. NumericTextBoxColumn wires the edit template's focus, selection, value type,
 * range and number-style settings two-way to its own dependency properties, and uses one cell
 * binding for both text and value. Horizontal alignment of the display text comes from a static
 * per-type default unless the column's own HorizontalAlignment was set. CurrencyTextBoxColumn
 * changes only that default, to Right instead of Center.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Controls;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Markup;

namespace XceedGrid
{
    public class NumericTextBoxColumn : BColumn
    {
        private FrameworkElementFactory _FactoryEditTemplate;
        private FrameworkElementFactory _FactoryContentTemplate;

        public NumericTextBoxColumn()
        {
        }

        public NumericTextBoxColumn(XceedDataGrid parent)
            : base(parent)
        {
        }

        public NumericTextBoxColumn(string fieldName, object title, BindingBase displayMemberBinding)
            : base(fieldName, title, displayMemberBinding)
        {
        }

        #region 构造方法

        protected override void OnInitialize()
        {
            base.OnInitialize();

            CellContentTemplate = ALROREXPrecomposedTemplate.TextBlockTemplate;
            this._FactoryContentTemplate = CellContentTemplate.VisualTree;
            // Virtual call, so a CurrencyTextBoxColumn gets its own alignment default applied
            // here.
            OnApplyStyle4Content(this._FactoryContentTemplate);

            CellEditor = new CellEditor();
            // The stock text-box editor's gestures are copied so this editor activates the same
            // way.
            foreach (ActivationGesture gesture in CellEditor.TextBoxEditor.ActivationGestures)
            {
                CellEditor.ActivationGestures.Add(gesture);
            }
            CellEditor.EditTemplate = ALROREXPrecomposedTemplate.NumericTextBoxTemplate;
            this._FactoryEditTemplate = CellEditor.EditTemplate.VisualTree;
            // The path comes from TextBoxColumn's property name but is resolved against this
            // column as Source, so it depends on this class exposing a property of the same name.
            this._FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoMoveFocusProperty, new Binding(TextBoxColumn.AutoMoveFocusProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(AutoSelectTextBox.AutoSelectBehaviorProperty, new Binding(TextBoxColumn.AutoSelectBehaviorProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(ValueRangeTextBox.ValueDataTypeProperty, new Binding(ValueDataTypeProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(ValueRangeTextBox.MinValueProperty, new Binding(MinValueProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(ValueRangeTextBox.MaxValueProperty, new Binding(MaxValueProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
            this._FactoryEditTemplate.SetBinding(NumericTextBox.NumberStylesProperty, new Binding(NumberStylesProperty.Name) { Mode = BindingMode.TwoWay, Source = this });
        }

        /// <summary>
        /// Shared by all NumericTextBoxColumn instances; CurrencyTextBoxColumn declares its own, so
        /// setting one leaves the other alone. The value is read when the content style is applied,
        /// in OnInitialize.
        /// </summary>
        public static HorizontalAlignment HorizontalAlignmentDefault
        {
            get { return _HorizontalAlignmentDefault; }
            set { _HorizontalAlignmentDefault = value; }
        }

        /// <summary>
        /// An explicitly set column alignment wins over the static default: unset gives Center,
        /// while a column set to Left gives Left.
        /// </summary>
        public override void OnApplyStyle4Content(FrameworkElementFactory content)
        {
            HorizontalAlignment alignment = HorizontalAlignmentDefault;
            if (HorizontalAlignmentWasSet)
                alignment = this.HorizontalAlignment;

            content.SetValue(FrameworkElement.HorizontalAlignmentProperty, alignment);
        }

        /// <summary>
        /// In the Binding case one binding object from CellEditorBindingExtension serves both the
        /// displayed text and the editor's Value; the base runs only in this branch.
        /// </summary>
        protected override void OnDisplayMemberBindingChanged()
        {
            Debug.Assert(DisplayMemberBinding != null);

            if (DisplayMemberBinding is Binding)
            {
                var valueBindingExtension = new CellEditorBindingExtension();
                Binding displayMemberBinding = valueBindingExtension.ProvideValue(null) as Binding;
               
                
                this._FactoryContentTemplate.SetBinding(TextBlock.TextProperty, displayMemberBinding);
                this._FactoryEditTemplate.SetBinding(ValueRangeTextBox.ValueProperty, displayMemberBinding);

                base.OnDisplayMemberBindingChanged();
            }
            else
            {
                // Non-Binding display bindings go to both templates unchanged.
                this._FactoryContentTemplate.SetBinding(TextBlock.TextProperty, DisplayMemberBinding);
                this._FactoryEditTemplate.SetBinding(ValueRangeTextBox.ValueProperty, DisplayMemberBinding);
            }
        }
        #endregion

        /// <summary>
        /// Starting alignment for plain numeric columns.
        /// </summary>
        private static HorizontalAlignment _HorizontalAlignmentDefault = HorizontalAlignment.Center;

        #region DependencyProperties

        [Category("TextBoxColumn")]
        public bool AutoMoveFocus
        {
            get { return (bool)GetValue(AutoMoveFocusProperty); }
            set { SetValue(AutoMoveFocusProperty, value); }
        }
        /// <summary>
        /// Defaults to true; forwarded to AutoSelectTextBox.AutoMoveFocus in the editor.
        /// </summary>
        public static readonly DependencyProperty AutoMoveFocusProperty = DependencyProperty.Register("AutoMoveFocus", typeof(bool), typeof(NumericTextBoxColumn), new UIPropertyMetadata(true));


        [Category("TextBoxColumn")]
        public AutoSelectBehavior AutoSelectBehavior
        {
            get { return (AutoSelectBehavior)GetValue(AutoSelectBehaviorProperty); }
            set { SetValue(AutoSelectBehaviorProperty, value); }
        }
        /// <summary>
        /// Defaults to OnFocus and is forwarded to the editor's AutoSelectBehavior.
        /// </summary>
        public static readonly DependencyProperty AutoSelectBehaviorProperty = DependencyProperty.Register("AutoSelectBehavior", typeof(AutoSelectBehavior), typeof(NumericTextBoxColumn), new UIPropertyMetadata(AutoSelectBehavior.OnFocus));


        [Category("NumericTextBoxColumn")]
        public Type ValueDataType
        {
            get { return (Type)GetValue(ValueDataTypeProperty); }
            set { SetValue(ValueDataTypeProperty, value); }
        }
        /// <summary>
        /// Registered without metadata, so it is null until set; forwarded to
        /// ValueRangeTextBox.ValueDataType.
        /// </summary>
        public static readonly DependencyProperty ValueDataTypeProperty = DependencyProperty.Register("ValueDataType", typeof(Type), typeof(NumericTextBoxColumn));


        [Category("NumericTextBoxColumn")]
        public object MaxValue
        {
            get { return GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        /// <summary>
        /// Null by default; forwarded two-way to the editor's MaxValue, as MinValue is to its
        /// MinValue.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue",
                                                                                                 typeof(Object),
                                                                                                 typeof(NumericTextBoxColumn),
                                                                                                 new UIPropertyMetadata(null));


        [Category("NumericTextBoxColumn")]
        public object MinValue
        {
            get { return GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue",
                                                                                                 typeof(Object),
                                                                                                 typeof(NumericTextBoxColumn),
                                                                                                 new UIPropertyMetadata(null));


        [Category("NumericTextBoxColumn")]
        public NumberStyles NumberStyles
        {
            get { return (NumberStyles)GetValue(NumberStylesProperty); }
            set { SetValue(NumberStylesProperty, value); }
        }
        /// <summary>
        /// Defaults to NumberStyles.Number and is passed to the editor's NumberStyles.
        /// </summary>
        public static readonly DependencyProperty NumberStylesProperty = DependencyProperty.Register("NumberStyles",
                                                                                                      typeof(System.Globalization.NumberStyles),
                                                                                                      typeof(NumericTextBoxColumn),
                                                                                                      new UIPropertyMetadata(NumberStyles.Number));


        #endregion
    }

    /// <summary>
    /// Numeric column whose display text defaults to right alignment; editing and bindings are
    /// inherited unchanged.
    /// </summary>
    public class CurrencyTextBoxColumn : NumericTextBoxColumn
    {
        public static HorizontalAlignment HorizontalAlignmentDefault
        {
            get { return _HorizontalAlignmentDefault; }
            set { _HorizontalAlignmentDefault = value; }
        }

        /// <summary>
        /// Same rule as the base override, but the unqualified HorizontalAlignmentDefault here
        /// resolves to this class's static property.
        /// </summary>
        public override void OnApplyStyle4Content(FrameworkElementFactory content)
        {
            HorizontalAlignment alignment = HorizontalAlignmentDefault;
            if (HorizontalAlignmentWasSet)
                alignment = this.HorizontalAlignment;

            content.SetValue(FrameworkElement.HorizontalAlignmentProperty, alignment);
        }
        /// <summary>
        /// Right by default, separate from the base class's Center.
        /// </summary>
        private static HorizontalAlignment _HorizontalAlignmentDefault = HorizontalAlignment.Right;
    }




}
