/*
 * Provides a filter over a float field, with a mode combo box, From and To text boxes, and
 * include-bound check boxes. Text is parsed on every read, so empty or unparseable input counts as
 * no bound. The mode lives in ComboBox_Type, with _FilterType as the fallback used before items
 * are loaded or when nothing is selected, and changing the mode re-lays the range grid. The
 * current state becomes a parameterized string for PageFilterInfo, a LINQ lambda for
 * FilterRequest, or an in-memory check through IsTheSame.
 */
using System;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

using ThreadHelper;

using PagingFilter;
using PagingFilter.Filter;
using Shared.Focus;

namespace PagingFilter.Filter
{
    public partial class SingleFilterControl : DockPanel, IFilterControl, IFocusAble
    {
        /// <summary>
        /// This is the Grid_Range column that holds the To box; it gets star width in Range mode
        /// and auto width otherwise.
        /// </summary>
        private const int GridColumnIndexOfValueTo = 2;

        public SingleFilterControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(SingleFilterControl_Loaded);
        }

        void SingleFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        private SingleFilterType _FilterType = SingleFilterType.Exactly;
        private void LoadData()
        {
            ComboBox_Type.ItemsSource = PagingFilter.Filter.FilterType.GetTypesFromObjects(Enum.GetValues(typeof(SingleFilterType)));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DateFilterType");
            // The selection is set, and later read back, as an int. The getter's cast to
            // SingleFilterType unboxes that int, which the runtime allows because the enum's
            // underlying type is int.
            ComboBox_Type.SelectedValue = (int)_FilterType;
        }

        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Visibility visibility = FilterType == SingleFilterType.Range ? Visibility.Visible : Visibility.Collapsed;

            CheckBox_Include_To.Visibility = CheckBox_Include_From.Visibility = TextBox_Value_To.Visibility = visibility;

            GridUnitType gridUnitType = FilterType == SingleFilterType.Range ? GridUnitType.Star : GridUnitType.Auto;
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, gridUnitType);

            // Switching to Exactly copies the From text into To, so the two boxes agree with what
            // ToValue reports in that mode.
            if (FilterType == SingleFilterType.Exactly)
            {
                TextBox_Value_To.Text = TextBox_Value_From.Text;
            }
        }

        public SingleFilterType FilterType
        {
            get 
            {
                // The getter can run before Loaded, for example from AddFilter. It therefore loads
                // the items itself and falls back to _FilterType when no item is selected.
                if (ComboBox_Type.Items.Count == 0) LoadData();
                if (ComboBox_Type.SelectedValue == null) ComboBox_Type.SelectedValue = (int)_FilterType;
                return (SingleFilterType)ComboBox_Type.SelectedValue; 
            }
            set 
            { 
                ComboBox_Type.SelectedValue = (int)value;
                _FilterType = value;
            }
        }

        //Always is Number
        public Nullable<float> FromValue
        {
            get { return GetValue(TextBox_Value_From); }
            set { TextBox_Value_From.Text = !value.HasValue? string.Empty : value.ToString(); }
        }

        public bool IncludeFrom
        {
            // IsChecked.Value throws if the box is in the indeterminate state, so these check
            // boxes must stay two-state.
            get { return CheckBox_Include_From.IsChecked.Value; }
            set { CheckBox_Include_From.IsChecked = value; }
        }

        public Nullable<float> ToValue
        {
            get 
            {
                // In Exactly mode To mirrors From: the getter writes From's text into the To box
                // and returns FromValue, so the two bounds are equal there.
                if (FilterType == SingleFilterType.Exactly)
                {
                    TextBox_Value_To.Text = TextBox_Value_From.Text;
                    return FromValue;
                }
                else return GetValue(TextBox_Value_To);
            }
            set { TextBox_Value_To.Text = !value.HasValue ? string.Empty : value.ToString(); }
        }

        public bool IncludeTo
        {
            get { return CheckBox_Include_To.IsChecked.Value; }
            set { CheckBox_Include_To.IsChecked = value; }
        }


        //--------------------IFilterControl-----------------

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            // For example, take field Price, From 1.5 included, To 3 excluded and no earlier
            // parameters. This appends (Price>=@0 && Price<@1) and adds 1.5 and then 3. With only
            // one bound the parentheses are dropped, as in Price>@0.
            if (FilterType == SingleFilterType.Range)
            {
                bool fromHasValue = FromValue.HasValue;
                bool toHasValue = ToValue.HasValue;

                if (!fromHasValue && !toHasValue) return false;

                string sFrom = IncludeFrom ? ">=" : ">";
                string sTo = IncludeTo ? "<=" : "<";

                StringBuilder sb = new StringBuilder();

                if (fromHasValue)
                {
                    sb.AppendFormat("{0}{1}@{2}", sFieldName, sFrom, page.FilterParams.Count);
                    page.FilterParams.Add(FromValue.Value);
                }

                if (fromHasValue && toHasValue) sb.Append(" && ");

                if (toHasValue)
                {
                    sb.AppendFormat("{0}{1}@{2}", sFieldName, sTo, page.FilterParams.Count);
                    page.FilterParams.Add(ToValue.Value);
                }

                page.Filter += (fromHasValue && toHasValue) ? "(" + sb.ToString() + ")" : sb.ToString();
            }
            else
            {
                // In the string filter the null modes compare with null, NotEqual writes an
                // inequality on FromValue and Exactly writes an equality on FromValue.
                if (FilterType == SingleFilterType.IsNull || FilterType == SingleFilterType.IsNotNull)
                {
                    // The null modes embed no parameter and ignore both text boxes.
                    page.Filter += string.Format(FilterType == SingleFilterType.IsNull ? "{0}=null" : "{0}!=null", sFieldName);
                    return true;
                }

                if (!FromValue.HasValue) return false;

                page.Filter += string.Format(FilterType == SingleFilterType.NotEqual ? "{0}!=@{1}" : "{0}=@{1}", sFieldName, page.FilterParams.Count);
                page.FilterParams.Add(this.FromValue.Value);
            }
            return true;
        }

        public bool AddExpressionFilter<TEntity>(Shared.Filter.FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            Debug.Assert(filterInfo != null);

            string sFieldName = FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            // The null modes go on without any bound; every other mode needs at least one parsed
            // value.
            if (!FromValue.HasValue && !ToValue.HasValue && FilterType != SingleFilterType.IsNull && FilterType != SingleFilterType.IsNotNull) return false;

            ParameterExpression param = filterInfo.Param;
            Expression memberExpression = FilterType == SingleFilterType.IsNull || FilterType == SingleFilterType.IsNotNull ?
                 FilterControlHelper.GetExpressionMember_NullAble(param, sFieldName) : FilterControlHelper.GetExpressionMember(param, sFieldName);

            // Both constants are typed float, so for the other modes the mapped member must be a
            // float for Expression.Equal and NotEqual to accept them.
            Expression constantFrom = FromValue.HasValue ? Expression.Constant(this.FromValue.Value, typeof(float)) : null;
            Expression constantTo = ToValue.HasValue ? Expression.Constant(this.ToValue.Value, typeof(float)) : null;

            //Tạo điều kiện filter:
            Expression filter = null;
            switch (FilterType)
            {
                case SingleFilterType.Exactly:
                    // Exactly needs no null check here. In that mode ToValue returns FromValue, so
                    // the early return above already rules out a missing From.
                    filter = Expression.Equal(memberExpression, constantFrom);
                    break;

                case SingleFilterType.NotEqual:
                    // NotEqual reads only From, and To can hold a value while From is empty, so a
                    // missing constant is caught here.
                    if (constantFrom == null) return false;
                    filter = Expression.NotEqual(memberExpression, constantFrom);
                    break;

                case SingleFilterType.IsNull:
                    // A member that is not Nullable<T> cannot hold null, so these modes add
                    // nothing and return false for it.
                    if (Nullable.GetUnderlyingType(memberExpression.Type) == null) return false;
                    filter = Expression.Equal(memberExpression, Expression.Constant(null));
                    break;

                case SingleFilterType.IsNotNull:
                    if (Nullable.GetUnderlyingType(memberExpression.Type) == null) return false;
                    filter = Expression.NotEqual(memberExpression, Expression.Constant(null));
                    break;

                case SingleFilterType.Range:
                    // Either bound constant may be null here when its box is empty.
                    filter = FilterControlHelper.GetExpressionRange(memberExpression, constantFrom, constantTo, IncludeFrom, IncludeTo);
                    break;
            }

            //Tham số của func filter:
            ParameterExpression[] parameterExpressions = { param };

            //Add vào Expression collection
            filterInfo.Add(Expression.Lambda<Func<TEntity, bool>>(filter, parameterExpressions));

            return true;
        }

        public void ClearFilter()
        {
            // Only the text is cleared; the mode and both include check boxes keep their settings.
            this.FromValue = null;
            this.ToValue = null;
        }

        //------------

        private Nullable<float> GetValue(TextBox txt)
        {
            float value;

            // Parsing uses the current culture. Empty or unparseable text gives null, which every
            // caller treats as a missing bound.
            if (!float.TryParse(txt.Text, out value)) 
                return null;

            return value;
        }

        public string FilterFieldName
        {
            get 
            {
                string sFieldName = string.Empty;

                ThreadHelper.Runner.RunInMainThread(delegate
                     {
                         sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                     });

                return sFieldName;
            }
        }

        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        public bool IsTheSame(object objCompare,  Func<object, bool> funcAlwayFalseWhen)
        {
            // objCompare must be a boxed float or null, or this cast throws. Both boxes are read
            // directly here rather than through FromValue and ToValue.
            Nullable<float> floatCompare = (Nullable<float>)objCompare;

            Nullable<float> from = GetValue(TextBox_Value_From);
            Nullable<float> to = GetValue(TextBox_Value_To);

            // A row is rejected here only when funcAlwayFalseWhen rejects both bounds.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(from) && funcAlwayFalseWhen(to)) return false;

            // Two empty boxes match every candidate, null included, in every mode.
            if (!from.HasValue && !to.HasValue) return true;

            if (!floatCompare.HasValue) return false;

            switch (FilterType)
            {
                case SingleFilterType.Exactly:
                    return (from.HasValue) ? floatCompare == from : true;

                case SingleFilterType.NotEqual:
                    return (from.HasValue) ? floatCompare != from : true;

                // For example, take From 2 excluded, To 5 included and candidate 5. 5 > 2 passes
                // the lower test. 5 < 5 fails, but IncludeTo with 5 == 5 passes the upper test, so
                // the candidate matches.
                case SingleFilterType.Range:

                    return
                        (from.HasValue ? floatCompare > from || (IncludeFrom && floatCompare == from) : true) &&
                        (to.HasValue ? floatCompare < to || (IncludeTo && floatCompare == to) : true);
            }

            // The null modes never match here.
            return false;
        }

        public Func<object, bool> GetFuncFilter()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Satisfies IFocusAble by putting keyboard focus on the From box.
        /// </summary>
        public void Focus()
        {
            TextBox_Value_From.Focus();
        }
    }
}
