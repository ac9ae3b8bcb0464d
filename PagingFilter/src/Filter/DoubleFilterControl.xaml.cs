/*
 * Drives a WPF panel that filters a floating-point field by a comparison type chosen in a combo
 * box, using a from-value, an optional to-value and inclusive flags for ranges. The user's input
 * becomes a filter in one of three ways: AddExpressionFilter builds a LINQ expression lambda,
 * AddFilter appends parameterised filter text to a PageFilterInfo, and IsTheSame tests one value
 * in memory. All three read the selected type through FilterType, which fills the combo box first
 * if it is still empty. Values are parsed from the text boxes on every read, so no parsed number
 * is stored.
 */
using System.Windows;
using System.Windows.Controls;

namespace PagingFilter.Filter
{
    using System;
    using Shared.Filter;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using Shared.Focus;
    using ThreadHelper;
    using System.Text;

    public partial class DoubleFilterControl : DockPanel, IFilterControl, IFocusAble
    {
        #region Common Code

        #region Variables

        /// <summary>
        /// Holds the type to select whenever the combo box is (re)filled or has no selection; it
        /// starts as Exactly and is updated by the FilterType setter.
        /// </summary>
        private DoubleFilterType _FilterType = DoubleFilterType.Exactly;

        /// <summary>
        /// Index in Grid_Range.ColumnDefinitions of the column that holds the to-value; only that
        /// column's width is switched between Star and Auto.
        /// </summary>
        const int GridColumnIndexOfValueTo = 2;

        #endregion

        #region Constructor

        public DoubleFilterControl()
        {
            InitializeComponent();
            // The combo box is filled on Loaded rather than here. If FilterType is read before
            // Loaded fires, its getter fills the box itself.
            Loaded += new RoutedEventHandler(DoubleFilterControl_Loaded);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// use for one in the interface desgin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoubleFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// when this is Loaded event call, or when _filterType not has default value,
        /// load filter data. 
        /// </summary>
        private void LoadData()
        {
            // Every DoubleFilterType value becomes an item. The selection is then set by the
            // enum's integer value, and the FilterType getter casts it back the same way.
            ComboBox_Type.ItemsSource = PagingFilter.Filter.FilterType.GetTypesFromObjects(Enum.GetValues(typeof(DoubleFilterType)));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DateFilterType");
            ComboBox_Type.SelectedValue = (int)_FilterType;
        }

        /// <summary>
        /// change filter control UI interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only Range shows the include check boxes and the to-value box. Every other type
            // collapses them.
            Visibility visi = FilterType == DoubleFilterType.Range? Visibility.Visible : Visibility.Collapsed;
            CheckBox_Include_From.Visibility = CheckBox_Include_To.Visibility = TextBox_Value_To.Visibility = visi;

            GridUnitType gridWidthUnit = FilterType == DoubleFilterType.Range? GridUnitType.Star : GridUnitType.Auto;
            // In Range the to-value column takes a star share of the width. Otherwise Auto lets it
            // shrink around its collapsed content.
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, gridWidthUnit);

            //when type equals to exactly, hide to-value, can't modify
            if(FilterType == DoubleFilterType.Exactly)
            {
                // Keeps the hidden to-box in step with the from-box, so code that reads
                // TextBox_Value_To directly sees the same number.
                TextBox_Value_To.Text = TextBox_Value_From.Text;
            }
        }

        #endregion
        
        #region Public Method
       
        public DoubleFilterType FilterType
        {
            get
            {   //some special reason need reload
                // The getter can run before Loaded, for example when the setter or a filter method
                // is called early. It then fills the items, and an empty selection is restored
                // from _FilterType before the cast.
                if(ComboBox_Type.Items.Count == 0) LoadData();
                if(ComboBox_Type.SelectedValue == null) ComboBox_Type.SelectedValue = (int)_FilterType;
                return (DoubleFilterType)ComboBox_Type.SelectedValue;
            }
            set
            {
                // Storing the value in _FilterType as well lets a later LoadData select the same
                // type again.
                ComboBox_Type.SelectedValue = (int)value;
                _FilterType = value;
            }
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;
                // Dependency properties may only be read on the thread that owns the control, so
                // the read is run on the main thread. The lambda overwrites the string.Empty
                // default with the property value.
                ThreadHelper.Runner.RunInMainThread(() =>
                {
                    sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                });
                return sFieldName;
            }
        }

        public double? FromValue
        {
            get
            {
                // Returns null when the text is empty or does not parse as a double.
                return GetValue(TextBox_Value_From);
            }
            set
            {
                // Null clears the box, so the getter then reads null again.
                TextBox_Value_From.Text = value == null ? string.Empty : value.ToString();
            }
        }
        public bool IncludeFrom
        {
            get
            {
                // Relies on the check box never being indeterminate, because .Value on a null
                // bool? throws InvalidOperationException.
                return CheckBox_Include_From.IsChecked.Value;
            }
            set
            {
                CheckBox_Include_From.IsChecked = value;
            }
        }

        public double? ToValue
        {
            get
            {
                // In Exactly the to-value is never independent. The getter copies the from-text
                // into the to-box as a side effect and returns FromValue.
                if(FilterType == DoubleFilterType.Exactly)
                {
                    TextBox_Value_To.Text = TextBox_Value_From.Text;
                    return FromValue;
                }
                return GetValue(TextBox_Value_To);
            }
            set
            {
                TextBox_Value_To.Text = value == null ? string.Empty : value.ToString();
            }
        }
        public bool IncludeTo
        {
            get
            {
                return CheckBox_Include_To.IsChecked.Value;
            }
            set
            {
                CheckBox_Include_To.IsChecked = value;
            }
        }

        /// <summary>
        /// use for linq to entities like Dynamic-linq, but this version don't have dynamic linq
        /// http://dynamiclinq.codeplex.com
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="filterInfo"></param>
        /// <returns></returns>
        public bool AddExpressionFilter<TEntity>(FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            Debug.Assert(filterInfo != null);

            string sFieldName = FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            // With both values empty, only the null tests can still add a filter. In Exactly,
            // ToValue equals FromValue, so an empty from-box also ends here.
            if(FromValue == null && ToValue == null && FilterType != DoubleFilterType.IsNull && FilterType != DoubleFilterType.IsNotNull) return false;
            // NotEqual compares with the from-value only, so an empty from-box adds nothing even
            // if the to-box has text.
            if(FromValue == null && FilterType == DoubleFilterType.NotEqual) return false;

            ParameterExpression p = filterInfo.Param;
            // The null tests need a member access that can hold null. The comparison types use the
            // plain member access from the helper.
            Expression expMemberAccess = FilterType == DoubleFilterType.IsNull || FilterType == DoubleFilterType.IsNotNull ? 
                FilterControlHelper.GetExpressionMember_NullAble(p, sFieldName) : FilterControlHelper.GetExpressionMember(p, sFieldName);

            // A missing bound becomes a null expression. Only Range can reach the switch with a
            // null bound, and GetExpressionRange is given both bounds together with the include
            // flags.
            Expression expFromValue = FromValue == null ? null : Expression.Constant(FromValue.Value, typeof(double));
            Expression expToValue = ToValue == null ? null : Expression.Constant(ToValue.Value, typeof(double));
            
            Expression endFilterExpression = null;
            switch (FilterType)
            {
                case  DoubleFilterType.Exactly:     endFilterExpression = Expression.Equal(expMemberAccess, expFromValue);       break;
                case  DoubleFilterType.NotEqual:    endFilterExpression = Expression.NotEqual(expMemberAccess, expFromValue);    break;
                case  DoubleFilterType.IsNull: 
                                    // Nullable.GetUnderlyingType returns null for a type that is
                                    // not Nullable<T>. Such a member can never be null, so no
                                    // filter is added and false is returned.
                                    if(Nullable.GetUnderlyingType(expMemberAccess.Type) == null) return false;  //not Null able type
                                    endFilterExpression = Expression.Equal(expMemberAccess, Expression.Constant(null));      break;
                case  DoubleFilterType.IsNotNull: 
                                    if(Nullable.GetUnderlyingType(expMemberAccess.Type) == null) return false;  //not Null able type
                                    endFilterExpression = Expression.NotEqual(expMemberAccess, Expression.Constant(null));      break;
                case  DoubleFilterType.Range:
                                    endFilterExpression = FilterControlHelper.GetExpressionRange(expMemberAccess, 
                                                                expFromValue, expToValue, IncludeFrom, IncludeTo);              break;
            }
            // The lambda reuses filterInfo.Param, the same parameter the member access was built
            // on, so the body and the lambda refer to one parameter.
            filterInfo.Add(Expression.Lambda<Func<TEntity, bool>>(endFilterExpression, new ParameterExpression[] { p }));
            return true;
        }

        /// <summary>
        /// use for normal dynamic query
        /// </summary>
        /// <param name="page">out para</param>
        /// <returns></returns>
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            // Reads the dependency property directly, without RunInMainThread, so this method must
            // be called on the control's thread.
            string sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            if(FilterType == DoubleFilterType.Range)
            {
                bool hasFrom = FromValue != null; bool hasTo = ToValue != null;
                if(!hasFrom && !hasTo) return false;

                string sOp_From = IncludeFrom ? ">=" : ">"; 
                string sOp_To = IncludeTo ? "<=" : "<";

                StringBuilder sbTmpFilter = new StringBuilder();
                if(hasFrom)
                {
                    // Each placeholder number is the FilterParams count at that moment, so @n
                    // always names the value added right after it. For example, with 2 existing
                    // params, field Price, from 5 inclusive and to 9 exclusive, the text becomes
                    // "(Price>=@2 && Price<@3)" and 5 and 9 are added as params 2 and 3.
                    sbTmpFilter.AppendFormat("{0}{1}@{2}", sFieldName, sOp_From, page.FilterParams.Count);
                    page.FilterParams.Add(FromValue.Value);
                }
                if(hasFrom && hasTo) { sbTmpFilter.Append(" && "); }
                if(hasTo)
                {
                    sbTmpFilter.AppendFormat("{0}{1}@{2}", sFieldName, sOp_To, page.FilterParams.Count);
                    page.FilterParams.Add(ToValue.Value);
                }

                // Parentheses are added only when both bounds joined with && are present. A single
                // bound is appended bare.
                page.Filter += hasFrom && hasTo ? ("(" + sbTmpFilter.ToString() + ")") : sbTmpFilter.ToString();
            }
            else if(FilterType == DoubleFilterType.IsNull || FilterType == DoubleFilterType.IsNotNull)
            {
                // The null types need no value and compare the field with null.
                page.Filter += string.Format(FilterType == DoubleFilterType.IsNull ? "{0}=null" : "{0}!=null", sFieldName);
            }
            else
            {
                // Exactly and NotEqual are written as a comparison on the from-value here
                // (inequality for NotEqual, equality otherwise); an empty from-value adds nothing.
                if(FromValue == null) return false;
                // For example, with 1 existing param, NotEqual and a from-value of 3.5 on field
                // Rate, the text becomes "Rate!=@1" and 3.5 is added as param 1.
                page.Filter += string.Format("{0}{1}@{2}", sFieldName, FilterType == DoubleFilterType.NotEqual ? "!=" : "=", page.FilterParams.Count);
                page.FilterParams.Add(FromValue.Value);
            }
            return true;
        }

        public void ClearFilter()
        {
            // Only the two values are cleared. The selected type and both include flags stay as
            // they are.
            FromValue = null;
            ToValue = null;
        }

        #endregion

        #endregion

        #region IFilterControl Members -- Additional Code

        /// <summary>
        /// This overload takes a TextBox, unlike the inherited GetValue(DependencyProperty) also
        /// used in this class. double.TryParse uses the current culture, so the decimal separator
        /// the user must type depends on it, and empty or unparsable text gives null.
        /// </summary>
        private double? GetValue(TextBox txt)
        {
            double double_;
            double? ret;
            if(!double.TryParse(txt.Text, out double_)) ret = null;
            else ret = double_;
            return ret;
        }

        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// objCompare must be double or double?
        /// </summary>
        /// <param name="objCompare"></param>
        /// <returns></returns>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // Unboxing through object accepts a boxed double or null. A null item passes the
            // no-criteria check but fails every other case.
            double? compare = (double?)objCompare;
            double? value_From = GetValue(TextBox_Value_From);
            double? value_To = GetValue(TextBox_Value_To);

            // The predicate receives both parsed bounds as boxed nullables. Only when it is true
            // for both does the item fail before any other check.
            if(funcAlwayFalseWhen != null && funcAlwayFalseWhen(value_From) && funcAlwayFalseWhen(value_To)) return false;
            //no search criteria
            if(value_From == null && value_To == null) return true;

            if(compare == null) return false;

            switch (FilterType)
            {
                // For Range with from 10 (IncludeFrom false) and to 20 (IncludeTo true), the value
                // 10 fails the lower test, 15 passes and 20 passes through the IncludeTo equality.
                case DoubleFilterType.Exactly: return value_From != null ? compare == value_From : true;
                case DoubleFilterType.NotEqual: return value_From != null ? compare != value_From : true;
                case DoubleFilterType.Range: 
                    if(value_From != null && !(compare > value_From || IncludeFrom && compare == value_From)) return false;
                    return value_To == null || compare < value_To || IncludeTo && compare == value_To;
            }
            
            // All types other than Exactly, NotEqual and Range never match in memory.
            return false;
        }

        public Func<object, bool> GetFuncFilter()
        {
            // This control provides no standalone predicate. In-memory matching goes through
            // IsTheSame instead.
            throw new NotSupportedException();
        }

        #endregion

        #region IFocusAble Members

        /// <summary>
        /// This void method hides the inherited bool-returning UIElement.Focus. Calls on this type
        /// or through IFocusAble move keyboard focus to the from-value box.
        /// </summary>
        public void Focus()
        {
            TextBox_Value_From.Focus();
        }

        #endregion
    }
}
