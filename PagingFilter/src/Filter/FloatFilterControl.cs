/*
 * A numeric filter input for float members: a combo box chooses the FloatFilterType, and two text
 * boxes with include check boxes hold the bounds. The same state becomes a condition in three
 * ways. AddExpressionFilter adds a LINQ lambda to a FilterRequest, AddFilter appends a text clause
 * with positional @n parameters to a PageFilterInfo, and IsTheSame tests one in-memory value. The
 * member path comes from the FilterControl.FieldName attached property. FromValue and ToValue
 * parse the text boxes on every read, so the text is the only stored bound; in Exactly mode
 * ToValue also copies the From text into the To box.
 */
using Shared.Focus;
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Windows;
using System.Windows.Controls;

namespace PagingFilter.Filter
{
    /// <summary>
    /// Interaction logic for FloatFilterControl.xaml
    /// </summary>
    public partial class FloatFilterControl : DockPanel, IFilterControl, IFocusAble
    {
        public FloatFilterControl()
        {
            InitializeComponent();
            // The type list is filled on Loaded. The FilterType getter also fills it early if it
            // is read before then.
            Loaded += FloatFilterControl_Loaded;
        }

        private void FloatFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// This is the column of Grid_Range that holds the To value. Its width is Star for Range
        /// and Auto otherwise.
        /// </summary>
        const int GridColumnIndexOfValueTo = 2;

        private void LoadData()
        {          
            // Each call replaces the items and selects _FilterType again. A choice made in the
            // combo box but not through the FilterType setter is therefore reset when Loaded fires
            // again.
            ComboBox_Type.ItemsSource = PagingFilter.Filter.FilterType.GetTypesFromObjects(Enum.GetValues(typeof(FloatFilterType)));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DateFilterType");
            ComboBox_Type.SelectedValue = (int)_FilterType;
        }

        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only Range shows the To box and both include check boxes; other types collapse them.
            var isVisisble = FilterType == FloatFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            CheckBox_Include_From.Visibility =
            CheckBox_Include_To.Visibility = TextBox_Value_To.Visibility = isVisisble;
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1,
                            FilterType == FloatFilterType.Range ? GridUnitType.Star : GridUnitType.Auto);
            if (FilterType == FloatFilterType.Exactly)
            {
                // In Exactly mode the To text is kept equal to the From text, overwriting a hidden
                // To value left over from Range.
                TextBox_Value_To.Text = TextBox_Value_From.Text;
            }
        }

        /// <summary>
        /// This is the default type. It is also the selection restored whenever the combo box is
        /// filled or has nothing selected.
        /// </summary>
        FloatFilterType _FilterType = FloatFilterType.Exactly;
        public FloatFilterType FilterType
        {
            get
            {
                if (ComboBox_Type.Items.Count == 0) LoadData();
                if (ComboBox_Type.SelectedValue == null)
                    ComboBox_Type.SelectedValue = (int)_FilterType;
                // The selected value is unboxed straight to FloatFilterType, so it must be the
                // type's int value.
                return (FloatFilterType)ComboBox_Type.SelectedValue;
            }
            set
            {
                ComboBox_Type.SelectedValue = (int)value;
                _FilterType = value;
            }
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;
                // A DependencyObject may only be read on the thread that owns it. sFieldName keeps
                // string.Empty unless the delegate has run before the getter returns.
                ThreadHelper.Runner.RunInMainThread(() =>
                {
                    sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                });
                {
                    return sFieldName;
                }
            }
        }

        public float? FromValue
        {
            // Empty or unparsable text gives null rather than an error.
            get { return GetValue(TextBox_Value_From); }
            set { TextBox_Value_From.Text = value == null ? string.Empty : value.ToString(); }
        }

        public bool IncludeFrom
        {
            // IsChecked.Value throws if the check box is left indeterminate, so these check boxes
            // must stay two-state.
            get { return CheckBox_Include_From.IsChecked.Value; }
            set { CheckBox_Include_From.IsChecked = value; }
        }

        public float? ToValue
        {
            get
            {
                if (FilterType == FloatFilterType.Exactly)
                {
                    TextBox_Value_To.Text = TextBox_Value_From.Text;
                    return FromValue;
                }
                return GetValue(TextBox_Value_To);
            }
            set { TextBox_Value_To.Text = value == null ? string.Empty : value.ToString(); }
        }

        public bool IncludeTo
        {
            get { return CheckBox_Include_To.IsChecked.Value; }
            set { CheckBox_Include_To.IsChecked = value; }
        }

        public bool AddExpressionFilter<TEntity>(Shared.Filter.FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            Debug.Assert(filterInfo != null);
            var fieldName = FilterFieldName;
            Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");
            // Nothing is added and false is returned when no bound is entered, unless the type is
            // IsNull or IsNotNull, which need no value. In Exactly mode ToValue mirrors FromValue,
            // so a missing From value also ends here.
            if (!FromValue.HasValue && !ToValue.HasValue && FilterType != FloatFilterType.IsNull && FilterType != FloatFilterType.IsNotNull)
                return false;

            var param = filterInfo.Param;
            // The null checks keep the member's nullable type so it can be compared with a null
            // constant. The other types unwrap it so it can be compared with float constants.
            var exp_Value = (FilterType == FloatFilterType.IsNull || FilterType == FloatFilterType.IsNotNull)
                ? FilterControlHelper.GetExpressionMember_NullAble(param, fieldName)
                : FilterControlHelper.GetExpressionMember(param, fieldName);
            // The constants are typed float, so the member must resolve to float for
            // Expression.Equal and the comparisons to accept both sides.
            var exp_ValueFrom = FromValue == null ? null : Expression.Constant(FromValue.Value);
            var exp_ValueTo = ToValue == null ? null : Expression.Constant(ToValue.Value);

            Expression exp_Where = null;

            switch (FilterType)
            {
                case FloatFilterType.Exactly:
                    exp_Where = Expression.Equal(exp_Value, exp_ValueFrom);
                    break;
                case FloatFilterType.NotEqual:
                    // Here only the To box may hold a number, and NotEqual ignores it.
                    if (exp_ValueFrom == null) return false;
                    exp_Where = Expression.NotEqual(exp_Value, exp_ValueFrom);
                    break;
                case FloatFilterType.IsNull:
                    // A member that is not nullable can never be null, so nothing is added.
                    if (Nullable.GetUnderlyingType(exp_Value.Type) == null) return false;
                    exp_Where = Expression.Equal(exp_Value, Expression.Constant(null, exp_Value.Type));
                    break;
                case FloatFilterType.IsNotNull:
                    if (Nullable.GetUnderlyingType(exp_Value.Type) == null) return false;
                    exp_Where = Expression.NotEqual(exp_Value, Expression.Constant(null, exp_Value.Type));
                    break;
                case FloatFilterType.Range:
                    // The check above guarantees at least one bound. A missing bound is left out
                    // of the range.
                    exp_Where = FilterControlHelper.GetExpressionRange(exp_Value, exp_ValueFrom, exp_ValueTo
                                , IncludeFrom, IncludeTo);
                    break;
            }

            var paramArr = new[] { param };
            // The lambda takes filterInfo.Param as its parameter, the same object the member
            // expression was built on.
            filterInfo.Add(Expression.Lambda<Func<TEntity, Boolean>>(exp_Where, paramArr));
            return true;
        }

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            var fieldName = (string)base.GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(fieldName != null);

            // IsNull and IsNotNull compare the field with null; Exactly and NotEqual become an
            // equality or inequality on the from value here.
            if (FilterType == FloatFilterType.Range)
            {
                // Placeholders use the current FilterParams count, so indices stay unique across
                // controls filling the same page. Example: FieldName Price with two parameters
                // already present, from 1 included and to 5 not included, appends "(Price>=@2 &&
                // Price<@3)" and adds 1, then 5.
                var _fromValue = FromValue.HasValue;
                var _toValue = ToValue.HasValue;
                if (!_fromValue && !_toValue)
                    return false;
                var isin_from = IncludeFrom ? ">=" : ">";
                var isin_to = IncludeTo ? "<=" : "<";
                var sFilter_SqlComment = new System.Text.StringBuilder();
                if (_fromValue)
                {
                    sFilter_SqlComment.AppendFormat("{0}{1}@{2}", fieldName, isin_from, page.FilterParams.Count);
                    page.FilterParams.Add(FromValue.Value);
                }

                if (_fromValue && _toValue)
                    sFilter_SqlComment.Append(FilterControlHelper.AndKeyWord);
                if (_toValue)
                {
                    sFilter_SqlComment.AppendFormat("{0}{1}@{2}", fieldName, isin_to, page.FilterParams.Count);
                    page.FilterParams.Add(ToValue.Value);
                }
                // Parentheses are added only when both bounds are present, keeping the pair
                // together when it is joined with other clauses.
                page.Filter += _fromValue && _toValue ? "(" + sFilter_SqlComment.ToString() + ")" : sFilter_SqlComment.ToString();
            }
            else if (FilterType == FloatFilterType.IsNull || FilterType == FloatFilterType.IsNotNull)
            {
                // No parameter is added, and true is returned even with empty text boxes, so a
                // null check always adds a clause.
                page.Filter += string.Format(FilterType == FloatFilterType.IsNull ? "{0}=null" : "{0}!=null", fieldName);
            }
            else
            {
                // Without a From value nothing is appended and false is returned.
                if (!FromValue.HasValue) return false;
                page.Filter += string.Format(FilterType == FloatFilterType.NotEqual ? "{0}!=@{1}" : "{0}=@{1}", fieldName, page.FilterParams.Count);
                page.FilterParams.Add(FromValue.Value);
            }
            return true;
        }

        public void ClearFilter()
        {
            // Only the text is emptied; the chosen type and the check boxes stay as they were.
            FromValue = null;
            ToValue = null;
        }

        private float? GetValue(TextBox txt)
        {
            float v;
            // TryParse uses the current culture, so the decimal separator follows it.
            return float.TryParse(txt.Text, out v) ? v : (float?)null;
        }

        #region CompareFilter
        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// Returns true when no bounds are entered; a null compared value fails otherwise. Types
        /// other than Exactly, NotEqual and Range return false.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // The unboxing cast needs objCompare to be a boxed float or null; any other type
            // throws InvalidCastException.
            var value_obj = (Nullable<float>)objCompare;
            var _fromValue = GetValue(TextBox_Value_From);
            // The boxes are read directly rather than through ToValue, so no text is copied
            // between them here.
            var _toValue = GetValue(TextBox_Value_To);
            // funcAlwayFalseWhen is called with each bound, possibly null, and forces false only
            // when it returns true for both.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(_fromValue) && funcAlwayFalseWhen(_toValue))
                return false;
            if (_fromValue == null && _toValue == null)
                return true;
            if (value_obj == null)
                return false;
            switch (FilterType)
            {
                case FloatFilterType.Exactly:
                    return _fromValue == null || value_obj == _fromValue;
                case FloatFilterType.NotEqual:
                    return _fromValue == null || value_obj != _fromValue;
                case FloatFilterType.Range:
                    // Example: value 5 with From 5 fails when IncludeFrom is unchecked, since 5 >
                    // 5 is false, and passes when it is checked.
                    return (_fromValue == null || value_obj > _fromValue || (IncludeFrom && value_obj == _fromValue))
                            && (_toValue == null || value_obj < _toValue || (IncludeTo && value_obj == _toValue));
            }
            return false;
        }

        public Func<object, bool> GetFuncFilter()
        {
            // This always throws NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion

        #region Focus
        public void Focus()
        {
            // Moves keyboard focus to the From box.
            TextBox_Value_From.Focus();
        }
        #endregion
    }
}
