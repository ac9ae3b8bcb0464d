/*
 * Wraps a DateTimeTextBox in a user control that exposes the chosen time as two nullable integer
 * dependency properties, Hour and Minute, which bind two-way by default. Edits in the box go out
 * through the selection handler, which copies the hour and minute into the properties and pushes
 * both bindings. Changes to either property come back through UpdateControl, which rebuilds the
 * box value from both of them. The box stays empty until Hour and Minute both have values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Xceed.Wpf.Controls;
using System.Windows.Media.Animation;
using System.Windows.Interop;

namespace Controls.DateTimeControls
{
    /// <summary>
    /// Interaction logic for TimePicker.xaml
    /// </summary>
    public partial class TimePicker : UserControl
    {
        public TimePicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The value defaults to null, and the change callback redraws the box whether the change
        /// comes from code or from a binding.
        /// </summary>
        public static readonly DependencyProperty HourProperty = DependencyProperty.Register("Hour",
            typeof(Nullable<int>),
            typeof(TimePicker), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault| FrameworkPropertyMetadataOptions.Journal,
                    HourPropertyChangedCallback, null, true, UpdateSourceTrigger.PropertyChanged));

        public static readonly DependencyProperty MinuteProperty = DependencyProperty.Register("Minute",
            typeof(Nullable<int>),
            typeof(TimePicker), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                    MinutePropertyChangedCallback, null, true, UpdateSourceTrigger.PropertyChanged));


        /// <summary>
        /// Only the selection handler sets this, so it stays false until the box first changes,
        /// even when Hour and Minute arrive through bindings.
        /// </summary>
        public bool IsValid = false;
        private bool _IsRequried = true;
        public bool IsRequried
        {
            get { return _IsRequried; }
            set { _IsRequried = value; }
        }

        private void DateTimeTextBox_Time_SelectionChanged(object sender, RoutedEventArgs e)
        {
            DateTimeTextBox dt = (DateTimeTextBox)sender;
            DateTime? dateVal = (DateTime?)dt.Value;
            // When a value is required, an empty box turns red with a warning tooltip and a filled
            // box turns steel blue with an hour-and-minute tooltip. When no value is required, the
            // color and tooltip are left as they were.
            if (_IsRequried)
            {
                if (!dateVal.HasValue)
                {
                    dt.Foreground = System.Windows.Media.Brushes.Red;
                    dt.ToolTip = "Bạn chưa nhập giá trị";
                }
                else
                {
                    dt.Foreground = System.Windows.Media.Brushes.SteelBlue;
                    dt.ToolTip = string.Format("{0} giờ {1} phút", dateVal.Value.Hour, dateVal.Value.Minute);
                }
            }
            //update source
            this.Hour = dateVal.HasValue ? dateVal.Value.Hour : (int?)null;
            this.Minute = dateVal.HasValue ? dateVal.Value.Minute : (int?)null;
            // Each binding is pushed to its source and then read back, so the source gets the
            // value at once and the property shows whatever the source holds afterwards.
            BindingExpression bindingExpression = this.GetBindingExpression(HourProperty);
            if (bindingExpression != null)
            {
                bindingExpression.UpdateSource();
                bindingExpression.UpdateTarget();
            }
            bindingExpression = this.GetBindingExpression(MinuteProperty);
            if (bindingExpression != null)
            {
                bindingExpression.UpdateSource();
                bindingExpression.UpdateTarget();
            }
            

            IsValid = dateVal.HasValue;
        }
        public Nullable<int> Hour
        {
            get { return (Nullable<int>)GetValue(HourProperty); }
            set
            {
                SetValue(HourProperty, value);
                // When the value changes, the change callback has already run UpdateControl, so
                // setting a new value through this property updates the box twice.
                UpdateControl();
            }
        }
        private static void HourPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TimePicker user = (TimePicker)d;
            user.UpdateControl();
        }
        public Nullable<int> Minute
        {
            get { return (Nullable<int>)GetValue(MinuteProperty); }
            set
            {
                SetValue(MinuteProperty, value);
                UpdateControl();
            }
        }
        private static void MinutePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TimePicker user = (TimePicker)d;
            user.UpdateControl();
        }
        internal void UpdateControl()
        {
            // If either part is missing, the box is cleared; for example, Hour 9 with Minute null
            // shows nothing.
            if (!Hour.HasValue || !Minute.HasValue)
            {
                DateTimeTextBox_Time.Value = null;
                return;
            }
            // The date comes from today and the seconds are zero, so only the hour and minute
            // carry meaning: Hour 9 and Minute 5 give today at 09:05:00. Hour must be 0 to 23 and
            // Minute 0 to 59, or the DateTime constructor throws.
            DateTime currentDate = DateTime.Now;
            DateTimeTextBox_Time.Value = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, Hour.Value, Minute.Value, 0);
        }
    }
}
