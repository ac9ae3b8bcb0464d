/*
 * Filters a text field with one string test chosen in ComboBox_Type: equals, contains, starts with
 * or ends with, or the negation of one of these. The chosen type maps to a string method name plus
 * an optional "!" prefix. AddExpressionFilter turns these into a LINQ method call guarded against
 * a null field, and AddFilter writes them as a text clause with a numbered parameter appended to
 * PageFilterInfo. IsTheSame applies the same tests in memory on lowercased strings, and
 * GetFuncFilter wraps it as a predicate that reads the field from each object by reflection. The
 * chosen type is mirrored in _FilterType so it can be reapplied when the combo box is filled.
 */
namespace PagingFilter.Filter
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows;
    using Expression = System.Linq.Expressions.Expression;
    using System.Windows.Controls;
    using PagingFilter.Reflector;
    using Shared.Filter;
    using Shared.Focus;

    /// <summary>
    /// Interaction logic for TextFilterControl.xaml.
    /// </summary>
    public partial class TextFilterControl : DockPanel, IFilterControl, IFocusAble
    {
        /// <summary>
        /// Holds the last type set through FilterType, or the enum's zero value, so LoadData can
        /// reselect it once the combo box has items.
        /// </summary>
        private TextFilterType _FilterType;

        public TextFilterControl()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.TextFilterControl_Loaded);
        }

        private void TextFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            this.ComboBox_Type.ItemsSource = PagingFilter.Filter.FilterType.GetTypesFromObjects(Enum.GetValues(typeof(TextFilterType)));

            Debug.Assert(this.ComboBox_Type.Items.Count > 0, "Must be exist TextFilterType");

            // The type is selected by its integer value, the same form the FilterType getter casts
            // back from.
            this.ComboBox_Type.SelectedValue = (int)_FilterType;
        }

        public TextFilterType FilterType
        {
            get
            {
                // Reading FilterType before Loaded fills the combo box on demand, and an empty
                // selection falls back to _FilterType, so the cast below has a value to work on.
                if (ComboBox_Type.Items.Count == 0)
                    LoadData();

                if (ComboBox_Type.SelectedValue == null)
                    ComboBox_Type.SelectedValue = (int)_FilterType;

                return (TextFilterType)ComboBox_Type.SelectedValue;
            }

            set
            {
                ComboBox_Type.SelectedValue = (int)value;

                _FilterType = value;
            }
        }

        public string Value
        {
            get
            {
                return TextBox_Value.Text;
            }

            set
            {
                TextBox_Value.Text = value;
            }
        }

        public bool AddExpressionFilter<TEntity>(FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            Debug.Assert(filterInfo != null);
            string sFieldName = this.FilterFieldName;

            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            // An empty or null Value adds no predicate and returns false.
            if (string.IsNullOrEmpty(this.Value))
            {
                return false;
            }

            string sTextFilterType = this.TextFilterType2Function(this.FilterType);
            string sTextNotFilterType = this.TextFilterType2NotFunction(this.FilterType);

            Type stringType = typeof(string);

            // The lookup asks for the one-string-argument overload, such as
            // string.Contains(string). A type not handled by TextFilterType2Function gives an
            // empty name.
            MethodInfo method = stringType.GetMethod(sTextFilterType, new Type[] { typeof(string) });
            ParameterExpression param = filterInfo.Param;
            Expression leftMember = FilterControlHelper.GetExpressionMember(param, sFieldName);

            Expression right = Expression.Constant(this.Value, typeof(string));
            Expression result = Expression.Call(leftMember, method, right);

            if (!string.IsNullOrEmpty(sTextNotFilterType))
                result = Expression.Not(result);

            //// Nullable check
            BinaryExpression null_Check = Expression.NotEqual(leftMember, Expression.Constant(null));
            // AndAlso short-circuits, so the string method runs only on non-null fields; rows with
            // a null field are excluded even for the negated types, e.g. x => x.Name != null &&
            // !x.Name.Contains("ab").
            result = Expression.AndAlso(null_Check, result);

            ParameterExpression[] parameters = new ParameterExpression[] 
            {
                param
            };

            filterInfo.Add(Expression.Lambda<Func<TEntity, bool>>(result, parameters));

            return true;
        }

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            if (string.IsNullOrEmpty(this.Value))
            {
                return false;
            }

            string sTextFilterType = this.TextFilterType2Function(this.FilterType);
            string sTextNotFilterType = this.TextFilterType2NotFunction(this.FilterType);

            // The parameter index is taken before Value is added, so it points at that value:
            // NotContains on Name with three existing parameters appends "!Name.Contains(@3)" and
            // stores Value at index 3.
            page.Filter += string.Format("{0}{1}.{2}(@{3})", sTextNotFilterType, sFieldName, sTextFilterType, page.FilterParams.Count);
            page.FilterParams.Add(Value);

            return true;
        }

        /// <summary>
        /// Returns "!" for the four negated types and an empty string otherwise; both filter
        /// builders use it as the negation switch.
        /// </summary>
        private string TextFilterType2NotFunction(TextFilterType e)
        {
            switch (e)
            {
                case TextFilterType.NotContains:
                case TextFilterType.NotEqual:
                case TextFilterType.NotStarstWith:
                case TextFilterType.NotEndsWith:
                    return "!";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Both a test and its negation map to the same method name, so negation comes only from
        /// TextFilterType2NotFunction.
        /// </summary>
        private string TextFilterType2Function(TextFilterType e)
        {
            switch (e)
            {
                case TextFilterType.Exactly:
                case TextFilterType.NotEqual:
                    return "Equals";

                case TextFilterType.Contains:
                case TextFilterType.NotContains:
                    return "Contains";

                case TextFilterType.StarstWith:
                case TextFilterType.NotStarstWith:
                    return "StartsWith";

                case TextFilterType.EndsWith:
                case TextFilterType.NotEndsWith:
                    return "EndsWith";

                default:
                    return string.Empty;
            }
        }

        public void ClearFilter()
        {
            this.Value = null;
        }

        public bool IsTheSame(object objCompare)
        {
            return this.IsTheSame(objCompare, null);
        }

        /// <summary>
        /// objCompare must be a string or null, since the cast throws for any other type.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            string objCompareString = (string)objCompare;
            // funcAlwayFalseWhen is called with this control's own Value, not with objCompare, and
            // a true result rejects every object.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(this.Value))
                return false;

            // An empty filter text matches everything, including null objCompare, before the null
            // check below.
            if (string.IsNullOrEmpty(this.Value))
            {
                return true;
            }

            if (string.IsNullOrEmpty(objCompareString))
            {
                return false;
            }

            // Both sides are lowercased, so this in-memory test ignores case, while the two query
            // builders pass Value as typed.
            objCompareString = objCompareString.ToLower();
            string value = this.Value.ToLower();

            switch (this.FilterType)
            {
                case TextFilterType.Contains:
                    return objCompareString.Contains(value);

                case TextFilterType.EndsWith:
                    return objCompareString.EndsWith(value);

                case TextFilterType.Exactly:
                    return objCompareString == value;

                case TextFilterType.NotContains:
                    return !objCompareString.Contains(value);

                case TextFilterType.NotEndsWith:
                    return !objCompareString.EndsWith(value);

                case TextFilterType.NotEqual:
                    return objCompareString != value;

                case TextFilterType.NotStarstWith:
                    return !objCompareString.StartsWith(value);

                case TextFilterType.StarstWith:
                    return objCompareString.StartsWith(value);
            }

            // Types outside the eight handled cases match nothing.
            return false;
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;

                ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
                    });

                return sFieldName;
            }
        }

        public Func<object, bool> GetFuncFilter()
        {
            string fieldName = FilterControl.GetFieldName(this);
            Debug.Assert(!string.IsNullOrEmpty(fieldName), "TextFilterControl must be set FieldName");

            // The field name is re-read on every call. A null object never matches, and a missing
            // property reaches IsTheSame as null, which matches only when Value is empty.
            return (obj) =>
            {
                if (obj == null)
                    return false;

                return IsTheSame(ReflectorHelper.GetProperty(obj, FilterControl.GetFieldName(this)));
            };
        }

        /// <summary>
        /// Focus is sent to the text box so typing starts in the value field.
        /// </summary>
        public void Focus()
        {
            TextBox_Value.Focus();
        }
    }
}
