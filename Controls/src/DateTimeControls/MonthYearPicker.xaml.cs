/*
 * Month/year input built on a masked text box. Editing the text parses it into the nullable Month
 * and Year dependency properties, checks the pair as a real calendar date, colours the box and
 * sets IsValid. Going the other way, any change to Month or Year, from code or from a binding,
 * rewrites the text as MM/yyyy. The _isParsingText flag keeps the two directions from feeding into
 * each other while text is being parsed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Controls.DateTimeControls
{
    /// <summary>
    /// Interaction logic for MonthYearPicker.xaml
    /// </summary>
    public partial class MonthYearPicker : UserControl, Shared.Focus.IFocusAble
    {
        /// <summary>
        /// Set only at the end of text processing. It is true when Month and Year form a valid
        /// date, whether or not IsRequried is set.
        /// </summary>
        public bool IsValid = false;
        //Dependency Property
        public static readonly DependencyProperty MonthProperty = DependencyProperty.Register(
                                                                "Month", typeof(int?), typeof(MonthYearPicker),
                                                                new FrameworkPropertyMetadata(null,
                                                                                              FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                                                                                              MonthPropertyChangedCallback,
                                                                                              null, true,
                                                                                              System.Windows.Data.UpdateSourceTrigger.PropertyChanged));
        /// <summary>
        /// Registered the same way as Month: it binds two-way by default, updates the source on
        /// every change, is journaled, and has no coerce callback. The change callback refreshes
        /// the displayed text.
        /// </summary>
        public static readonly DependencyProperty YearProperty = DependencyProperty.Register(
                                                                "Year", typeof(int?), typeof(MonthYearPicker),
                                                                new FrameworkPropertyMetadata(null,
                                                                                              FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                                                                                              YearPropertyChangedCallback,
                                                                                              null, true,
                                                                                              System.Windows.Data.UpdateSourceTrigger.PropertyChanged));
        private bool _IsRequried = true;
        /// <summary>
        /// Raised while text is parsed, so that setting Month and Year does not make UpdateControl
        /// overwrite the text being typed.
        /// </summary>
        private bool _isParsingText = false;

        public bool IsRequried
        {
            get { return _IsRequried; }
            set { _IsRequried = value; }
        }

        public MonthYearPicker()
        {
            InitializeComponent();
        }

        private void DateTimeTextBox_Time_SelectionChanged(object sender, RoutedEventArgs e)
        {
            var dttb = sender as Xceed.Wpf.Controls.DateTimeTextBox;

            // The text is expected as month/year, with underscores as empty mask positions. For
            // example, "03/2024" gives Month 3 and Year 2024. A part made only of underscores
            // fails to parse and leaves the old property value in place, while a part equal to
            // zero clears it to null.
            var spliter = dttb.Text.Split('/');
            int iMonth = 0, iYear = 0;
            DateTime? dt = null;
            _isParsingText = true;
            try
            {
                if (spliter.Length > 0 && int.TryParse(spliter[0].Replace("_", ""), out iMonth))
                    Month = iMonth == 0 ? null : (int?)iMonth;
                if (spliter.Length > 1 && int.TryParse(spliter[1].Replace("_", ""), out iYear))
                    Year = iYear == 0 ? null : (int?)iYear;
            }
            finally
            {
                // The flag is reset in finally, so a throwing property setter cannot leave it
                // raised and stop UpdateControl from ever writing text.
                _isParsingText = false;
            }
            if (Month != null && Year != null)
            {
                try
                {
                    // A pair that is not a real date, such as month 13, makes the constructor
                    // throw. The exception is caught and the date is treated as missing.
                    dt = new DateTime(Year.Value, Month.Value, 1);
                }
                catch (Exception e1)
                {
                    Console.WriteLine(e1.Message);
                    dt = null;
                }
            }
            // Colouring and tooltip apply only to required pickers; optional ones keep their look
            // whatever is typed.
            if (_IsRequried)
            {
                if (dt == null)
                {
                    dttb.Foreground = Brushes.Red;
                    dttb.ToolTip = "Bạn chưa nhập giá trị";
                }
                else
                {
                    dttb.Foreground = Brushes.SteelBlue;
                    dttb.ToolTip = "tháng " + dt.Value.Month + " năm " + dt.Value.Year;
                }
            }

            // Pushes the parsed value to the bound source and reads it back, so the control shows
            // whatever the source ends up holding.
            var be = GetBindingExpression(MonthProperty);
            if (be != null)
            {
                be.UpdateSource();
                be.UpdateTarget();
            }

            //Year
            var be2 = GetBindingExpression(YearProperty);
            if (be2 != null)
            {
                be2.UpdateSource();
                be2.UpdateTarget();
            }
            IsValid = dt != null;
        }

        public int? Month
        {
            get { return (int?)GetValue(MonthProperty); }
            set
            {
                SetValue(MonthProperty, value);
                // Bindings set the value without going through this setter, so the change callback
                // below covers that path as well.
                UpdateControl();

            }
        }
        private static void MonthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MonthYearPicker dpk = (MonthYearPicker)d;
            dpk.UpdateControl();
        }

        public int? Year
        {
            get { return (int?)GetValue(YearProperty); }
            set
            {
                SetValue(YearProperty, value);
                UpdateControl();
            }
        }
        private static void YearPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MonthYearPicker dpk = (MonthYearPicker)d;
            dpk.UpdateControl();
        }
        /// <summary>
        /// When either part is null, the text is left unchanged. Otherwise it becomes a two-digit
        /// month and a four-digit year, e.g. Month 3 and Year 2024 give "03/2024".
        /// </summary>
        internal void UpdateControl()
        {
            if (_isParsingText)
                return;
            if (this.Month == null || this.Year == null)
            {
            }
            else
            {
                try
                {
                    DateTimeTextBox_Time.Text = string.Format("{0}/{1}", Month.Value.ToString("00"), Year.Value.ToString("0000"));
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Sends focus to the inner text box. ControlQueueHelper reaches this through IFocusAble
        /// instead of focusing the UserControl itself.
        /// </summary>
        public void Focus()
        {
            DateTimeTextBox_Time.Focus();
        }
    }
}
