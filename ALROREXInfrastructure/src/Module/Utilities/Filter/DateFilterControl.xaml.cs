/*
 * A date filter control: the user picks a DateFilterType in a combo box and up to two dates, and
 * the choice becomes a query condition in one of three forms. AddFilter builds a text filter with
 * numbered parameters, AddExpressionFilter builds a LINQ predicate for an LLBL request, and
 * IsTheSame tests a single value in memory. Each property reads or writes its child control inside
 * ActionItem.UIThreadCall and returns a copy held in a local. The Loaded handler clears both
 * dates, ticks both include boxes, fills the combo box and attaches a "Set null" menu to each
 * picker. On each type change, the selection handler shows only the inputs that type uses.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using SD.LLBLGen.Pro.ORMSupportClasses;
using MenuItem = System.Windows.Controls.MenuItem;
using Expression = System.Linq.Expressions.Expression;

namespace ALROREX.Infrastructure.Module.Utilities.Filter {
    /// <summary>
    /// Interaction logic for DateFilterControl.xaml
    /// </summary>
    public partial class DateFilterControl : StackPanel, IFilterControl
    {
        /// <summary>
        /// Holds the filter type until the combo box has items; Loaded selects it, and the
        /// FilterType getter falls back to it while nothing is selected.
        /// </summary>
        private DateFilterType _FilterType = DateFilterType.Range;

        public DateFilterControl()
        {
            this.InitializeComponent();
            // Loaded can fire again when the control re-enters the visual tree, and each time the
            // dates and include boxes are reset.
            Loaded += DateFilterControl_Loaded;
        }

        void DateFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            IncludeFrom = true;
            IncludeTo = true;
            DatePicker_Value_From.SetValue(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, null);
            DatePicker_Value_To.SetValue(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, null);

            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(DateFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DateFilterType");
            // Selecting the item raises SelectionChanged, which sets which inputs are visible for
            // the starting type.
            ComboBox_Type.SelectedItem = _FilterType;

            SetContextMenu();
        }

        void SetContextMenu() {
            SetContextMenu(DatePicker_Value_From);
            SetContextMenu(DatePicker_Value_To);
        }

        void SetContextMenu(Xceed.Wpf.Controls.DatePicker datePicker) {
            ContextMenu menu = new ContextMenu();
            MenuItem itemNull = new MenuItem();
            itemNull.Header = "Set null";
            // The Tag carries the picker, so the single shared click handler knows which one to
            // clear.
            itemNull.Tag = datePicker;
            menu.Items.Add(itemNull);
            datePicker.ContextMenu = menu;
            itemNull.Click += new RoutedEventHandler(menuNull_Click);
        }

        /// <summary>
        /// Clears the picker stored in the menu item's Tag; a sender of any other kind is ignored.
        /// </summary>
        void menuNull_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menuSender = sender as MenuItem;
            if (menuSender != null) {
                Xceed.Wpf.Controls.DatePicker datePicker = menuSender.Tag as Xceed.Wpf.Controls.DatePicker;
                if (datePicker != null)
                    datePicker.SetValue(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, null);
            }
        }


        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Range shows both pickers and both include boxes; Equal and NotEqual show only the
            // From picker; any other type hides all of them.
            Visibility visibility = FilterType == DateFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            CheckBox_Include_From.Visibility = CheckBox_Include_To.Visibility = DatePicker_Value_To.Visibility = visibility;
            Visibility visibile2 = FilterType == DateFilterType.Range || FilterType == DateFilterType.Equal || FilterType == DateFilterType.NotEqual ? Visibility.Visible : Visibility.Collapsed;
            DatePicker_Value_From.Visibility = visibile2;
        }

        #region IFilterControl Members

        public DateFilterType FilterType {
            get
            {
                DateFilterType fValue = _FilterType;
                ActionItem.UIThreadCall(() => fValue = ComboBox_Type.SelectedItem == null ? _FilterType : (DateFilterType)ComboBox_Type.SelectedItem);
                return fValue;
            }
            set
            {
                // Before Loaded fills the combo box, this selection finds no matching item; the
                // field set next is what Loaded selects later.
                ComboBox_Type.SelectedItem = value;
                _FilterType = value;
            }
        }

        public Nullable<DateTime> FromValue
        {
            get
            {
                Nullable<DateTime> dtValue = null;
                ActionItem.UIThreadCall(() =>
                {
                    // The null check covers reads made before InitializeComponent has created the
                    // picker.
                    dtValue = DatePicker_Value_From != null ? DatePicker_Value_From.SelectedDate : null;
                });
                return dtValue;
            }
            set
            {
                ActionItem.UIThreadCall(()=> DatePicker_Value_From.SelectedDate = value);
            }
        }

        public bool IncludeFrom
        {
            get
            {
                bool bValue = false;
                // IsChecked.Value throws InvalidOperationException if the box is ever left in the
                // indeterminate state.
                ActionItem.UIThreadCall(() => bValue = CheckBox_Include_From.IsChecked.Value );
                return bValue;
            }
            set { ActionItem.UIThreadCall(() => CheckBox_Include_From.IsChecked = value); }
        }

        public Nullable<DateTime> ToValue
        {
            get
            {
                Nullable<DateTime> dtValue = null;
                ActionItem.UIThreadCall(() => dtValue = DatePicker_Value_To != null ? DatePicker_Value_To.SelectedDate : null);
                return dtValue;
            }
            set { ActionItem.UIThreadCall(() => DatePicker_Value_To.SelectedDate = value); }
        }

        public bool IncludeTo
        {
            get
            {
                bool bValue = false;
                ActionItem.UIThreadCall(() => bValue = CheckBox_Include_To.IsChecked.Value);
                return bValue;
            }
            set { ActionItem.UIThreadCall(() => CheckBox_Include_To.IsChecked = value); }
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;
                // The field name comes from the FilterControl.FieldNameProperty value set on this
                // control.
                ActionItem.UIThreadCall(() => sFieldName = (string) GetValue(FilterControl.FieldNameProperty));
                return sFieldName;
            }
        }

        public bool AddFilter(PageFilterInfo page) {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            var fieldName = FilterFieldName;
            Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");

            if (FilterType == DateFilterType.Range)
            {
                bool isExistFromValue = FromValue.HasValue;
                bool isExistToValue = ToValue.HasValue;
                // With neither date set, nothing is added and the filter and parameters are left
                // as they were.
                if (!isExistFromValue && !isExistToValue) return false;

                // Bounds go by whole days, as in AddExpressionFilter: an exclusive From starts at the
                // next day, an inclusive To ends where the next day starts.
                string from = ">=";
                string to = "<"; 

                var str = new StringBuilder();
                if (isExistFromValue)
                {
                    str.AppendFormat("{0}{1}@{2}", fieldName, from, page.FilterParams.Count);
                    // Example: From at day D 14:00 with IncludeFrom unticked gives day D+1 00:00,
                    // so day D itself is left out.
                    page.FilterParams.Add(FromValue.Value.Date.AddDays(IncludeFrom ? 0 : 1));
                }
                if (isExistFromValue && isExistToValue) str.Append(" && ");

                if (isExistToValue)
                {
                    str.AppendFormat("{0}{1}@{2}", fieldName, to, page.FilterParams.Count);
                    // Example: To on day E with IncludeTo ticked gives day E+1 00:00 under "<", so
                    // all of day E is kept.
                    page.FilterParams.Add(ToValue.Value.Date.AddDays(IncludeTo ? 1 : 0));
                }

                // Parentheses go only around the two-part clause, so its "&&" stays together
                // inside the caller's larger filter. Example with field F, Count 3 and both dates:
                // "(F>=@3 && F<@4)".
                page.Filter += (isExistFromValue && isExistToValue) ? ("(" + str + ")") : str.ToString();
            }
            else if (FilterType == DateFilterType.Equal || FilterType == DateFilterType.NotEqual)
            {
                if (!FromValue.HasValue) return false;
                // The From day is sent as its start and the next day's start, so time of day is
                // ignored: Equal keeps the records inside that day, NotEqual those outside it.
                page.Filter += string.Format(FilterType == DateFilterType.NotEqual ? "({0}<@{1} || {0}>=@{2})" : "({0}>=@{1} && {0}<@{2})", fieldName, page.FilterParams.Count, page.FilterParams.Count + 1);
                // Values are added in the order the format numbers them: Count for the day start,
                // Count+1 for the next day start. Example: Count 0 with Equal gives "(F>=@0 &&
                // F<@1)".
                page.FilterParams.Add(FromValue.Value.Date);
                page.FilterParams.Add(FromValue.Value.Date.AddDays(1));
            }
            else if (FilterType == DateFilterType.IsNull || FilterType == DateFilterType.IsNotNull)
            {
                // These branches need no date and compare the field with null.
                page.Filter += string.Format(FilterType == DateFilterType.IsNull ? "{0}=null" : "{0}!=null", fieldName);
            }
            return true;
        }

        /// <summary>
        /// Only the dates are cleared; the type and include boxes stay, so an IsNull or IsNotNull
        /// filter still applies afterwards.
        /// </summary>
        public void ClearFilter()
        {
            FromValue = null;
            ToValue = null;
        }

        /// <summary>
        /// Builds the predicate e =&gt; condition and adds it to requestInfo.Filter; the return is
        /// false when no condition is added.
        /// </summary>
        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2
        {
            Debug.Assert(requestInfo != null && requestInfo.Filter != null);
            var fieldName = FilterFieldName;
            Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");

            bool isExistFromValue = FromValue.HasValue, isExistToValue = ToValue.HasValue;
            // Without any date, only the null tests can still produce a condition.
            if (!(isExistFromValue || isExistToValue || FilterType == DateFilterType.IsNull || FilterType == DateFilterType.IsNotNull)) return false;

            var paraX = Expression.Parameter(typeof(TEntity), "e");

            Expression exp = null;
            if(FilterType == DateFilterType.IsNotNull || FilterType == DateFilterType.IsNull) {
                // Null tests need the member with its nullable type kept; the other branch
                // compares the member's Date so the time of day is dropped.
                exp = FilterControlHelper.GetExpressionMember_NullAble(paraX, fieldName);
            }
            else {
                exp = FilterControlHelper.GetExpressionMember(paraX, fieldName);
                exp = Expression.PropertyOrField(exp, "Date");
            }
            
            Expression fromValue = !isExistFromValue ? null : Expression.Constant(FromValue.Value, typeof (DateTime));
            Expression toValue = !isExistToValue ? null : Expression.Constant(ToValue.Value, typeof(DateTime));

            Expression expFilter = null;

            switch (FilterType)
            {
                case DateFilterType.Equal:
                    // Equal and NotEqual use the From date only; without it there is nothing to
                    // compare.
                    if (fromValue == null) return false;
                    expFilter = Expression.Equal(exp, fromValue);
                    break;
                case DateFilterType.NotEqual:
                    if (fromValue == null) return false;
                    expFilter = Expression.NotEqual(exp, fromValue);
                    break;
                case DateFilterType.IsNull:
                    // A member whose type is not Nullable<T> can never be null, so the null tests
                    // add nothing and return false.
                    if (Nullable.GetUnderlyingType(exp.Type) == null) return false;
                    expFilter = Expression.Equal(exp, Expression.Constant(null));
                    break;
                case DateFilterType.IsNotNull:
                    if (Nullable.GetUnderlyingType(exp.Type) == null) return false;
                    expFilter = Expression.NotEqual(exp, Expression.Constant(null));
                    break;
                case DateFilterType.Range:
                    // A bound that was not entered is passed as null, and both include flags go
                    // with it.
                    expFilter = FilterControlHelper.GetExpressionRange(exp, fromValue, toValue, IncludeFrom, IncludeTo);
                    break;
            }
            var paras = new[] { paraX };
            requestInfo.Filter.Add(Expression.Lambda<Func<TEntity, bool>>(expFilter, paras));
            
            return true;
        }

        /// <summary>
        /// Same test with no value excluded.
        /// </summary>
        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// Tests one value in memory the way AddExpressionFilter filters the query: dates compare
        /// by day; with no date entered every value passes. funcAlwayFalseWhen gives no match
        /// when it holds for both dates.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // A null object gives a null date; an object that is not a DateTime throws
            // InvalidCastException.
            DateTime? dateCompare = (DateTime?)objCompare;
            DateTime? dValueFrom = FromValue, dValueTo = ToValue;
            // The function gets each bound as an object, a missing bound as null; only when it
            // holds for both is the result false.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(dValueFrom) && funcAlwayFalseWhen(dValueTo)) return false;

            switch (FilterType)
            {
                case DateFilterType.IsNull:
                    // Null tests ignore the dates entirely.
                    return !dateCompare.HasValue;
                case DateFilterType.IsNotNull:
                    return dateCompare.HasValue;
            }
            // With no date entered every value passes, null values included.
            if (!dValueFrom.HasValue && !dValueTo.HasValue) return true;
            if (!dateCompare.HasValue) return false;

            // Only the tested value is cut to its day; the bounds are compared as stored.
            DateTime day = dateCompare.Value.Date;
            switch (FilterType)
            {
                case DateFilterType.Equal:
                    // A missing From date lets every value pass, even when only To is set.
                    return !dValueFrom.HasValue || day == dValueFrom.Value;
                case DateFilterType.NotEqual:
                    return !dValueFrom.HasValue || day != dValueFrom.Value;
                case DateFilterType.Range:
                    // Example: From D unticked and To E ticked lets D fail, D+1 pass, E pass and
                    // E+1 fail.
                    return (!dValueFrom.HasValue || day > dValueFrom.Value || (IncludeFrom && day == dValueFrom.Value))
                        && (!dValueTo.HasValue || day < dValueTo.Value || (IncludeTo && day == dValueTo.Value));
            }
            // Reached only by a type that none of the cases above handle.
            return false;
        }

        public bool IsInputValid
        {
            // There is no input check; every state counts as valid.
            get { return true; }
        }

        public bool IsReadOnly
        {
            // Read from the From picker alone; the setter toggles both pickers but leaves the
            // combo box and include boxes as they are.
            get { return !DatePicker_Value_From.IsEnabled; }
            set { DatePicker_Value_From.IsEnabled = DatePicker_Value_To.IsEnabled = !value; }
        }

        #endregion
    }
}
