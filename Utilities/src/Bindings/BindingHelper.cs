/*
 * Rebinds WPF text boxes and GridView columns so their values pass through nullable, date, time,
 * number or currency converters. Each setup method reads the control's existing Binding, builds a
 * new Binding on the same path with a converter, and installs it in place of the old one. Columns
 * instead get a right-aligned TextBlock cell template or a replacement DisplayMemberBinding. Every
 * control must already carry a plain Binding with a path and, except in SetupCurrency on text
 * boxes, no converter. SetupCurrency on text boxes depends on SetupNumber running first on the
 * same boxes.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using System.Windows;
using Utilities.Converters;

namespace Utilities.Bindings
{
    /// <summary>
    /// All members are static and take their controls through params, so any number of controls can
    /// be set up in one call, and an empty call does nothing.
    /// </summary>
    public class BindingHelper
    {
        /// <summary>
        /// Mặc định, BindingMode=TwoWay
        /// </summary>
        /// <param name="textboxes"></param>
        public static void SetupNullable(params TextBox[] textboxes)
        {
            // Each box must already have a Binding on Text. GetBinding returns null otherwise, and
            // the first member access on it throws a NullReferenceException before that box is
            // rebound.
            foreach (TextBox textbox in textboxes)
            {
                Binding beforeBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
                Debug.Assert(beforeBinding.Converter == null);

                // The replacement keeps only the path. Mode, ElementName, Source and other
                // settings of the old binding are not carried over, and with Mode left at Default,
                // TextBox.Text binds two-way.
                BindingOperations.SetBinding(textbox, TextBox.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new NullableConverter(beforeBinding.Path.Path),
                });
            }
        }
        public static void SetupDate(params TextBox[] textboxes)
        {
            foreach (TextBox textbox in textboxes)
            {
                Binding beforeBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
                Debug.Assert(beforeBinding.Converter == null);

                // This is the same rebinding as SetupNullable, with DateTimeFormatConverter given
                // the standard short-date format string "d".
                BindingOperations.SetBinding(textbox, TextBox.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new DateTimeFormatConverter(beforeBinding.Path.Path, "d", DateTimeStyles.None)
                });
            }
        }

        /// <summary>
        /// No set converter to IBindingValueConverter because DisplayMemberBinding is TextBlock
        /// </summary>
        /// <param name="columns"></param>
        public static void SetupDate(params GridViewColumn[] columns)
        {
            foreach (GridViewColumn column in columns)
            {
                // The cast throws InvalidCastException when DisplayMemberBinding is a MultiBinding
                // or another non-Binding type. A column without a binding gives a
                // NullReferenceException on the next line.
                Binding beforeBinding = (Binding)column.DisplayMemberBinding;
                Debug.Assert(beforeBinding.Converter == null);

                // The HierarchicalDataTemplate serves as a plain cell template. Only its
                // VisualTree is set: a single right-aligned TextBlock whose Text is bound through
                // the converter.
                HierarchicalDataTemplate dataTemplate = new HierarchicalDataTemplate();
                FrameworkElementFactory frameworkElementFact = new FrameworkElementFactory(typeof(TextBlock));
                Debug.Assert(frameworkElementFact != null);
                frameworkElementFact.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                frameworkElementFact.SetBinding(TextBlock.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new DateTimeFormatConverter(beforeBinding.Path.Path, "d", DateTimeStyles.None)
                });
                dataTemplate.VisualTree = frameworkElementFact;
                //Reset DisplayMemberBinding because we used HierarchicalDataTemplate instead DisplayMemberBinding
                column.DisplayMemberBinding = null;
                // GridViewColumn ignores CellTemplate while DisplayMemberBinding is set, so the
                // template only shows because the binding was cleared above.
                column.CellTemplate = dataTemplate;
            }
        }
        public static void SetupTime(params TextBox[] textboxes)
        {
            foreach (TextBox textbox in textboxes)
            {
                Binding beforeBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
                Debug.Assert(beforeBinding.Converter == null);

                BindingOperations.SetBinding(textbox, TextBox.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new DateTimeFormatConverter(beforeBinding.Path.Path, "t", DateTimeStyles.None)
                });
            }
        }
        /// <summary>
        /// No set converter to IBindingValueConverter because DisplayMemberBinding is TextBlock
        /// </summary>
        /// <param name="columns"></param>
        public static void SetupTime(params GridViewColumn[] columns)
        {
            foreach (GridViewColumn column in columns)
            {
                Binding beforeBinding = (Binding)column.DisplayMemberBinding;
                Debug.Assert(beforeBinding.Converter == null);
                // Unlike SetupDate for columns, this keeps DisplayMemberBinding and only swaps in
                // a converter binding with the short-time format "t". No right-aligned template is
                // built.
                column.DisplayMemberBinding = new Binding(beforeBinding.Path.Path)
                {
                    Converter = new DateTimeFormatConverter(beforeBinding.Path.Path, "t", DateTimeStyles.None)
                };
            }
        }

        public static void SetupCurrency(params TextBox[] textboxes)
        {
            // SetupNumber rebinds the boxes first, so the assertion below expects a
            // NumberConverter. Mode and ElementName, copied from the original binding by
            // SetupNumber, are copied again here. Passing boxes that SetupNumber has already
            // handled trips its null-converter assertion in debug builds.
            BindingHelper.SetupNumber(textboxes); //Multi Language
            foreach (TextBox textbox in textboxes)
            {
                Binding beforeBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
                Debug.Assert(beforeBinding.Converter is NumberConverter);

                // The "N" number binding is replaced once more, by one with format "C" and
                // NumberStyles.Currency, so only the currency converter stays on the box.
                BindingOperations.SetBinding(textbox, TextBox.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new NumberConverter(beforeBinding.Path.Path, "C", NumberStyles.Currency),
                    Mode = beforeBinding.Mode,
                    ElementName = beforeBinding.ElementName,
                });

                textbox.TextAlignment = TextAlignment.Right;
            }
        }
        public static void SetupNumber(params TextBox[] textboxes)
        {
            foreach (TextBox textbox in textboxes)
            {
                Binding beforeBinding = BindingOperations.GetBinding(textbox, TextBox.TextProperty);
                Debug.Assert(beforeBinding.Converter == null);

                BindingOperations.SetBinding(textbox, TextBox.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new NumberConverter(beforeBinding.Path.Path, "N", NumberStyles.Number),
                    Mode = beforeBinding.Mode,
                    ElementName = beforeBinding.ElementName,
                });

                textbox.TextAlignment = TextAlignment.Right;
            }
        }
        /// <summary>
        /// Thử nếu vẫn sử dụng StringFormat thì vẫn lỗi
        /// </summary>
        /// <param name="columns"></param>
        public static void SetupCurrency(params GridViewColumn[] columns)
        {
            foreach (GridViewColumn column in columns)
            {
                Binding beforeBinding = (Binding)column.DisplayMemberBinding;
                Debug.Assert(beforeBinding.Converter == null);

                HierarchicalDataTemplate dataTemplate = new HierarchicalDataTemplate();
                FrameworkElementFactory frameworkElementFact = new FrameworkElementFactory(typeof(TextBlock));
                Debug.Assert(frameworkElementFact != null);
                frameworkElementFact.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                frameworkElementFact.SetBinding(TextBlock.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new NumberConverter(beforeBinding.Path.Path, "C", NumberStyles.Currency)
                });
                dataTemplate.VisualTree = frameworkElementFact;
                //Reset DisplayMemberBinding because we used HierarchicalDataTemplate instead DisplayMemberBinding
                column.DisplayMemberBinding = null;
                column.CellTemplate = dataTemplate;
            }
        }
        public static void SetupNumber(params GridViewColumn[] columns)
        {
            foreach (GridViewColumn column in columns)
            {
                Binding beforeBinding = (Binding)column.DisplayMemberBinding;
                Debug.Assert(beforeBinding.Converter == null);

                HierarchicalDataTemplate dataTemplate = new HierarchicalDataTemplate();
                FrameworkElementFactory frameworkElementFact = new FrameworkElementFactory(typeof(TextBlock));
                Debug.Assert(frameworkElementFact != null);
                frameworkElementFact.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                frameworkElementFact.SetBinding(TextBlock.TextProperty, new Binding(beforeBinding.Path.Path)
                {
                    Converter = new NumberConverter(beforeBinding.Path.Path, "N", NumberStyles.Number)
                });
                dataTemplate.VisualTree = frameworkElementFact;
                //Reset DisplayMemberBinding because we used HierarchicalDataTemplate instead DisplayMemberBinding
                column.DisplayMemberBinding = null;
                column.CellTemplate = dataTemplate;
            }
        }
        /// <summary>
        /// Passes values through unchanged on display and, on write-back, turns empty text into null
        /// for Nullable int, long, double or decimal targets and rejects unparsable text.
        /// </summary>
        internal class NullableConverter : IValueConverter
        {
            /// <summary>
            /// The path is used only in the assertion messages, to name the binding that was set up
            /// wrongly.
            /// </summary>
            readonly string sPath;
            public NullableConverter(string sPath)
            {
                this.sPath = sPath;
            }
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // On display, the source value goes to Text unchanged.
                return value;
            }
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                Debug.Assert(targetType.IsGenericType && targetType.GetGenericTypeDefinition() == typeof(Nullable<>),
                    string.Format("Calling SetupNullable(Path={0}) required Nullable<T> target, but parameter is {1}", this.sPath, targetType.FullName));
                // For int? the real type is int. The assertions only run in debug builds, so in
                // release builds an unsupported type reaches the final branch and the text is
                // returned as is.
                Type realType = targetType.GetGenericArguments()[0];
                Debug.Assert(realType == typeof(int) || realType == typeof(long) || realType == typeof(double) || realType == typeof(decimal), 
                    string.Format("Calling SetupNullable(Path={0}) with unsupported {1} type in Nullable<{1}>", this.sPath, realType.FullName));

                // The cast assumes a string, which TextBox.Text supplies.
                string sValue = (string)value;
                // Empty text clears the source to null. For example, erasing "42" from a box bound
                // to an int? sets the property to null.
                if (string.IsNullOrEmpty(sValue))
                    return null;

                if (realType == typeof(int))
                {
                    int iDump;
                    // A failed parse returns DependencyProperty.UnsetValue, which WPF treats as no
                    // value, so the source keeps its last value. For example, "4x" leaves an int?
                    // at its previous number.
                    return int.TryParse(sValue, out iDump) ? iDump : DependencyProperty.UnsetValue;
                }
                else if (realType == typeof(long))
                {
                    long lDump;
                    return long.TryParse(sValue, out lDump) ? lDump : DependencyProperty.UnsetValue;
                }
                else if (realType == typeof(double))
                {
                    double dDump;
                    // Double and decimal accept NumberStyles.Currency text read with the
                    // NumberConverter.nfiGarsaRex format provider. Int and long use TryParse's
                    // defaults, which are integer style in the current culture.
                    return double.TryParse(sValue, NumberStyles.Currency, NumberConverter.nfiGarsaRex, out dDump) ? dDump : DependencyProperty.UnsetValue;
                }
                else if (realType == typeof(decimal))
                {
                    decimal dcDump;
                    return decimal.TryParse(sValue, NumberStyles.Currency, NumberConverter.nfiGarsaRex, out dcDump) ? dcDump : DependencyProperty.UnsetValue;
                }
                else
                    return value;
            }
        }
    }
}
