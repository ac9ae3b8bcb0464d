/*
 * Filters a decimal field by a type chosen in ComboBox_Type: exact match, not equal, a range
 * between two bounds, null or not null. Values come from two text boxes parsed with
 * decimal.TryParse, so empty or unparsable text counts as no value, and two check boxes set
 * whether each range bound is inclusive. Changing the type shows or hides the upper-bound box and
 * its check boxes and resizes the grid column holding them. AddFilter writes a text clause with
 * numbered parameters into PageFilterInfo, AddExpressionFilter builds the matching LINQ predicate,
 * and IsTheSame tests one decimal in memory. The chosen type is mirrored in _FilterType so
 * LoadData can reapply it.
 */
namespace PagingFilter.Filter
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Windows;
    using Expression = System.Linq.Expressions.Expression;
    using System.Windows.Controls;
    using Shared.Filter;
    using Shared.Focus;

    /// <summary>
    /// Interaction logic for DecimalFilterControl.xaml
    /// </summary>
    public partial class DecimalFilterControl : DockPanel, IFilterControl, IFocusAble
    {
        /// <summary>
        /// Zero-based index of the Grid_Range column that holds the upper-bound controls, resized
        /// in ComboBox_Type_SelectionChanged.
        /// </summary>
        private const int GridColumnIndexOfValueTo = 2;  // start with zero
        private DecimalFilterType _FilterType = DecimalFilterType.Exactly;

        public DecimalFilterControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.DecimalFilterControl_Loaded);
        }

        private void DecimalFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            this.ComboBox_Type.ItemsSource = PagingFilter.Filter.FilterType.GetTypesFromObjects(Enum.GetValues(typeof(DecimalFilterType)));

            Debug.Assert(this.ComboBox_Type.Items.Count > 0, "Must be exist DateFilterType");

            this.ComboBox_Type.SelectedValue = (int)_FilterType;
        }

        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Range shows the upper-bound box and both check boxes and gives their column a star
            // width; every other type collapses them into an auto-width column.
            Visibility visibleCheckBoxIncludeRange = this.FilterType == DecimalFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            this.CheckBox_Include_From.Visibility = this.TextBox_Value_To.Visibility = this.CheckBox_Include_To.Visibility = visibleCheckBoxIncludeRange;
            GridUnitType measurementType = this.FilterType == DecimalFilterType.Range ? GridUnitType.Star : GridUnitType.Auto;
            this.Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, measurementType);
            // In Exactly mode the upper box mirrors the lower one, so a later switch to Range
            // starts from a single-value range.
            if (this.FilterType == DecimalFilterType.Exactly)
            {
                this.TextBox_Value_To.Text = this.TextBox_Value_From.Text;
            }
        }

        public DecimalFilterType FilterType
        {
            get
            {
                if (ComboBox_Type.Items.Count == 0)
                    LoadData();

                if (ComboBox_Type.SelectedValue == null)
                    ComboBox_Type.SelectedValue = (int)_FilterType;

                return (DecimalFilterType)ComboBox_Type.SelectedValue;
            }

            set
            {
                ComboBox_Type.SelectedValue = (int)value;
                _FilterType = value;
            }
        }

        public decimal? FromValue
        {
            get
            {
                // GetValue(TextBox) is the private parser below, not DependencyObject.GetValue;
                // text that fails to parse yields null.
                return GetValue(this.TextBox_Value_From);
            }

            set
            {
                TextBox_Value_From.Text = value == null ? string.Empty : value.ToString();
            }
        }

        public bool IncludeFrom
        {
            get
            {
                // IsChecked.Value requires the check box to hold true or false, not the
                // indeterminate null state.
                return CheckBox_Include_From.IsChecked.Value;
            }

            set
            {
                CheckBox_Include_From.IsChecked = value;
            }
        }

        public decimal? ToValue
        {
            get
            {
                // In Exactly mode, reading ToValue copies the lower box's text into the upper box
                // and returns FromValue, so both bounds stay equal.
                if (this.FilterType == DecimalFilterType.Exactly)
                {
                    this.TextBox_Value_To.Text = this.TextBox_Value_From.Text;
                    return this.FromValue;
                }
                else
                    return GetValue(this.TextBox_Value_To);
            }

            set
            {
                this.TextBox_Value_To.Text = value == null ? string.Empty : value.ToString();
            }
        }

        public bool IncludeTo
        {
            get
            {
                return this.CheckBox_Include_To.IsChecked.Value;
            }

            set
            {
                this.CheckBox_Include_To.IsChecked = value;
            }
        }

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            // Range example: field Price, IncludeFrom true, IncludeTo false, bounds 10 and 20,
            // empty parameter list gives "(Price>=@0 && Price<@1)" with parameters [10, 20]. With
            // only the lower bound it gives "Price>=@0" without parentheses.
            if (this.FilterType == DecimalFilterType.Range)
            {
                bool fromHasValue = this.FromValue.HasValue;
                bool toHasValue = this.ToValue.HasValue;

                // A range with neither bound adds nothing and returns false.
                if (!fromHasValue && !toHasValue)
                    return false;

                string includeFromOper = this.IncludeFrom ? ">=" : ">";
                string includeToOper = this.IncludeTo ? "<=" : "<";

                StringBuilder values = new StringBuilder();
                if (fromHasValue)
                {
                    // Each placeholder index is read before its value is added, so it points at
                    // that value.
                    values.AppendFormat("{0}{1}@{2}", sFieldName, includeFromOper, page.FilterParams.Count);
                    page.FilterParams.Add(FromValue.Value);
                }

                if (fromHasValue && toHasValue)
                    values.Append(" && ");

                if (toHasValue)
                {
                    values.AppendFormat("{0}{1}@{2}", sFieldName, includeToOper, page.FilterParams.Count);
                    page.FilterParams.Add(ToValue.Value);
                }

                page.Filter += fromHasValue && toHasValue ? "(" + values.ToString() + ")" : values.ToString();
            }
            else if (this.FilterType == DecimalFilterType.IsNull || this.FilterType == DecimalFilterType.IsNotNull)
            {
                // The null types need no value and compare the field with null.
                page.Filter += string.Format(this.FilterType == DecimalFilterType.IsNull ? "{0}=null" : "{0}!=null", sFieldName);
            }
            else
            {
                // NotEqual writes an inequality test on FromValue; Exactly writes an equality test
                // on FromValue.
                if (!FromValue.HasValue)
                    return false;

                // Any type other than NotEqual reaching this branch, Exactly included, writes "=".
                string compareOper = this.FilterType == DecimalFilterType.NotEqual ? "!=" : "=";
                page.Filter += string.Format("{0}{1}@{2}", sFieldName, compareOper, page.FilterParams.Count);
                page.FilterParams.Add(FromValue.Value);
            }

            return true;
        }

        public bool AddExpressionFilter<TEntity>(FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            Debug.Assert(filterInfo != null);
            string sFieldName = this.FilterFieldName;

            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            // The early return is skipped for IsNull and IsNotNull, which need no value. In
            // Exactly mode ToValue equals FromValue, so the check reduces to FromValue.
            if (!this.FromValue.HasValue && !ToValue.HasValue
                && this.FilterType != DecimalFilterType.IsNull
                && this.FilterType != DecimalFilterType.IsNotNull)
            {
                return false;
            }

            ParameterExpression param = filterInfo.Param;

            // The null tests take their member from GetExpressionMember_NullAble; the other types
            // use GetExpressionMember, as the other filter controls do.
            Expression propertyExpr = this.FilterType == DecimalFilterType.IsNull
                                      || this.FilterType == DecimalFilterType.IsNotNull ?
                                      FilterControlHelper.GetExpressionMember_NullAble(param, sFieldName) :
                                      FilterControlHelper.GetExpressionMember(param, sFieldName);

            // A missing bound stays a null expression, which GetExpressionRange receives for the
            // Range type.
            Expression fromExpression = !FromValue.HasValue ? null : Expression.Constant(this.FromValue.Value, typeof(decimal));
            Expression toExpression = !ToValue.HasValue ? null : Expression.Constant(this.ToValue.Value, typeof(decimal));
            Expression result = null;

            switch (this.FilterType)
            {
                case DecimalFilterType.Exactly:
                    result = Expression.Equal(propertyExpr, fromExpression);
                    break;
                case DecimalFilterType.NotEqual:
                    if (fromExpression == null)
                        return false;

                    result = Expression.NotEqual(propertyExpr, fromExpression);
                    break;
                case DecimalFilterType.IsNull:
                    // If the member's type is not Nullable<T>, no null test is added and the
                    // method returns false.
                    if (Nullable.GetUnderlyingType(propertyExpr.Type) == null)
                        return false;

                    result = Expression.Equal(propertyExpr, Expression.Constant(null));
                    break;
                case DecimalFilterType.IsNotNull:
                    if (Nullable.GetUnderlyingType(propertyExpr.Type) == null)
                        return false;

                    result = Expression.NotEqual(propertyExpr, Expression.Constant(null));
                    break;
                case DecimalFilterType.Range:
                    result = FilterControlHelper.GetExpressionRange(propertyExpr, fromExpression, toExpression, this.IncludeFrom, this.IncludeTo);
                    break;
            }

            ParameterExpression[] parameters = new ParameterExpression[] 
            {
                param
            };

            filterInfo.Add(Expression.Lambda<Func<TEntity, bool>>(result, parameters));

            return true;
        }

        /// <summary>
        /// Clearing both boxes makes AddFilter return false for every type except IsNull and
        /// IsNotNull, and makes IsTheSame match everything.
        /// </summary>
        public void ClearFilter()
        {
            this.FromValue = null;
            this.ToValue = null;
        }

        /// <summary>
        /// decimal.TryParse uses the current culture; text it rejects, including an empty box,
        /// gives null.
        /// </summary>
        private decimal? GetValue(TextBox txt)
        {
            decimal resultValue;
            return decimal.TryParse(txt.Text, out resultValue) ? resultValue : (decimal?)null;
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;

                ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        // This call passes a DependencyProperty, so it resolves to
                        // DependencyObject.GetValue, not the private TextBox parser.
                        sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
                    });

                return sFieldName;
            }
        }

        public bool IsTheSame(object objCompare)
        {
            return this.IsTheSame(objCompare, null);
        }

        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // objCompare must be a boxed decimal or null, since the unboxing cast throws for other
            // types.
            var objCompareDec = (decimal?)objCompare;

            // The boxes are parsed directly, so the Exactly-mode syncing in the ToValue getter is
            // not triggered here.
            decimal? fromValue = this.GetValue(this.TextBox_Value_From);
            decimal? toValue = this.GetValue(this.TextBox_Value_To);

            // Rejection needs funcAlwayFalseWhen to return true for both parsed bounds.
            if (funcAlwayFalseWhen != null
                && funcAlwayFalseWhen(fromValue)
                && funcAlwayFalseWhen(toValue))
                return false;

            // Two empty bounds match every object, a null one included.
            if (!fromValue.HasValue && !toValue.HasValue)
            {
                return true;
            }

            if (!objCompareDec.HasValue)
            {
                return false;
            }

            switch (this.FilterType)
            {
                case DecimalFilterType.Exactly:

                    // If only the upper box has a value, Exactly and NotEqual match everything.
                    return fromValue.HasValue ? objCompareDec == fromValue : true;

                case DecimalFilterType.NotEqual:
                    return fromValue.HasValue ? objCompareDec != fromValue : true;

                case DecimalFilterType.Range:
                    {
                        // Each bound is checked only if it is set. Example with lower bound 10
                        // exclusive and upper bound 20 inclusive: 10 fails, 15 and 20 pass, 21
                        // fails.
                        if (fromValue.HasValue && (objCompareDec > fromValue
                                                   || (IncludeFrom && objCompareDec == fromValue)) == false)
                            return false;

                        if (toValue.HasValue && (objCompareDec < toValue
                                                 || (IncludeTo && objCompareDec == toValue)) == false)
                            return false;

                        return true;
                    }
            }

            // Types other than Exactly, NotEqual and Range never match here.
            return false;
        }

        /// <summary>
        /// An in-memory predicate is not implemented for this control and throws
        /// NotSupportedException.
        /// </summary>
        public Func<object, bool> GetFuncFilter()
        {
            throw new NotSupportedException();
        }

        public void Focus()
        {
            TextBox_Value_From.Focus();
        }
    }
}
