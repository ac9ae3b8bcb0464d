/*
 * Builds the ready-made cell templates that grid columns use for display and editing. Each static
 * property creates a new FrameworkElementFactory and a new DataTemplate every time it is read, so
 * a column can add values, bindings or handlers to the returned VisualTree without changing the
 * templates other columns get. The templates mostly share the same look: centred vertically, no
 * border thickness, a transparent or bound background, and a two-unit shift to the left. They
 * differ in the control type, in the DataType given to the template, and in how the cell value
 * reaches the control.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Xceed.Wpf.Controls;
using System.Windows;
using System.Windows.Media;

namespace XceedGrid
{
    public enum SortModeEnum { None, OnServer }
    /// <summary>
    /// Các templates khởi tạo sẵn phục vụ việc tạo cột
    /// </summary>
    public class ALROREXPrecomposedTemplate
    {
        /// <summary>
        /// Plain display template. Background is bound with only RelativeSource TemplatedParent and
        /// no Path, so the binding's source value is the templated parent object itself. The
        /// template is created without a DataType.
        /// </summary>
        public static DataTemplate TextBlockTemplate
        {
            get
            {
                FrameworkElementFactory textBlockFactoryElement = new FrameworkElementFactory(typeof(TextBlock));
                // The factory name becomes the element's name inside the template, so the built
                // TextBlock can be looked up by that name in a template instance.
                textBlockFactoryElement.Name = "FactoryTextBlock"; 
                textBlockFactoryElement.SetBinding(TextBlock.BackgroundProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                textBlockFactoryElement.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
                return new DataTemplate { VisualTree = textBlockFactoryElement };
            }
        }

        /// <summary>
        /// Editing template for AutoSelectTextBox: borderless, with a transparent background and
        /// AutoWordSelection turned on. A left padding of minus two units pulls the text two units
        /// to the left.
        /// </summary>
        public static DataTemplate AutoSelectTextBoxTemplate
        {
            get
            {
                FrameworkElementFactory textboxFactoryElement = new FrameworkElementFactory(typeof(AutoSelectTextBox));
                textboxFactoryElement.Name = "FactoryTextBox";
                textboxFactoryElement.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
                // These fields are reached through TextBox and TextBlock, but they are the shared
                // FrameworkElement and Control dependency properties, so the same calls also work
                // on the ComboBox, CheckBox and DatePicker below.
                textboxFactoryElement.SetValue(TextBox.BorderThicknessProperty, new Thickness(0));
                textboxFactoryElement.SetBinding(TextBox.BorderBrushProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                textboxFactoryElement.SetValue(TextBox.BackgroundProperty, Brushes.Transparent);
                textboxFactoryElement.SetValue(TextBox.PaddingProperty, new Thickness(-2, 0, 0, 0));
                textboxFactoryElement.SetValue(TextBoxBase.AutoWordSelectionProperty, true);
                return new DataTemplate(typeof(AutoSelectTextBox)) { VisualTree = textboxFactoryElement };
            }
        }

        /// <summary>
        /// Unlike the AutoSelectTextBox template, this one binds Background to the templated parent
        /// instead of making it transparent, and its DataTemplate carries no DataType.
        /// </summary>
        public static DataTemplate NumericTextBoxTemplate
        {
            get
            {
                FrameworkElementFactory numericTextBoxFactoryElement = new FrameworkElementFactory(typeof(NumericTextBox));
                numericTextBoxFactoryElement.Name = "FactoryNumericTextBox";
                numericTextBoxFactoryElement.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
                numericTextBoxFactoryElement.SetValue(TextBox.BorderThicknessProperty, new Thickness(0));
                numericTextBoxFactoryElement.SetBinding(TextBox.BorderBrushProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                numericTextBoxFactoryElement.SetBinding(TextBox.BackgroundProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                numericTextBoxFactoryElement.SetValue(TextBox.PaddingProperty, new Thickness(-2, 0, 0, 0));
                numericTextBoxFactoryElement.SetValue(TextBoxBase.AutoWordSelectionProperty, true);
                return new DataTemplate { VisualTree = numericTextBoxFactoryElement };
            }
        }

        /// <summary>
        /// ComboBox editing template. SelectedValue is bound through Xceed's
        /// CellEditorBindingExtension, whose ProvideValue result is cast to Binding, so the
        /// selected value is tied to the cell being edited.
        /// </summary>
        public static DataTemplate ComboBoxTemplate
        {
            get
            {
                FrameworkElementFactory comboboxFactoryElement = new FrameworkElementFactory(typeof(ComboBox));
                comboboxFactoryElement.Name = "FactoryComboBox";
                comboboxFactoryElement.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
                comboboxFactoryElement.SetValue(TextBox.BorderThicknessProperty, new Thickness(0));
                comboboxFactoryElement.SetBinding(TextBox.BorderBrushProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                comboboxFactoryElement.SetValue(TextBox.BackgroundProperty, Brushes.Transparent);
                comboboxFactoryElement.SetValue(TextBox.PaddingProperty, new Thickness(-2, 0, 0, 0));
                comboboxFactoryElement.SetBinding(ComboBox.SelectedValueProperty, new Xceed.Wpf.DataGrid.Markup.CellEditorBindingExtension().ProvideValue(null) as Binding);
                return new DataTemplate(typeof(ComboBox)) { VisualTree = comboboxFactoryElement };
            }
        }

        /// <summary>
        /// CheckBox template with no IsChecked binding and no vertical alignment. CheckBoxColumn
        /// adds the binding itself and disables the display copy on the VisualTree it receives.
        /// </summary>
        public static DataTemplate CheckBoxTemplate
        {
            get
            {
                FrameworkElementFactory checkboxFactoryElement = new FrameworkElementFactory(typeof(CheckBox));
                checkboxFactoryElement.Name = "FactoryCheckBox";
                checkboxFactoryElement.SetValue(TextBox.BorderThicknessProperty, new Thickness(0));
                checkboxFactoryElement.SetBinding(TextBox.BorderBrushProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                checkboxFactoryElement.SetValue(TextBox.BackgroundProperty, Brushes.Transparent);
                checkboxFactoryElement.SetValue(TextBox.PaddingProperty, new Thickness(-2, 0, 0, 0));
                return new DataTemplate(typeof(CheckBox)) { VisualTree = checkboxFactoryElement };
            }
        }

        public static DataTemplate DatePickerTemplate
        {
            get
            {
                // The full type name picks Xceed's DatePicker.
                FrameworkElementFactory datepickerFactoryElement = new FrameworkElementFactory(typeof(Xceed.Wpf.Controls.DatePicker));
                datepickerFactoryElement.Name = "FactoryDatePicker";
                datepickerFactoryElement.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
                datepickerFactoryElement.SetValue(TextBox.BorderThicknessProperty, new Thickness(0));
                datepickerFactoryElement.SetBinding(TextBox.BorderBrushProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                datepickerFactoryElement.SetValue(TextBox.BackgroundProperty, Brushes.Transparent);
                // Here the two-unit left shift uses Margin rather than Padding, so it moves the
                // whole control instead of only its content.
                datepickerFactoryElement.SetValue(TextBox.MarginProperty, new Thickness(-2, 0, 0, 0));
                return new DataTemplate(typeof(Xceed.Wpf.Controls.DatePicker)) { VisualTree = datepickerFactoryElement };
            }
        }

        /// <summary>
        /// The MaskedTextBox and DateTimeTextBox templates set only alignment, border and
        /// background. They add no Padding and no value binding.
        /// </summary>
        public static DataTemplate MaskedTextBoxTemplate
        {
            get
            {
                FrameworkElementFactory maskedtextboxFactoryElement = new FrameworkElementFactory(typeof(MaskedTextBox));
                maskedtextboxFactoryElement.Name = "FactoryMaskedTextBox";
                maskedtextboxFactoryElement.SetValue(MaskedTextBox.VerticalAlignmentProperty, VerticalAlignment.Center);
                maskedtextboxFactoryElement.SetValue(MaskedTextBox.BorderThicknessProperty, new Thickness(0));
                maskedtextboxFactoryElement.SetBinding(MaskedTextBox.BorderBrushProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                maskedtextboxFactoryElement.SetValue(MaskedTextBox.BackgroundProperty, Brushes.Transparent);
                return new DataTemplate(typeof(MaskedTextBox)) { VisualTree = maskedtextboxFactoryElement };
            }
        }

        public static DataTemplate DateTimeTextBoxTemplate
        {
            get
            {
                FrameworkElementFactory datetimeTextboxFactoryElement = new FrameworkElementFactory(typeof(DateTimeTextBox));
                datetimeTextboxFactoryElement.Name = "FactoryDateTimeTextBox";
                datetimeTextboxFactoryElement.SetValue(MaskedTextBox.VerticalAlignmentProperty, VerticalAlignment.Center);
                datetimeTextboxFactoryElement.SetValue(MaskedTextBox.BorderThicknessProperty, new Thickness(0));
                datetimeTextboxFactoryElement.SetBinding(MaskedTextBox.BorderBrushProperty, new Binding { RelativeSource = RelativeSource.TemplatedParent });
                datetimeTextboxFactoryElement.SetValue(MaskedTextBox.BackgroundProperty, Brushes.Transparent);
                return new DataTemplate(typeof(DateTimeTextBox)) { VisualTree = datetimeTextboxFactoryElement };
            }
        }
    }
}
