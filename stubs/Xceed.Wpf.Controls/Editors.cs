// Stand-in for Xceed.Wpf.Controls (Xceed DataGrid for WPF editors) by Xceed Software, which no package registry here serves: only what this project calls.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Controls
{
    /// <summary>
    /// This stub only stores the key. Xceed checks it to license its controls.
    /// </summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public enum AutoSelectBehavior
    {
        OnFocus
    }

    public enum DateTimeMaskMode
    {
        Auto,
        ShortDate,
        CalendarControl
    }

    /// <summary>
    /// In this stub both properties are only stored. No text is selected on focus and focus never
    /// moves on, as the Xceed control does.
    /// </summary>
    public class AutoSelectTextBox : TextBox
    {
        public static readonly DependencyProperty AutoMoveFocusProperty =
            DependencyProperty.Register("AutoMoveFocus", typeof(bool), typeof(AutoSelectTextBox), new UIPropertyMetadata(false));

        public static readonly DependencyProperty AutoSelectBehaviorProperty =
            DependencyProperty.Register("AutoSelectBehavior", typeof(AutoSelectBehavior), typeof(AutoSelectTextBox), new UIPropertyMetadata(AutoSelectBehavior.OnFocus));

        public bool AutoMoveFocus
        {
            get { return (bool)GetValue(AutoMoveFocusProperty); }
            set { SetValue(AutoMoveFocusProperty, value); }
        }

        public AutoSelectBehavior AutoSelectBehavior
        {
            get { return (AutoSelectBehavior)GetValue(AutoSelectBehaviorProperty); }
            set { SetValue(AutoSelectBehaviorProperty, value); }
        }
    }

    /// <summary>
    /// In this stub the text is never converted to ValueDataType, and no range is checked. Xceed
    /// parses the text into Value within MinValue and MaxValue.
    /// </summary>
    public class ValueRangeTextBox : AutoSelectTextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(ValueRangeTextBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ValueDataTypeProperty =
            DependencyProperty.Register("ValueDataType", typeof(Type), typeof(ValueRangeTextBox), new UIPropertyMetadata(null));

        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register("MinValue", typeof(object), typeof(ValueRangeTextBox), new UIPropertyMetadata(null));

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register("MaxValue", typeof(object), typeof(ValueRangeTextBox), new UIPropertyMetadata(null));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Type ValueDataType
        {
            get { return (Type)GetValue(ValueDataTypeProperty); }
            set { SetValue(ValueDataTypeProperty, value); }
        }

        public object MinValue
        {
            get { return GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public object MaxValue
        {
            get { return GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
    }

    public class NumericTextBox : ValueRangeTextBox
    {
        public static readonly DependencyProperty NumberStylesProperty =
            DependencyProperty.Register("NumberStyles", typeof(NumberStyles), typeof(NumericTextBox), new UIPropertyMetadata(NumberStyles.Any));

        public NumberStyles NumberStyles
        {
            get { return (NumberStyles)GetValue(NumberStylesProperty); }
            set { SetValue(NumberStylesProperty, value); }
        }
    }

    public class MaskedTextBox : ValueRangeTextBox
    {
    }

    public class DateTimeTextBox : ValueRangeTextBox
    {
    }

    public class DatePicker : Control
    {
        public static readonly DependencyProperty SelectedDateProperty =
            DependencyProperty.Register("SelectedDate", typeof(DateTime?), typeof(DatePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty CustomFormatSpecifierProperty =
            DependencyProperty.Register("CustomFormatSpecifier", typeof(string), typeof(DatePicker), new UIPropertyMetadata(null));

        public static readonly DependencyProperty DateTimeMaskModeProperty =
            DependencyProperty.Register("DateTimeMaskMode", typeof(DateTimeMaskMode), typeof(DatePicker), new UIPropertyMetadata(DateTimeMaskMode.Auto));

        public static readonly DependencyProperty FormatProviderProperty =
            DependencyProperty.Register("FormatProvider", typeof(IFormatProvider), typeof(DatePicker), new UIPropertyMetadata(null));

        public static readonly DependencyProperty SyncCalendarWithSelectedDateProperty =
            DependencyProperty.Register("SyncCalendarWithSelectedDate", typeof(bool), typeof(DatePicker), new UIPropertyMetadata(false));

        public DateTime? SelectedDate
        {
            get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        public string CustomFormatSpecifier
        {
            get { return (string)GetValue(CustomFormatSpecifierProperty); }
            set { SetValue(CustomFormatSpecifierProperty, value); }
        }

        public DateTimeMaskMode DateTimeMaskMode
        {
            get { return (DateTimeMaskMode)GetValue(DateTimeMaskModeProperty); }
            set { SetValue(DateTimeMaskModeProperty, value); }
        }

        public IFormatProvider FormatProvider
        {
            get { return (IFormatProvider)GetValue(FormatProviderProperty); }
            set { SetValue(FormatProviderProperty, value); }
        }

        public bool SyncCalendarWithSelectedDate
        {
            get { return (bool)GetValue(SyncCalendarWithSelectedDateProperty); }
            set { SetValue(SyncCalendarWithSelectedDateProperty, value); }
        }
    }
}

namespace Xceed.Wpf.Controls
{
    /// <summary>
    /// In this stub WatermarkText is only stored and never drawn, unlike in Xceed.
    /// </summary>
    public class WatermarkedTextBox : AutoSelectTextBox
    {
        public static readonly DependencyProperty WatermarkTextProperty =
            DependencyProperty.Register("WatermarkText", typeof(string), typeof(WatermarkedTextBox), new UIPropertyMetadata(string.Empty));

        public string WatermarkText
        {
            get { return (string)GetValue(WatermarkTextProperty); }
            set { SetValue(WatermarkTextProperty, value); }
        }
    }

    public class WatermarkedComboBox : ComboBox
    {
    }
}
