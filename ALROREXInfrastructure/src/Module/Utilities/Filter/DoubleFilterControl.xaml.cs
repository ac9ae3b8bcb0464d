/*
 * A filter editor for one numeric field. A combo box picks the filter type, two text boxes give
 * the lower and upper values, and two checkboxes make those bounds inclusive. The input becomes
 * either a string filter with numbered @ parameters appended to a PageFilterInfo, or a LINQ lambda
 * added to an LLBLGetTableRequest. The property getters run through ActionItem.UIThreadCall, so
 * the builders can read the input from other threads. The field name comes from
 * FilterControl.FieldNameProperty set on this control. Loaded fills the type list and attaches
 * input validation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Diagnostics;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Linq;
using System.Text;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using ALROREX.Infrastructure.Module.Utilities.Validation;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    /// <summary>
    /// Interaction logic for DoubleFilterControl.xaml
    /// </summary>
    public partial class DoubleFilterControl : DockPanel, IFilterControl
    {
        #region Business
        /// <summary>
        /// Backing value for FilterType: the fallback when the combo has no selection, and the item
        /// Loaded selects.
        /// </summary>
        private DoubleFilterType _FilterType = DoubleFilterType.Equal;
        /// <summary>
        /// Grid_Range column that holds the upper value. It is star-sized in Range mode and
        /// auto-sized otherwise.
        /// </summary>
        private const int GridColumnIndexOfValueTo = 2;
        /// <summary>
        /// Created lazily by SetupValidation; while it is null, IsInputValid reports true.
        /// </summary>
        private Validator validator = null;

        public DoubleFilterControl()
        {
            InitializeComponent();
            this.Loaded += DoubleFilterControl_Loaded;
        }

        /// <summary>
        /// Loaded can fire more than once. Each time, the items source is reassigned and the
        /// selection is reset to _FilterType, but SetupValidation builds the validator only once.
        /// </summary>
        private void DoubleFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(DoubleFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DoubleFilterType");
            ComboBox_Type.SelectedItem = _FilterType;
            SetupValidation();
        }

        /// <summary>
        /// Range shows every input. Equal and NotEqual show only the lower value box. IsNull and
        /// IsNotNull hide all value inputs, since they need no values.
        /// </summary>
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var IsRange = FilterType == DoubleFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            CheckBox_Include_From.Visibility =
                TextBox_Value_To.Visibility =
                CheckBox_Include_To.Visibility = IsRange;
            var visiSingle = FilterType == DoubleFilterType.Range || FilterType == DoubleFilterType.Equal ||
                             FilterType == DoubleFilterType.NotEqual
                             ? Visibility.Visible
                             : Visibility.Collapsed;
            TextBox_Value_From.Visibility = visiSingle;
            var gridUnitType = FilterType == DoubleFilterType.Range ? GridUnitType.Star : GridUnitType.Auto;
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, gridUnitType);
        }
        /// <summary>
        /// The getter reads the combo on the UI thread and falls back to _FilterType when nothing
        /// is selected. The setter touches the combo directly, so it must run on the UI thread.
        /// </summary>
        public DoubleFilterType FilterType
        {
            get
            {
                var fValue = _FilterType;
                ActionItem.UIThreadCall(() => fValue = ComboBox_Type.SelectedItem == null ? _FilterType : (DoubleFilterType)ComboBox_Type.SelectedItem);
                return fValue;
            }
            set
            {
                ComboBox_Type.SelectedItem = value;
                _FilterType = value;
            }
        }
        /// <summary>
        /// The text is parsed on every read, so empty or unparseable text yields null. The setter
        /// writes value.ToString(), which uses the current culture.
        /// </summary>
        public Double? FromValue
        {
            get
            {
                Double? dValue = null;
                ActionItem.UIThreadCall(() => dValue = GetValue(TextBox_Value_From));
                return dValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => TextBox_Value_From.Text = !value.HasValue ? string.Empty : value.ToString());
            }
        }

        public bool IncludeFrom
        {
            get
            {
                var bValue = false;
                ActionItem.UIThreadCall(() => bValue = CheckBox_Include_From.IsChecked.Value);
                return bValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => CheckBox_Include_From.IsChecked = value);
            }
        }

        public Double? ToValue
        {
            get
            {
                Double? dValue = null;
                ActionItem.UIThreadCall(() => dValue = GetValue(TextBox_Value_To));
                return dValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => TextBox_Value_To.Text = !value.HasValue ? string.Empty : value.ToString());
            }
        }

        public bool IncludeTo
        {
            get
            {
                var bValue = false;
                ActionItem.UIThreadCall(() => bValue = CheckBox_Include_To.IsChecked.Value);
                return bValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => CheckBox_Include_To.IsChecked = value);
            }
        }

        /// <summary>
        /// Read from the FilterControl.FieldNameProperty dependency property on the UI thread and
        /// cast to string.
        /// </summary>
        public string FilterFieldName
        {
            get
            {
                var sFieldName = string.Empty;
                ActionItem.UIThreadCall(() => sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty));
                return sFieldName;
            }
        }
        #endregion
        #region IFilterControl Members

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            string fieldName = this.FilterFieldName; Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");
            if (FilterType == DoubleFilterType.Range)
            {
                var isE1 = FromValue.HasValue;
                var isE2 = ToValue.HasValue;
                // A range with neither bound set adds nothing.
                if (!isE1 && !isE2) return false;

                var logicFrom = IncludeFrom ? ">=" : ">";
                var logicTo = IncludeTo ? "<=" : "<";

                var sb = new StringBuilder();
                if (isE1)
                {
                    sb.AppendFormat("{0}{1}@{2}", fieldName, logicFrom, page.FilterParams.Count);
                    page.FilterParams.Add(FromValue.Value);
                }
                if (isE1 && isE2) sb.Append(" && ");
                if (isE2)
                {
                    sb.AppendFormat("{0}{1}@{2}", fieldName, logicTo, page.FilterParams.Count);
                    page.FilterParams.Add(ToValue.Value);
                }
                // Parentheses are added only when both bounds join with &&, keeping them together
                // inside a longer filter.
                page.Filter += isE1 && isE2 ? "(" + sb + ")" : sb.ToString();
            }
            else if (FilterType == DoubleFilterType.Equal || FilterType == DoubleFilterType.NotEqual)
            {
                // Equal and NotEqual need the lower value; without it nothing is added.
                if (!FromValue.HasValue) return false;
                page.Filter += string.Format(FilterType == DoubleFilterType.Equal ? "{0}=@{1}" : "{0}!=@{1}", fieldName, page.FilterParams.Count);
                page.FilterParams.Add(FromValue.Value);
            }
            else if (FilterType == DoubleFilterType.IsNull || FilterType == DoubleFilterType.IsNotNull)
            {
                page.Filter += string.Format(FilterType == DoubleFilterType.IsNull ? "{0}=null" : "{0}!=null", fieldName);
            }
            return true;
        }

        /// <summary>
        /// Only the two value boxes are cleared; the filter type and the inclusion checkboxes keep
        /// their state.
        /// </summary>
        public void ClearFilter()
        {
            FromValue = null;
            ToValue = null;
        }

        /// <summary>
        /// Builds e =&gt; condition over the entity and adds it to requestInfo.Filter. It returns
        /// false when no value is given for a type that needs one, and for IsNull or IsNotNull on a
        /// non-nullable member. Example: Range with only lower 5 passes a null upper constant to
        /// GetExpressionRange.
        /// </summary>
        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2
        {
            Debug.Assert(requestInfo != null && requestInfo.Filter != null);
            string fieldName = this.FilterFieldName; Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");
            if (!FromValue.HasValue && !ToValue.HasValue && FilterType != DoubleFilterType.IsNull && FilterType != DoubleFilterType.IsNotNull) return false;
            if (!FromValue.HasValue && (FilterType == DoubleFilterType.Equal || FilterType == DoubleFilterType.NotEqual)) return false;

            ParameterExpression param = Expression.Parameter(typeof(TEntity), "e");
            // The null checks use the helper's nullable member access; the value comparisons use
            // the plain member.
            Expression eMember = (FilterType == DoubleFilterType.IsNull || FilterType == DoubleFilterType.IsNotNull) ? FilterControlHelper.GetExpressionMember_NullAble(param, fieldName) : FilterControlHelper.GetExpressionMember(param, fieldName);
            Expression eConstant = !FromValue.HasValue ? null : Expression.Constant(FromValue.Value, typeof(Double));
            Expression eValueTo = !ToValue.HasValue ? null : Expression.Constant(ToValue.Value, typeof(Double));
            Expression eBody = null;
            {
                switch (FilterType)
                {
                    case DoubleFilterType.Equal:
                        eBody = Expression.Equal(eMember, eConstant);
                        break;
                    case DoubleFilterType.NotEqual:
                        eBody = Expression.NotEqual(eMember, eConstant);
                        break;
                    case DoubleFilterType.IsNull:
                        // A non-nullable member can never be null, so no condition is added.
                        if (Nullable.GetUnderlyingType(eMember.Type) == null) return false;
                        eBody = Expression.Equal(eMember, Expression.Constant(null));
                        break;
                    case DoubleFilterType.IsNotNull:
                        if (Nullable.GetUnderlyingType(eMember.Type) == null) return false;
                        eBody = Expression.NotEqual(eMember, Expression.Constant(null));
                        break;
                    case DoubleFilterType.Range:
                        eBody = FilterControlHelper.GetExpressionRange(eMember, eConstant, eValueTo, IncludeFrom, IncludeTo);
                        break;
                }
            }
            requestInfo.Filter.Add(Expression.Lambda<Func<TEntity, bool>>(eBody, new[] { param }));
            return true;
        }

        #endregion
        #region Extend

        /// <summary>
        /// Uses Double.TryParse with the current culture; empty or invalid text gives null.
        /// </summary>
        private Double? GetValue(TextBox txt)
        {
            return Double.TryParse(txt.Text, out double value) ? value : new Double?();
        }
        /// <summary>
        /// Registers Double type validation on both value boxes once, with a new
        /// ALROREX_UserControl passed as the validator's owner.
        /// </summary>
        private void SetupValidation()
        {
            if (validator == null)
            {
                validator = new Validator(new ALROREX_UserControl(), false);
                validator.AddTypeValidator<Double>(TextBox_Value_From, TextBox_Value_To);
            }
        }
        /// <summary>
        /// Reports true before Loaded has run, because the validator does not exist yet.
        /// </summary>
        public bool IsInputValid
        {
            get { return (validator == null) || validator.IsValidCache; }
        }
        #endregion
        #region IFilterControl Members


        /// <summary>
        /// The getter reports only the lower box. The setter locks both value boxes but not the
        /// type combo or the checkboxes.
        /// </summary>
        public bool IsReadOnly
        {
            get { return TextBox_Value_From.IsReadOnly; }
            set
            {
                TextBox_Value_From.IsReadOnly = TextBox_Value_To.IsReadOnly = value;
            }
        }

        public bool IsTheSame(object objCompare)
        {
            throw new NotImplementedException();
        }

        public bool IsTheSame(object objCompare, Func<object,bool>funcAlwayFalseWhen)
        {
            throw new NotImplementedException();
        }

        public Func<object, bool> GetFuncFilter()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
