/*
 * Validates WPF input controls by binding each control's own Text, SelectedItem, SelectedDate or
 * IsChecked to attached flags through small IValueConverter classes. It then replaces the
 * control's Style with one whose triggers recolor the border and set a tooltip when a flag reports
 * a failure. A Validator instance keeps only lists of the controls registered through its Add
 * methods. The flags themselves live on the controls, and IsValid reads them back from there. Each
 * binding runs OneWay from the control to itself, so the flags update as the user edits. Style
 * replacement keeps the previous style's plain setters but not its triggers, so the order of
 * validators added to one TextBox decides which triggers remain.
 */
using Utilities.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.Windows.Media;
using DatePicker = Xceed.Wpf.Controls.DatePicker;


namespace Utilities.Validation
{
    /// <summary>
    /// An instance holds only the registration lists. All binding and styling helpers are static
    /// and write their state onto the controls, so two Validator instances that register the same
    /// control share its flags.
    /// </summary>
    public class Validator
    {
        /// <summary>
        /// Attached flags are written by the bindings and read both by the style triggers and by
        /// IsValid. IsNull is a plain bool and so defaults to false. The others are bool? and
        /// default to null, which IsValid treats as passing and which no trigger matches, because
        /// those triggers test for false.
        /// </summary>
        public static readonly DependencyProperty IsNullProperty = DependencyProperty.RegisterAttached("IsNull", typeof(bool), typeof(Validator));
        public static readonly DependencyProperty IsEmailProperty = DependencyProperty.RegisterAttached("IsEmail", typeof(bool?), typeof(Validator));
        public static readonly DependencyProperty IsValidTypeProperty = DependencyProperty.RegisterAttached("IsValidType", typeof(bool?), typeof(Validator));
        public static readonly DependencyProperty IsValidValueProperty = DependencyProperty.RegisterAttached("IsValidValue", typeof(bool?), typeof(Validator));
        public static readonly DependencyProperty IsValidDecimalLenProperty = DependencyProperty.RegisterAttached("IsValidDecimalLen", typeof(bool?), typeof(Validator));

        /// <summary>
        /// There is one list per kind of check. A control appears in a list once for each time it
        /// is registered.
        /// </summary>
        private List<UIElement> _ListElement_Required = new List<UIElement>();
        private List<UIElement> _ListElement_Type = new List<UIElement>();
        private List<UIElement> _ListElement_Value = new List<UIElement>();
        private List<UIElement> _ListElement_DecimalLen = new List<UIElement>();
        private List<UIElement> _ListElement_Email = new List<UIElement>();


        public Validator()
        {
        }


        /// <summary>
        /// Dispatch compares typeof(T) exactly, so the generic argument decides the setup, not each
        /// element's runtime type. Calling with T = UIElement on mixed controls, or with a TextBox
        /// subclass, registers them and clears IsNull but binds nothing, so they always pass.
        /// </summary>
        public void AddRequiredValidator<T>(params T[] elements) where T : UIElement
        {
            _ListElement_Required.AddRange(elements);
            foreach (T element in elements)
            {
                // Starts the flag at false as a local value. For the four handled types, the
                // binding set next replaces it; for any other type it stays false.
                SetIsNull(element, false);
                if (typeof(T) == typeof(TextBox))
                    SetupRequiredTextBoxValidation(element as TextBox);
                if (typeof(T) == typeof(ComboBox))
                    SetupRequiredComboBoxValidation(element as ComboBox);
                if (typeof(T) == typeof(DatePicker))
                    SetupRequiredDatePickerValidation(element as DatePicker);
                if (typeof(T) == typeof(CheckBox))
                    SetupRequiredCheckBoxValidation(element as CheckBox);
            }
        }

        /// <summary>
        /// Email boxes get no initial flag value, so IsEmail reads null, and passes, until the
        /// binding first evaluates.
        /// </summary>
        public void AddEmailValidator(params TextBox[] textboxes)
        {
            _ListElement_Email.AddRange(textboxes);
            foreach (TextBox element in textboxes)
            {
                SetupEmailTextBoxValidation(element);
            }
        }

        /// <summary>
        /// Only int, double, decimal and short are handled. For any other TType, the local true set
        /// below remains and no binding or style is applied.
        /// </summary>
        public void AddTypeValidator<TType>(params TextBox[] textboxes)
        {
            _ListElement_Type.AddRange(textboxes);
            foreach (TextBox element in textboxes)
            {
                SetIsValidType(element, true);
                if (typeof(TType) == typeof(int))
                    SetupIntegerTextBoxValidation(element);
                if (typeof(TType) == typeof(double))
                    SetupDoubleTextBoxValidation(element);
                if (typeof(TType) == typeof(decimal))
                    SetupDecimalTextBoxValidation(element);
                if (typeof(TType) == typeof(short))
                    SetupSmallIntegerTextBoxValidation(element);
            }
        }

        /// <summary>
        /// Only TextBox is handled, and each element is cast to TextBox, so passing another control
        /// type with TUIElement = TextBox throws InvalidCastException. When conditionNotice is
        /// given, it becomes a second condition the control must meet before the red border
        /// appears.
        /// </summary>
        public void AddValueValidator<TUIElement>(string[] sValueExceptions, System.Windows.Condition conditionNotice, params UIElement[] elements)
        {
            _ListElement_Value.AddRange(elements);
            foreach (UIElement element in elements)
            {
                if (typeof(TUIElement) == typeof(TextBox))
                {
                    SetupTextBoxNotIncludeValuesValidation((TextBox)element, sValueExceptions, conditionNotice);
                }
            }
        }

        /// <summary>
        /// This overload sets no total-length limit, only a limit on digits after the point.
        /// </summary>
        public void AddDecimalValidator(int aMaxLenAfterDecimalPoint, params TextBox[] textboxes)
        {
            this.AddDecimalValidator(null, aMaxLenAfterDecimalPoint, textboxes);
        }

        //(aMaxLen,aMaxLenAfterDecimalPoint) is for formatValidation
        public void AddDecimalValidator(int? aMaxLen, int? aMaxLenAfterDecimalPoint, params TextBox[] textboxes)
        {
            // Setup binds both IsValidType, through the same converter AddTypeValidator<decimal>
            // uses, and IsValidDecimalLen, so the style can flag either an unparsable value or a
            // wrong format.
            _ListElement_DecimalLen.AddRange(textboxes);
            foreach (TextBox element in textboxes)
            {
                // Clears the flag to null so the box counts as passing until the length binding
                // first evaluates.
                SetIsValidDecimalLen(element, null);
                SetupDecimalTextLenBoxValidation(element, aMaxLen, aMaxLenAfterDecimalPoint);
            }
        }

        /// <summary>
        /// Returns false at the first registered control whose flag fails. Required controls fail
        /// on IsNull true; the others fail only on an explicit false, so a null flag passes. With
        /// no registered controls, it returns true.
        /// </summary>
        public bool IsValid
        {
            get
            {
                foreach (UIElement element in this._ListElement_Required)
                {
                    if (GetIsNull(element))
                        return false;
                }
                foreach (UIElement element in this._ListElement_Type)
                {
                    if (GetIsValidType(element) == false)
                        return false;
                }
                foreach (UIElement element in this._ListElement_Email)
                {
                    if (GetIsEmail(element) == false)
                        return false;
                }
                foreach (UIElement element in this._ListElement_DecimalLen)
                {
                    if (GetIsValidDecimalLen(element) == false)
                        return false;
                }

                return true;
            }
        }


        public static bool GetIsNull(DependencyObject obj)
        {
            // Unboxes straight to bool, which holds because IsNull is registered with a
            // non-nullable type and therefore always has a bool default.
            return (bool)obj.GetValue(IsNullProperty);
        }

        public static void SetIsNull(DependencyObject obj, bool value)
        {
            obj.SetValue(IsNullProperty, value);
        }

        public static bool? GetIsEmail(DependencyObject obj)
        {
            return (bool?)obj.GetValue(IsEmailProperty);
        }

        public static void SetIsEmail(DependencyObject obj, bool? value)
        {
            obj.SetValue(IsEmailProperty, value);
        }

        public static bool? GetIsValidType(DependencyObject obj)
        {
            return (bool?)obj.GetValue(IsValidTypeProperty);
        }

        public static void SetIsValidType(DependencyObject obj, bool? value)
        {
            obj.SetValue(IsValidTypeProperty, value);
        }

        public static bool? GetIsValidValue(DependencyObject obj)
        {
            return (bool?)obj.GetValue(IsValidValueProperty);
        }

        public static void SetIsValidValue(DependencyObject obj, bool? value)
        {
            obj.SetValue(IsValidValueProperty, value);
        }

        public static bool? GetIsValidDecimalLen(DependencyObject obj)
        {
            // The property is registered as bool?, so a cleared (null) value is returned as null.
            return (bool?)obj.GetValue(IsValidDecimalLenProperty);
        }

        public static void SetIsValidDecimalLen(DependencyObject obj, bool? value)
        {
            obj.SetValue(IsValidDecimalLenProperty, value);
        }

        #region ValidationStyle for TextBox


        class EmailTextToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                //\\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\\.[A-Z]{2,4}\\b
                if (string.IsNullOrEmpty(value.ToString())) return true;

                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Singleline);
                // The cast assumes value is a string, which Text supplies. When nothing matches,
                // Match returns an empty Value, and the next line turns that into false.
                System.Text.RegularExpressions.Match matchs = reg.Match((string)value);
                return !string.IsNullOrEmpty(matchs.Value);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Converter for IsNull on TextBoxes. It returns true only for empty text; a null value
        /// returns false, so it does not raise the flag.
        /// </summary>
        class RequiredTextToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (value == null) return false;

                if (string.IsNullOrEmpty(value.ToString())) return true;

                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }


        }

        /// <summary>
        /// Converter for IsValidDecimalLen that checks text against a (total digits, fraction
        /// digits) format. Either limit may be null to skip that part of the check.
        /// </summary>
        class DecimalTextLenToException : IValueConverter
        {
            private int? MaxLen { get; set; }
            private int? MaxLenAfterDecimalPoint { get; set; }


            public DecimalTextLenToException(int? aMaxLen, int? aMaxLenAfterDecimalPoint)
            {
                this.MaxLen = aMaxLen;
                this.MaxLenAfterDecimalPoint = aMaxLenAfterDecimalPoint;
            }

            /// <summary>
            /// Null or empty text passes, and text that decimal.TryParse rejects under the current
            /// culture and default style fails. The fraction check requires the absolute value to
            /// be unchanged when rounded to the allowed digits: 12.345 with 2 rounds to 12.35 and
            /// fails, while 12.30 passes. Math.Round throws for digit counts outside 0 to 28.
            /// </summary>
            public static bool IsValid(object value, int? aMaxLen, int? aMaxLenAfterDecimalPoint)
            {
                if (value == null) return true;
                if (string.IsNullOrEmpty(value.ToString())) return true;

                decimal decimalValue;
                bool bParse = decimal.TryParse(value.ToString(), out decimalValue);
                if (!bParse) return false;
                // Taking the absolute value keeps a minus sign from counting as an integer digit
                // below.
                decimalValue = Math.Abs(decimalValue);
                bool bIsValidDecimalLen = aMaxLenAfterDecimalPoint.HasValue ? Math.Round(decimalValue, aMaxLenAfterDecimalPoint.Value) == decimalValue : true;
                bool bIsValidValueMaxLen = true;

                if (aMaxLen.HasValue)
                {
                    Int64 integerPartAbs;
                    // Rounds to zero places (to even at midpoints) rather than truncating, so 99.6
                    // counts as 100, which is three digits. A rounded value too large for Int64
                    // fails TryParse and is rejected.
                    bool bIsValidIntegerLen = Int64.TryParse(Math.Round(decimalValue, 0).ToString(), out integerPartAbs);
                    if (bIsValidIntegerLen)
                    {
                        int intDigits = integerPartAbs.ToString().Length;
                        // The integer digits allowed are the total length minus the fraction
                        // digits. With (10,2), at most 8 digits may come before the point. If the
                        // fraction limit is null, the whole length is allowed before the point.
                        bIsValidValueMaxLen = intDigits <= (aMaxLen - (aMaxLenAfterDecimalPoint ?? 0));
                    }
                    else
                    {
                        bIsValidValueMaxLen = false;
                    }
                }


                // Both checks must pass. A check whose limit is null counts as passed, because its
                // flag starts true.
                return bParse && bIsValidDecimalLen != false && bIsValidValueMaxLen;
            }

            /// <summary>
            /// Binding entry point. The limits are fixed at construction, with one converter
            /// instance per text box.
            /// </summary>
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return IsValid(value, MaxLen, MaxLenAfterDecimalPoint);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Converter for IsValidType in decimal mode. Unlike the length converter, it parses with
        /// NumberStyles.Currency and NumberConverter's format provider. The two converters can
        /// therefore judge the same text differently, for example text carrying currency symbols or
        /// group separators.
        /// </summary>
        class DecimalTextToException : IValueConverter
        {
            public static bool IsValid(object value)
            {
                // The cast to string makes a non-string value throw InvalidCastException. A null
                // or empty string passes.
                if (string.IsNullOrEmpty((string)value))
                    return true;

                decimal decValue;

                return decimal.TryParse((string)value, System.Globalization.NumberStyles.Currency, NumberConverter.nfiMortgageEzy, out decValue);
            }

            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {

                return IsValid(value);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }


        }

        /// <summary>
        /// Empty text passes. Otherwise int.TryParse, with the current culture and default integer
        /// style, decides, so "12.0", "1,000" and values beyond the Int32 range fail.
        /// </summary>
        class IntegerTextToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                int intValue;
                if (value == null) return true;
                if (string.IsNullOrEmpty(value.ToString())) return true;

                return int.TryParse(value.ToString(), out intValue);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Works like the integer converter but for Int16, so anything outside -32768 to 32767,
        /// such as "40000", fails.
        /// </summary>
        class SmallIntegerTextToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                Int16 intValue;
                if (value == null) return true;
                if (string.IsNullOrEmpty(value.ToString())) return true;

                return Int16.TryParse(value.ToString(), out intValue);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Parses with the same Currency style and provider as the decimal type converter, but into
        /// double. Its wider range accepts long digit strings that decimal parsing rejects as
        /// overflow.
        /// </summary>
        class DoubleTextToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (string.IsNullOrEmpty((string)value))
                    return true;

                double doubleValue;
                return double.TryParse((string)value, System.Globalization.NumberStyles.Currency, NumberConverter.nfiMortgageEzy, out doubleValue);
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }


        }

        /// <summary>
        /// Converter for IsValidValue. The text fails only when it equals one of the given strings
        /// exactly, compared as a whole and case-sensitively, so with {"N/A"} both "n/a" and "N/A
        /// x" pass. A null or empty list leaves ExceptionStrings null, and every text then passes.
        /// </summary>
        class TextToNotIncludeException : IValueConverter
        {
            string[] ExceptionStrings;
            public TextToNotIncludeException(string[] sExceptionStrings)
            {
                if (sExceptionStrings == null || sExceptionStrings.Length == 0) return;

                ExceptionStrings = new string[sExceptionStrings.Length];
                // Copies the array so later changes to the caller's array do not alter the check.
                sExceptionStrings.CopyTo(ExceptionStrings, 0);
            }
            public object Convert(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
            {
                String txt = (string)value;
                if (string.IsNullOrEmpty(txt) || ExceptionStrings == null) return true;

                return !ExceptionStrings.Contains(txt);
            }
            public object ConvertBack(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Skips a trigger the collection already reports containing. Each GetTrigger_ helper
        /// builds a new trigger on every call.
        /// </summary>
        private static void AddTrigger(Style style, TriggerBase trigger)
        {
            if (style.Triggers.Contains(trigger))
                return;
            style.Triggers.Add(trigger);
        }

        private static void SetTextBoxStyle_Required(TextBox txt)
        {
        }

        /// <summary>
        /// Fires on IsNull true, giving the box a red border and the tooltip.
        /// </summary>
        private static Trigger GetTrigger_ValidationRequired_TextBox(string toolTip)
        {
            Trigger trigger = new Trigger()
            { Property = Validator.IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(TextBox.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(TextBox.ToolTipProperty, toolTip));
            return trigger;
        }



        /// <summary>
        /// Fires only on an explicit false, so a box with no email binding (IsEmail null) is never
        /// marked. This lets every TextBox style include the trigger without affecting non-email
        /// boxes.
        /// </summary>
        private static Trigger GetTrigger_ValidationEmail_TextBox(string toolTip)
        {
            Trigger trigger = new Trigger()
            { Property = Validator.IsEmailProperty, Value = false };
            trigger.Setters.Add(new Setter(TextBox.BorderBrushProperty, new SolidColorBrush(Colors.BlueViolet)));
            trigger.Setters.Add(new Setter(TextBox.ToolTipProperty, toolTip));
            return trigger;
        }

        /// <summary>
        /// Fires on IsValidType false. The tooltip is the type-specific message, or null when the
        /// style is built for a required or email check.
        /// </summary>
        private static Trigger GetTrigger_ValidationType(string toolTip)
        {
            Trigger trigger = new Trigger()
            { Property = Validator.IsValidTypeProperty, Value = false };
            trigger.Setters.Add(new Setter(TextBox.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(TextBox.ToolTipProperty, toolTip));
            return trigger;
        }

        /// <summary>
        /// Uses a MultiTrigger so an optional caller condition can gate the warning: both
        /// IsValidValue false and that condition must hold. With a null condition, it behaves like
        /// a single trigger.
        /// </summary>
        private static TriggerBase GetTrigger_ValidationValue(string toolTip, Condition condition)
        {
            MultiTrigger trigger1 = new MultiTrigger();
            trigger1.Conditions.Add(new Condition() { Property = IsValidValueProperty, Value = false });
            if (condition != null)
                trigger1.Conditions.Add(condition);
            trigger1.Setters.Add(new Setter(TextBox.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger1.Setters.Add(new Setter(TextBox.ToolTipProperty, toolTip));
            return trigger1;
        }

        /// <summary>
        /// Fires on IsValidDecimalLen false; the caller builds the format text for the tooltip.
        /// </summary>
        private static Trigger GetTrigger_ValidationDecimalLen(string toolTip)
        {
            Trigger trigger = new Trigger()
            { Property = Validator.IsValidDecimalLenProperty, Value = false };
            trigger.Setters.Add(new Setter(TextBox.BorderBrushProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(TextBox.ToolTipProperty, toolTip));
            return trigger;

        }

        /// <summary>
        /// Copies the current style's setters into the new style, but not its triggers or BasedOn.
        /// The triggers on a box therefore come only from the last style built for it. A later
        /// SetTextBoxStyle call drops the decimal-length trigger, and a later decimal-length style
        /// drops the email and value triggers.
        /// </summary>
        private static void MergeTextBoxStyle(TextBox txt, Style style)
        {
            if (txt.Style != null && txt.Style.Setters != null)
            {
                foreach (Setter oldSetting in txt.Style.Setters)
                {
                    style.Setters.Add(oldSetting);
                }
            }
            txt.Style = null;
            txt.Style = style;
        }

        /// <summary>
        /// Builds the shared TextBox style with no value condition; the email and type setups use
        /// it.
        /// </summary>
        private static void AddTextBoxStyle(TextBox txt, string toolTip)
        {
            SetTextBoxStyle(txt, toolTip, null);
        }

        /// <summary>
        /// Carries the required and decimal-type triggers along with the length trigger. A null
        /// limit shows as empty in the tooltip, so AddDecimalValidator(2, box) displays "(,2)".
        /// </summary>
        private static void AddTextBoxStyle_DecimalLen(TextBox txt, int? aMaxLen, int? aMaxLenAfterDecimalPoint)
        {
            Style style = new Style(txt.GetType());
            // This style keeps the required and type triggers alongside the length trigger.
            AddTrigger(style, GetTrigger_ValidationRequired_TextBox("Bạn cần nhập giá trị"));
            AddTrigger(style, GetTrigger_ValidationType("Bạn cần nhập giá trị số thập phân (decimal)"));
            AddTrigger(style, GetTrigger_ValidationDecimalLen(string.Format("Numer must be format ({0},{1})", aMaxLen.HasValue ? aMaxLen.ToString() : "", aMaxLenAfterDecimalPoint.HasValue ? aMaxLenAfterDecimalPoint.ToString() : "")));
            MergeTextBoxStyle(txt, style);
        }

        /// <summary>
        /// Rebuilt in full on each setup call with four triggers, so a box registered for several
        /// checks keeps them all unless the decimal-length style is built last. toolTip feeds both
        /// the type and value triggers; the required and email triggers use fixed texts.
        /// </summary>
        private static void SetTextBoxStyle(TextBox txt, string toolTip, Condition conditionNotice)
        {
            Style style = new Style(txt.GetType());
            AddTrigger(style, GetTrigger_ValidationRequired_TextBox("Bạn cần nhập giá trị"));
            AddTrigger(style, GetTrigger_ValidationEmail_TextBox("Must be email format. Example: abc@cdf.ghi"));
            AddTrigger(style, GetTrigger_ValidationType(toolTip));
            AddTrigger(style, GetTrigger_ValidationValue(toolTip, conditionNotice));
            MergeTextBoxStyle(txt, style);
        }


        /// <summary>
        /// Binds IsNull to the box's own Text, so the flag follows every edit. A null element is
        /// ignored.
        /// </summary>
        private static void SetupRequiredTextBoxValidation(TextBox element)
        {
            if (element == null)
                return;
            Binding b = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new RequiredTextToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(Validator.IsNullProperty, b);
            SetTextBoxStyle(element, null, null);
        }

        private static void SetupEmailTextBoxValidation(TextBox element)
        {
            if (element == null)
                return;
            Binding b = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new EmailTextToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(Validator.IsEmailProperty, b);
            AddTextBoxStyle(element, null);
        }

        /// <summary>
        /// A null element throws here, since SetBinding is called on it directly.
        /// </summary>
        private static void SetupDecimalTextBoxValidation(TextBox element)
        {
            Binding b = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new DecimalTextToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(IsValidTypeProperty, b);
            AddTextBoxStyle(element, "Bạn cần nhập giá trị số thập phân (decimal)");
        }

        /// <summary>
        /// Two bindings read the same Text: b1 sets IsValidType and b2 sets IsValidDecimalLen. Each
        /// converter runs independently on every change.
        /// </summary>
        private static void SetupDecimalTextLenBoxValidation(TextBox element, int? aMaxLen, int? aMaxLenAfterDecimalPoint)
        {
            Binding b1 = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new DecimalTextToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(IsValidTypeProperty, b1);

            Binding b2 = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new DecimalTextLenToException(aMaxLen, aMaxLenAfterDecimalPoint),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(IsValidDecimalLenProperty, b2);

            AddTextBoxStyle_DecimalLen(element, aMaxLen, aMaxLenAfterDecimalPoint);
        }

        private static void SetupIntegerTextBoxValidation(TextBox element)
        {
            Binding b = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new IntegerTextToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(IsValidTypeProperty, b);
            AddTextBoxStyle(element, "Bạn cần nhập giá trị số nguyên");
        }

        private static void SetupSmallIntegerTextBoxValidation(TextBox element)
        {
            Binding b = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new SmallIntegerTextToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(IsValidTypeProperty, b);
            AddTextBoxStyle(element, "Bạn cần nhập giá trị số nguyên");
        }

        private static void SetupDoubleTextBoxValidation(TextBox element)
        {
            Binding b = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new DoubleTextToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(IsValidTypeProperty, b);
            AddTextBoxStyle(element, "Bạn cần nhập giá trị số thực (double)");
        }

        /// <summary>
        /// sValues is iterated below, so it must not be null even though the converter accepts
        /// null. The tooltip lists each value quoted with a trailing comma, then drops the last
        /// comma: {"a","b"} yields the prefix followed by ` "a", "b"`. The builder always holds the
        /// prefix, so with an empty array the prefix's own last character is removed.
        /// </summary>
        private static void SetupTextBoxNotIncludeValuesValidation(TextBox element, string[] sValues, Condition conditionNotice)
        {
            Binding b = new Binding("Text")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new TextToNotIncludeException(sValues),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(IsValidValueProperty, b);

            StringBuilder sBuilder = new StringBuilder("Bạn không thể nhập các từ sau:");
            foreach (String s in sValues)
            {
                sBuilder.AppendFormat(" \"{0}\",", s);
            }
            if (sBuilder.Length > 1)
                sBuilder.Remove(sBuilder.Length - 1, 1);
            SetTextBoxStyle(element, sBuilder.ToString(), conditionNotice);
        }
        #endregion
        #region ValidationStyle for CheckBox

        /// <summary>
        /// Flags a CheckBox as missing only when IsChecked is null, the indeterminate state.
        /// Unchecked (false) counts as answered.
        /// </summary>
        class RequiredCheckedToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (value == null) return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Order matters here. SetCheckBoxStyle_Required sets the red Foreground first, so
        /// SetCheckBoxStyle captures red into the style's Foreground setter.
        /// </summary>
        private static void SetupRequiredCheckBoxValidation(CheckBox element)
        {
            if (element == null)
                return;
            Binding b = new Binding("IsChecked")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new RequiredCheckedToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(Validator.IsNullProperty, b);
            SetCheckBoxStyle_Required(element);
            SetCheckBoxStyle(element);
        }

        private static void SetCheckBoxStyle_Required(CheckBox element)
        {
            element.Foreground = new SolidColorBrush(Colors.Red);
        }

        /// <summary>
        /// Unlike the TextBox path, no old setters are merged. Instead, the control's current
        /// foreground, background and font values become setters, and the previous style's setters
        /// and triggers are dropped.
        /// </summary>
        private static void SetCheckBoxStyle(CheckBox element)
        {
            Style style = new Style(element.GetType());
            style.Setters.Add(new Setter(CheckBox.ForegroundProperty, element.Foreground));
            style.Setters.Add(new Setter(CheckBox.BackgroundProperty, element.Background));
            style.Setters.Add(new Setter(CheckBox.FontFamilyProperty, element.FontFamily));
            style.Setters.Add(new Setter(CheckBox.FontSizeProperty, element.FontSize));
            style.Setters.Add(new Setter(CheckBox.FontStretchProperty, element.FontStretch));
            style.Setters.Add(new Setter(CheckBox.FontStyleProperty, element.FontStyle));
            style.Setters.Add(new Setter(CheckBox.FontWeightProperty, element.FontWeight));
            AddTrigger(style, GetTrigger_ValidationRequired_CheckBox("Bạn cần nhập giá trị"));
            element.Style = null;
            element.Style = style;


        }

        /// <summary>
        /// While IsChecked is null, sets a green border and the tooltip.
        /// </summary>
        private static Trigger GetTrigger_ValidationRequired_CheckBox(string toolTip)
        {
            Trigger trigger = new Trigger()
            { Property = Validator.IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(CheckBox.BorderBrushProperty, new SolidColorBrush(Colors.Green)));
            trigger.Setters.Add(new Setter(CheckBox.ToolTipProperty, toolTip));
            return trigger;
        }
        #endregion



        #region ValidationStyle for DatePicker

        /// <summary>
        /// Converter for IsNull on DatePickers: true only when no date is selected.
        /// </summary>
        class RequiredSelectedDateToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (value == null) return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Follows the CheckBox pattern: bind SelectedDate to IsNull, then snapshot current color
        /// and font values into a new style.
        /// </summary>
        private static void SetupRequiredDatePickerValidation(DatePicker element)
        {
            if (element == null)
                return;
            Binding b = new Binding("SelectedDate")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new RequiredSelectedDateToException(),
                Mode = BindingMode.OneWay
            };
            element.SetBinding(Validator.IsNullProperty, b);
            SetDatePickerStyle_Required(element);
            SetDatePickerStyle(element);
        }

        private static void SetDatePickerStyle_Required(DatePicker element)
        {
        }

        private static void SetDatePickerStyle(DatePicker element)
        {
            Style style = new Style(element.GetType());
            style.Setters.Add(new Setter(DatePicker.ForegroundProperty, element.Foreground));
            style.Setters.Add(new Setter(DatePicker.BackgroundProperty, element.Background));
            style.Setters.Add(new Setter(DatePicker.FontFamilyProperty, element.FontFamily));
            style.Setters.Add(new Setter(DatePicker.FontSizeProperty, element.FontSize));
            style.Setters.Add(new Setter(DatePicker.FontStretchProperty, element.FontStretch));
            style.Setters.Add(new Setter(DatePicker.FontStyleProperty, element.FontStyle));
            style.Setters.Add(new Setter(DatePicker.FontWeightProperty, element.FontWeight));
            AddTrigger(style, GetTrigger_ValidationRequired_DatePicker("Bạn cần nhập giá trị"));
            element.Style = null;
            element.Style = style;


        }

        /// <summary>
        /// Besides the green border, turns the foreground red while no date is selected. Otherwise
        /// the plain Foreground setter captured at setup applies.
        /// </summary>
        private static Trigger GetTrigger_ValidationRequired_DatePicker(string toolTip)
        {
            Trigger trigger = new Trigger()
            { Property = Validator.IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(DatePicker.BorderBrushProperty, new SolidColorBrush(Colors.Green)));
            trigger.Setters.Add(new Setter(DatePicker.ForegroundProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(DatePicker.ToolTipProperty, toolTip));
            return trigger;
        }
        #endregion

        #region ValidationStyle for ComboBox

        /// <summary>
        /// Converter for IsNull on ComboBoxes: true when SelectedItem is null, as with no
        /// selection.
        /// </summary>
        class RequiredSelectedItemToException : IValueConverter
        {
            object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (value == null) return true;
                return false;
            }

            object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }

        }

        private static void SetupRequiredComboBoxValidation(ComboBox cbo)
        {
            if (cbo == null)
                return;
            Binding b = new Binding("SelectedItem")
            {
                RelativeSource = RelativeSource.Self,
                Converter = new RequiredSelectedItemToException(),
                Mode = BindingMode.OneWay
            };
            cbo.SetBinding(Validator.IsNullProperty, b);
            SetComboBoxStyle_Required(cbo);
            SetComboBoxStyle(cbo);
        }

        private static void SetComboBoxStyle_Required(ComboBox cbo)
        {
        }

        /// <summary>
        /// Holds only the required trigger and merges earlier setters in the same way as the
        /// TextBox path.
        /// </summary>
        private static void SetComboBoxStyle(ComboBox cbo)
        {
            Style style = new Style(cbo.GetType());
            AddTrigger(style, GetTrigger_ValidationRequired_ComboBox("Bạn cần nhập giá trị"));
            MergeComboBoxStyle(cbo, style);
        }

        /// <summary>
        /// Assigns an empty Style when none is set, so the copy loop always has a setter collection
        /// to read. As with TextBoxes, only setters carry over.
        /// </summary>
        private static void MergeComboBoxStyle(ComboBox cbo, Style style)
        {
            if (cbo.Style == null)
                cbo.Style = new Style();
            foreach (Setter oldSetting in cbo.Style.Setters)
            {
                style.Setters.Add(oldSetting);
            }
            cbo.Style = null;
            cbo.Style = style;
        }

        /// <summary>
        /// While nothing is selected, sets a green border, red foreground and the tooltip.
        /// </summary>
        private static Trigger GetTrigger_ValidationRequired_ComboBox(string toolTip)
        {
            Trigger trigger = new Trigger()
            { Property = Validator.IsNullProperty, Value = true };
            trigger.Setters.Add(new Setter(ComboBox.BorderBrushProperty, new SolidColorBrush(Colors.Green)));
            trigger.Setters.Add(new Setter(ComboBox.ForegroundProperty, new SolidColorBrush(Colors.Red)));
            trigger.Setters.Add(new Setter(ComboBox.ToolTipProperty, toolTip));
            return trigger;
        }

        #endregion


    }
}
