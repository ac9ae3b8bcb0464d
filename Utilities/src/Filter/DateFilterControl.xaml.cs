/*
 * A filter panel for a date field with two DateFilterType modes. Exactly matches one whole day,
 * and Range has optional From and To ends, each inclusive or exclusive. AddFilter appends a
 * parameterized condition to a PageFilterInfo query string, numbering placeholders by the current
 * parameter count, and IsTheSame applies a similar rule to one value in memory. On load both
 * include boxes are checked, and each picker is cleared unless FromValue or ToValue was assigned
 * earlier. Each picker also gets a "Set null" context menu.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Controls;
using System.Diagnostics;
using Utilities.Filter;
using Utilities.Reflector;
using DatePicker = Xceed.Wpf.Controls.DatePicker;
using PagingFilter.Filter;

namespace Utilities.Filter
{
    [Obsolete("Sử dụng FilterControl at PagingFilter.Filter")]
    public partial class DateFilterControl : StackPanel, IFilterControl
    {       
        public DateFilterControl()
        {
            InitializeComponent();
            // Defaults run at Loaded rather than in the constructor, so values assigned before
            // loading are already recorded in the IsSet flags.
            this.Loaded += new RoutedEventHandler(DateFilterControl_Loaded);
        }

        void DateFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Both ends start inclusive on every load, overriding whatever the checkboxes held.
            this.IncludeFrom = true;
            this.IncludeTo = true;
            // The picker is cleared only when no caller assigned FromValue, so a value set before
            // loading survives.
            if(IsSetFromValue == false) DatePicker_Value_From.SetValue(DatePicker.SelectedDateProperty, (DateTime?)null);
            if(IsSetToValue == false) DatePicker_Value_To.SetValue(DatePicker.SelectedDateProperty, (DateTime?)null);
            LoadData();
            this.SetContextMenu();
        }
        private void LoadData()
        {
            // Items are the enum values in declaration order. The selection is restored from
            // _FilterType, which the FilterType setter keeps in step.
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(DateFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DateFilterType");
            ComboBox_Type.SelectedItem = _FilterType;
        }

        private void SetContextMenu()
        {
            this.SetContextMenu(this.DatePicker_Value_From);
            this.SetContextMenu(this.DatePicker_Value_To);
        }
        private void SetContextMenu(DatePicker datePicker)
        {
            ContextMenu contextMenu = new ContextMenu();
            MenuItem menuNull = new MenuItem();
            menuNull.Header = "Set null";
            // Tag carries the picker, so the one shared click handler knows which picker to clear.
            menuNull.Tag = datePicker;
            contextMenu.Items.Add(menuNull);
            datePicker.ContextMenu = contextMenu;
            menuNull.Click += new RoutedEventHandler(menuNull_Click);
        }

        private void menuNull_Click(object sender, RoutedEventArgs e)
        {
            var menu = sender as MenuItem;
            if (menu != null)
            {
                var datePicker = menu.Tag as DatePicker;
                if (datePicker != null) datePicker.SetValue(DatePicker.SelectedDateProperty, (DateTime?)null);
            }
        }

        /// <summary>
        /// The To date and both include boxes are shown only for Range; for Exactly, To is copied
        /// from From.
        /// </summary>
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // FilterType here reads the ComboBox's newly selected item.
            var visible = FilterType == DateFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            this.CheckBox_Include_From.Visibility = this.CheckBox_Include_To.Visibility = this.DatePicker_Value_To.Visibility = visible;

            if (this.FilterType == DateFilterType.Exactly)
            {
                this.DatePicker_Value_To.SelectedDate = this.DatePicker_Value_From.SelectedDate;
            }
        }
        private DateFilterType _FilterType = DateFilterType.Exactly;
        public DateFilterType FilterType
        {
            get
            {
                // Reading FilterType before Loaded fills the ComboBox on demand, so AddFilter or
                // IsTheSame can run before the control is shown.
                if (this.ComboBox_Type.Items.Count == 0) LoadData();
                // A lost selection falls back to the last value stored through the setter, which
                // is Exactly by default.
                if (this.ComboBox_Type.SelectedItem == null) this.ComboBox_Type.SelectedItem = _FilterType;
                return (DateFilterType)ComboBox_Type.SelectedItem;
            }
            set { this.ComboBox_Type.SelectedItem = value; _FilterType = value; }
        }
        /// <summary>
        /// Set only by the FromValue setter and read only at Loaded, where it decides whether the
        /// picker is cleared.
        /// </summary>
        private bool IsSetFromValue = false;
        public DateTime? FromValue
        {
            get { return this.DatePicker_Value_From.SelectedDate; }
            set { this.DatePicker_Value_From.SelectedDate = value; IsSetFromValue = true; }
        }
        public bool IncludeFrom
        {
            // IsChecked.Value throws if the checkbox is in its null (indeterminate) state.
            get { return this.CheckBox_Include_From.IsChecked.Value; }
            set { this.CheckBox_Include_From.IsChecked = value; }
        }

        private bool IsSetToValue = false;
        public DateTime? ToValue
        {
            get { return this.DatePicker_Value_To.SelectedDate; }
            set { IsSetToValue = true; this.DatePicker_Value_To.SelectedDate = value; }
        }
        public bool IncludeTo
        {
            get { return this.CheckBox_Include_To.IsChecked.Value; }
            set { this.CheckBox_Include_To.IsChecked = value; }
        }

        #region IFilterControl
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            // The field name comes from the FilterControl.FieldName attached property set on this
            // control.
            string sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            if (this.FilterType == DateFilterType.Range)
            {
                bool isFromTrue = this.FromValue.HasValue;
                bool isToTrue = this.ToValue.HasValue;
                if (isFromTrue == false && isToTrue == false) return false;
                // IncludeFrom picks the From operator, while IncludeTo instead changes the To
                // parameter value below.
                string sFrom = this.IncludeFrom ? ">=" : ">";
                // An inclusive To ends before the next day starts, so records on the To day match
                // whatever their time of day.
                string sTo = "<";

                StringBuilder sbAdd = new StringBuilder();
                if (isFromTrue)
                {
                    // The index is read before Add, so it names the parameter about to be added.
                    // With two earlier parameters, From becomes @2 and To becomes @3.
                    sbAdd.AppendFormat("{0}{1}@{2}", sFieldName, sFrom, page.FilterParams.Count);
                    page.FilterParams.Add(this.FromValue.Value);
                }
                if (isFromTrue && isToTrue) sbAdd.Append(" && ");
                if (isToTrue)
                {
                    sbAdd.AppendFormat("{0}{1}@{2}", sFieldName, sTo, page.FilterParams.Count);
                    // An inclusive To at noon sends midnight of the following day. An exclusive To
                    // sends the picked value unchanged, time included.
                    page.FilterParams.Add(this.IncludeTo ? this.ToValue.Value.Date.AddDays(1) : this.ToValue.Value);
                }

                // Parentheses are added only when two parts are joined by &&, which keeps the pair
                // grouped inside the caller's larger filter text.
                page.Filter += (isFromTrue && isToTrue) ? "(" + sbAdd.ToString() + ")" : sbAdd.ToString();
            }
            else
            {
                if (this.FromValue.HasValue == false) return false;
                // The From day is sent as its start and the next day's start, so a record matches
                // whatever its time of day.
                page.Filter += string.Format("({0}>=@{1} && {0}<@{2})", sFieldName, page.FilterParams.Count, page.FilterParams.Count + 1);
                // Values are added in this order, so @n is the day's start and @n+1 is the next
                // day's start, matching the format string.
                page.FilterParams.Add(this.FromValue.Value.Date);
                page.FilterParams.Add(this.FromValue.Value.Date.AddDays(1));
            }
            return true;
        }

        /// <summary>
        /// Only the dates are cleared, and the mode and include boxes keep their state. The setters
        /// also set the IsSet flags, so a later Loaded leaves the empty values alone.
        /// </summary>
        public void ClearFilter()
        {
            this.FromValue = null;
            this.ToValue = null;
        }
        #endregion

        #region IFilterControl Members


        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// In memory the filter compares whole days, as the query built in AddFilter does. It is
        /// rejected only when the caller's rule rejects both dates.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // objCompare must be null or a boxed DateTime, because any other type throws on this
            // cast.
            DateTime? comparingDate = (DateTime?)objCompare;

            DateTime? fromDate = this.DatePicker_Value_From.SelectedDate;
            DateTime? toDate = this.DatePicker_Value_To.SelectedDate;
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(fromDate) == true && funcAlwayFalseWhen(toDate) == true) return false;

            // An empty filter matches every record, including records with a null date.
            if (fromDate == null && toDate == null) return true;
            if (comparingDate == null) return false;

            switch (this.FilterType)
            {
                case DateFilterType.Exactly:
                    // In Exactly mode the To picker is ignored, and only the From day is compared.
                    return (fromDate == null || this.IsEqualDate(comparingDate.Value, fromDate.Value));
                case DateFilterType.Range:
                    // Example: with From at 10:00 and IncludeFrom checked, a record at 08:00 the
                    // same day is not greater than From, but it is on the same date, so it
                    // matches.
                    return ((fromDate == null || comparingDate > fromDate || (this.IncludeFrom && this.IsEqualDate(comparingDate.Value, fromDate.Value))) &&
                             (toDate == null || comparingDate < toDate || (this.IncludeTo && this.IsEqualDate(comparingDate.Value, toDate.Value))));
            }
            // Reached only for a FilterType that has no case above.
            return false;
        }

        private bool IsEqualDate(DateTime d1, DateTime d2)
        {
            // Compares the calendar fields only, ignoring time of day and Kind.
            return d1.Year == d2.Year && d1.Month == d2.Month && d1.Day == d2.Day;
        }

        #endregion
    }

}
