using System;
using System.ComponentModel;
using System.Windows.Controls;

namespace Controls.DateTimeControls
{
    /// <summary>
    /// A month and year picked in a MonthYearPicker, read as plain numbers. A part not entered
    /// reads as 0.
    /// </summary>
    public partial class MonthYear : UserControl, INotifyPropertyChanged, Shared.Focus.IFocusAble
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public MonthYear()
        {
            InitializeComponent();
            DependencyPropertyDescriptor.FromProperty(MonthYearPicker.MonthProperty, typeof(MonthYearPicker))
                .AddValueChanged(MonthYearPicker_Value, (s, e) => OnPropertyChanged("Month"));
            DependencyPropertyDescriptor.FromProperty(MonthYearPicker.YearProperty, typeof(MonthYearPicker))
                .AddValueChanged(MonthYearPicker_Value, (s, e) => OnPropertyChanged("Year"));
        }

        public int Month
        {
            get { return MonthYearPicker_Value.Month ?? 0; }
            set { MonthYearPicker_Value.Month = value; }
        }

        public int Year
        {
            get { return MonthYearPicker_Value.Year ?? 0; }
            set { MonthYearPicker_Value.Year = value; }
        }

        /// <summary>
        /// The first day of the month, or null while the month or year is not a real one.
        /// </summary>
        public DateTime? Value
        {
            get
            {
                if (Month < 1 || Month > 12 || Year < 1 || Year > 9999) return null;
                return new DateTime(Year, Month, 1);
            }
        }

        public int TotalDayOfMonth
        {
            get { return DateTime.DaysInMonth(Year, Month); }
        }

        public new void Focus()
        {
            MonthYearPicker_Value.Focus();
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
