/*
 * WPF filter control for one decimal field: the user picks a DecimalFilterType in a combo box and
 * types one or two bounds. From these it appends a text clause with numbered parameters to a
 * PageFilterInfo, adds a LINQ predicate to an LLBLGetTableRequest, or tests a single value in
 * memory. Most property reads and writes are wrapped in ActionItem.UIThreadCall, and the getters
 * return what the delegate captured. The Loaded handler fills the combo box, applies the stored
 * filter type and creates the validator. Text that does not parse as a decimal counts as an empty
 * bound.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using System.Text;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    /// <summary>
    /// Interaction logic for DecimalFilterControl.xaml
    /// </summary>
    public partial class DecimalFilterControl : DockPanel, IFilterControl
    {
        /// <summary>
        /// Index in Grid_Range of the column holding the upper-bound text box, resized when the
        /// filter type changes.
        /// </summary>
        private const int GridColumnIndexOfValueTo = 2;

        /// <summary>
        /// Default type, and the fallback the FilterType getter returns when the combo box has no
        /// selection, as it does before Loaded fills it.
        /// </summary>
        private DecimalFilterType _FilterType = DecimalFilterType.Equal;
        
        public DecimalFilterControl()
        {
            InitializeComponent();

            // The combo box is filled only once the control is loaded, not in the constructor.
            this.Loaded += new RoutedEventHandler(DecimalFilterControl_Loaded);
        }

        void DecimalFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Work around of WPF Designer's bug
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(DecimalFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DecimalFilterType");
            // Applies a FilterType set before loading, when the combo box still had no items to
            // select from.
            ComboBox_Type.SelectedItem = _FilterType;

            // SetupValidation creates the validator only once, so a second Loaded event does not
            // add validators again.
            SetupValidation();
        }

        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only Range shows the upper-bound box and both inclusion check boxes.
            CheckBox_Include_From.Visibility = this.CheckBox_Include_To.Visibility = this.TextBox_Value_To.Visibility = FilterType == DecimalFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            // The lower-bound box is shown for Range, Equal and NotEqual and hidden for every
            // other type, such as IsNull and IsNotNull.
            TextBox_Value_From.Visibility = FilterType != DecimalFilterType.Range && FilterType != DecimalFilterType.Equal && FilterType != DecimalFilterType.NotEqual ? Visibility.Collapsed : Visibility.Visible;

            // Range gives the upper-bound column a star width; other types use Auto, so the
            // collapsed box takes no space.
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, FilterType == DecimalFilterType.Range ? GridUnitType.Star : GridUnitType.Auto);
        }

        #region Publics
        public DecimalFilterType FilterType
        {
            get
            {
                DecimalFilterType fValue = this._FilterType;
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    // The current selection wins over the stored field; a null selection falls
                    // back to _FilterType.
                    fValue = this.ComboBox_Type.SelectedItem == null ? this._FilterType : (DecimalFilterType)this.ComboBox_Type.SelectedItem;
                }));
                return fValue;
            }
            set
            {
                // Setting SelectedItem raises ComboBox_Type_SelectionChanged, which updates
                // visibility and column width.
                ComboBox_Type.SelectedItem = value;
                _FilterType = value;
            }
        }

        public decimal? FromValue
        {
            get
            {
                decimal? dValue = null;
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    // This is the private GetValue(TextBox), so empty or unparseable text reads as
                    // null.
                    dValue = this.GetValue(TextBox_Value_From);
                }));
                return dValue;
            }
            set
            {
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    // ToString uses the current culture, the same one decimal.TryParse reads with
                    // in GetValue, so a set value reads back unchanged.
                    this.TextBox_Value_From.Text = value == null ? string.Empty : value.ToString();
                }));
            }
        }

        public bool IncludeFrom
        {
            get
            {
                bool bValue = false;
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    // IsChecked.Value throws InvalidOperationException if the check box is ever
                    // indeterminate (null).
                    bValue = this.CheckBox_Include_From.IsChecked.Value;
                }));
                return bValue;
            }
            set
            {
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    this.CheckBox_Include_From.IsChecked = value;
                }));
            }
        }

        public decimal? ToValue
        {
            get
            {
                decimal? dValue = null;
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    // Same parsing as FromValue: empty or unparseable text reads as null.
                    dValue = this.GetValue(TextBox_Value_To);
                }));
                return dValue;
            }
            set
            {
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    this.TextBox_Value_To.Text = value == null ? string.Empty : value.ToString();
                }));
            }
        }

        public bool IncludeTo
        {
            get
            {
                bool bValue = false;
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    bValue = this.CheckBox_Include_To.IsChecked.Value;
                }));
                return bValue;
            }
            set
            {
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    this.CheckBox_Include_To.IsChecked = value;
                }));
            }
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;
                ActionItem.UIThreadCall(new DSubActionNoParam(delegate
                {
                    // This is the DependencyObject overload taking a DependencyProperty, not the
                    // private GetValue(TextBox); it reads FilterControl.FieldNameProperty set on
                    // this control.
                    sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
                }));
                return sFieldName;
            }
        }
        #endregion

        #region Validation help funcs
        /// <summary>
        /// Creating New Validator and add Type Validator DecimalValidator
        /// </summary>
        private void SetupValidation()
        {
            // The validator is created only once, on the first load, and then checks both value
            // boxes as decimals.
            if (validator == null)
            {
                // create a new validator
                validator = new Validator(new ALROREX_UserControl(), false);
                // Setup Type Validator, add decimal validation to both value TextBoxes
                validator.AddTypeValidator<decimal>(new TextBox[] { TextBox_Value_From, TextBox_Value_To });
            }
        }
        #endregion

        #region IFilterControl 成员

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            string sField = FilterFieldName;
            Debug.Assert(sField != null, "Please set FieldName for this filterControl");

            if (FilterType == DecimalFilterType.Range)
            {
                bool FromValueEnable = FromValue != null;
                bool ToValueEnable = ToValue != null;
                // A range with neither bound entered adds nothing.
                if (FromValueEnable == false && ToValueEnable == false) return false;

                var sign_from = IncludeFrom ? ">=" : ">";
                var sign_to = IncludeTo ? "<=" : "<";
                var sb = new StringBuilder();
                if (FromValueEnable)
                {
                    sb.AppendFormat("{0}{1}@{2}", sField, sign_from, page.FilterParams.Count);
                    page.FilterParams.Add(FromValue.Value);
                }
                if (FromValueEnable && ToValueEnable) sb.Append(" && ");
                if (ToValueEnable)
                {
                    sb.AppendFormat("{0}{1}@{2}", sField, sign_to, page.FilterParams.Count);
                    page.FilterParams.Add(ToValue.Value);
                }
                // Parentheses are added only when both bounds are present, so the two comparisons
                // stay grouped inside the surrounding filter.
                page.Filter += ((FromValueEnable && ToValueEnable) ? "(" + sb.ToString() + ")" : sb.ToString());
            }
            else if (FilterType == DecimalFilterType.Equal || FilterType == DecimalFilterType.NotEqual)
            {
                // Equal and NotEqual use only the lower-bound box.
                if (FromValue == null) return false;
                page.Filter += string.Format(FilterType == DecimalFilterType.Equal ? "{0}=@{1}" : "{0}!=@{1}", sField, page.FilterParams.Count);
                page.FilterParams.Add(FromValue.Value);
            }
            else if (FilterType == DecimalFilterType.IsNull || FilterType == DecimalFilterType.IsNotNull)
            {
                // Null checks write a literal null and add no parameter.
                page.Filter += string.Format(FilterType == DecimalFilterType.IsNull ? "{0}=null" : "{0}!=null", sField);
            }
            return true;
        }

        public void ClearFilter()
        {
            // Only the bounds are cleared; the filter type and both inclusion check boxes keep
            // their state.
            this.FromValue = null;
            this.ToValue = null;
        }

        /// <summary>
        /// Builds a predicate of the form e =&gt; e.Field op constant and adds it to
        /// requestInfo.Filter, returning false when no predicate can be built.
        /// </summary>
        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2
        {
            Debug.Assert(requestInfo != null && requestInfo.Filter != null);
            string sField = FilterFieldName;
            Debug.Assert(sField != null, "Please set FieldName for this filterControl");

            // Without any bound, only IsNull and IsNotNull can still produce a predicate.
            if (FromValue == null && ToValue == null && FilterType != DecimalFilterType.IsNull && FilterType != DecimalFilterType.IsNotNull) return false;

            ParameterExpression pe = Expression.Parameter(typeof(TEntity), "e");

            // Null checks take the member through GetExpressionMember_NullAble; every other type
            // uses GetExpressionMember.
            Expression memberExpression = (FilterType == DecimalFilterType.IsNull || FilterType == DecimalFilterType.IsNotNull) ? FilterControlHelper.GetExpressionMember_NullAble(pe, sField) : FilterControlHelper.GetExpressionMember(pe, sField);
            // 给右表达式指定范围值
            Expression fromExpression = FromValue == null ? null : Expression.Constant(FromValue.Value, typeof(decimal));
            // Both bound constants are typed as decimal, and each is null when its box holds no
            // valid number.
            Expression toExpression = ToValue == null ? null : Expression.Constant(ToValue.Value, typeof(decimal));

            Expression orExpression = null;
            switch (FilterType)
            {
                case DecimalFilterType.Equal:
                    if (fromExpression == null) return false;
                    orExpression = Expression.Equal(memberExpression, fromExpression);
                    break;

                case DecimalFilterType.NotEqual:
                    if (fromExpression == null) return false;
                    orExpression = Expression.NotEqual(memberExpression, fromExpression);
                    break;

                case DecimalFilterType.IsNull:
                    // A member whose type is not a Nullable<T> adds no null check and returns
                    // false.
                    if (Nullable.GetUnderlyingType(memberExpression.Type) == null) return false;
                    orExpression = Expression.Equal(memberExpression, Expression.Constant(null));
                    break;

                case DecimalFilterType.IsNotNull:
                    if (Nullable.GetUnderlyingType(memberExpression.Type) == null) return false;
                    orExpression = Expression.NotEqual(memberExpression, Expression.Constant(null));
                    break;

                case DecimalFilterType.Range:
                    // One of the two bounds may be null here, but not both, because of the early
                    // return above.
                    orExpression = FilterControlHelper.GetExpressionRange(memberExpression, fromExpression, toExpression, IncludeFrom, IncludeTo);
                    break;
            }

            ParameterExpression[] pes = { pe };
            // The lambda takes the single parameter e that the member expression was built on.
            requestInfo.Filter.Add(Expression.Lambda<Func<TEntity, bool>>(orExpression, pes));
            return true;
        }

        /// <summary>
        /// Same test with no always-false condition.
        /// </summary>
        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// Tests one value in memory the way AddExpressionFilter filters the query; with no bound
        /// entered every value passes. funcAlwayFalseWhen gives no match when it holds for both
        /// bounds.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // Convert.ToDecimal accepts any convertible value such as an int or a double; a value
            // it cannot convert throws.
            decimal? dCompare = objCompare == null ? (decimal?)null : Convert.ToDecimal(objCompare);
            decimal? dFromValue = FromValue, dToValue = ToValue;
            // The condition receives each bound boxed, or null when that box is empty.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(dFromValue) && funcAlwayFalseWhen(dToValue)) return false;

            switch (FilterType)
            {
                case DecimalFilterType.IsNull:
                    return dCompare == null;
                case DecimalFilterType.IsNotNull:
                    return dCompare != null;
            }
            // With both boxes empty every value passes, null included.
            if (dFromValue == null && dToValue == null) return true;
            // Once any bound is set, a null value never matches a comparison.
            if (dCompare == null) return false;

            switch (FilterType)
            {
                case DecimalFilterType.Equal:
                    // Only the lower bound counts here, so with only the hidden upper box filled,
                    // dFromValue is null and every value passes.
                    return dFromValue == null || dCompare.Value == dFromValue.Value;
                case DecimalFilterType.NotEqual:
                    return dFromValue == null || dCompare.Value != dFromValue.Value;
                case DecimalFilterType.Range:
                    // Example: from 10 inclusive to 20 exclusive, 10 and 15 pass, while 20 and 9
                    // fail.
                    return (dFromValue == null || dCompare > dFromValue || (IncludeFrom && dCompare == dFromValue))
                        && (dToValue == null || dCompare < dToValue || (IncludeTo && dCompare == dToValue));
            }
            // Any other filter type matches nothing.
            return false;
        }
        #endregion

        #region Private
        decimal? GetValue(TextBox txt)
        {
            decimal fTemp = 0;
            // Parses with the current culture; "" or "abc" gives null, and the initial 0 is never
            // returned.
            if (decimal.TryParse(txt.Text, out fTemp)) return fTemp;
            return null;
        }

        /// <summary>
        /// True until the validator exists (before the first load); after that, the validator's
        /// cached result.
        /// </summary>
        public bool IsInputValid
        {
            get
            {
                return validator != null ? validator.IsValidCache : true;
            }
        }

        /// <summary>
        /// The getter reads only the lower-bound box, while the setter changes both boxes; the
        /// combo box and check boxes stay editable.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.TextBox_Value_From.IsReadOnly;
            }
            set
            {
                this.TextBox_Value_From.IsReadOnly = this.TextBox_Value_To.IsReadOnly = value;
            }
        }

        /// <summary>
        /// Created lazily by SetupValidation on the first Loaded event.
        /// </summary>
        private Validator validator = null;
        #endregion
    }
}
