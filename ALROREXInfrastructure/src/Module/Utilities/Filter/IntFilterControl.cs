/*
 * A WPF filter control for an integer field: the user picks a comparison type and enters one or
 * two values, and the control turns them into a query condition. Setup is deferred to the Loaded
 * event, which fills the type combo box, reapplies the stored type and attaches the integer
 * validator. The selection handler shows only the inputs that the chosen type uses. AddFilter
 * appends a string condition with positional parameters to a PageFilterInfo. AddExpressionFilter
 * builds a typed lambda for an LLBLGetTableRequest instead; both read the same properties, which
 * parse the text boxes on each access.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;

using System.Diagnostics;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.Filter    
{
    /// <summary>
    /// Interaction logic for IntFilterControl.xaml
    /// </summary>
public partial class IntFilterControl : DockPanel, IFilterControl
    {
        /// <summary>
        /// Index of the Grid_Range column that holds the "to" text box. It is widened to Star only
        /// for Range.
        /// </summary>
        private const int GridColumnIndexOfValueTo = 2;


        /// <summary>
        /// The fallback type that FilterType returns when the combo box has no selection. It
        /// defaults to Equal.
        /// </summary>
        private IntFilterType            _FilterType = IntFilterType.Equal;
        /// <summary>
        /// Created once, in SetupValidation on the first Loaded. It stays null until then.
        /// </summary>
        private ALROREX.Infrastructure.Module.Utilities.Validation.Validator validator = null;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public IntFilterControl()
        {
            InitializeComponent();
            
            // Items, selection and validation are set up only after the control is loaded.
            this.Loaded += new RoutedEventHandler(IntFilterControl_Loaded);

        }
        
        void IntFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(IntFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist IntFilterType");
            // Reapplies the stored type now that the combo box holds the enum values, so a type
            // assigned before loading takes effect.
            ComboBox_Type.SelectedItem = _FilterType;
            SetupValidation();
        }
        
        /// <summary>
        /// Show/Hide the value and include controls depending on the filter type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The "to" box and both include check boxes appear only for Range.
            Visibility visible  = this.FilterType == IntFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            
            CheckBox_Include_From.Visibility = CheckBox_Include_To.Visibility = TextBox_Value_To.Visibility = visible;
            
           
            // The "from" box is used by Range, Equal and NotEqual. It is hidden for IsNull and
            // IsNotNull, which take no value.
            Visibility visible2 = this.FilterType == IntFilterType.Range || this.FilterType == IntFilterType.Equal || this.FilterType == IntFilterType.NotEqual? Visibility.Visible: Visibility.Collapsed;
            TextBox_Value_From.Visibility                               = visible2;
          
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width= new GridLength(1, this.FilterType == IntFilterType.Range ? GridUnitType.Star : GridUnitType.Auto);
        }
        private void IntTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                // Whitespace-only input is treated like empty input.
                if (string.IsNullOrEmpty(txt.Text.Trim()))
                {
                    txt.SetValue(TextBox.TextProperty, null);
                    //To avoid bug!
                    if (txt.Name == TextBox_Value_From.Name)
                        this.FromValue   = null;
                    // Assigning null through the properties writes string.Empty back into the box,
                    // so the text and the property agree.
                    if (txt.Name == TextBox_Value_To.Name)
                        this.ToValue    = null;
                }
            }
        }
        #region IFilterControl Members
        public bool FixedFilterType
        {
            get
            {
                // True means the user cannot change the comparison type.
                return !ComboBox_Type.IsEnabled;
            }
            set
            {
                ComboBox_Type.IsEnabled = !value;
            }
        }
        public IntFilterType FilterType
        {
            get
            {
                IntFilterType fValue = this._FilterType;
                // The combo box selection wins. _FilterType is used only when nothing is selected.
                ActionItem.UIThreadCall(() => fValue = ComboBox_Type.SelectedItem == null ? this._FilterType : (IntFilterType)ComboBox_Type.SelectedItem);
                return fValue;
            }
            set
            {
                ComboBox_Type.SelectedItem = value;
                // Kept in step so the getter's fallback matches the last assigned type.
                _FilterType = value;
            }
        }
        public int? FromValue
        {
            get
            {
                int? dValue = null;
                // Parsed from the text on every read. Text that is not an integer, such as "" or
                // "abc", yields null.
                ActionItem.UIThreadCall(() => dValue = GetValue( TextBox_Value_From));
                return dValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => this.TextBox_Value_From.Text= value == null ?string.Empty : value.ToString() );
            }
        }
        public bool IncludeFrom
        {
            get
            {
                bool bValue = false;
                // Reads the current check state of the "from" include box; true makes the lower
                // bound inclusive.
                ActionItem.UIThreadCall(() => bValue = CheckBox_Include_From.IsChecked.Value);
                return bValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => this.CheckBox_Include_From.IsChecked = value);
            }
        }

        public int? ToValue
        {
            get
            {
                int? dValue = null;
                ActionItem.UIThreadCall(() => dValue = GetValue(TextBox_Value_To ));
                return dValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => this.TextBox_Value_To.Text = value == null ? string.Empty : value.ToString());
            }
        }
        public bool IncludeTo
        {
            get
            {
                bool bValue = false;
                ActionItem.UIThreadCall(() => bValue = CheckBox_Include_To.IsChecked.Value);
                return bValue;
            }
            set
            {
                ActionItem.UIThreadCall(() => this.CheckBox_Include_To.IsChecked = value);
            }
        }
        public string FilterFieldName
        {
            get { 
                string sFieldName = string.Empty;
                // The field name is read from the FilterControl.FieldNameProperty value set on
                // this control.
                ActionItem.UIThreadCall(() => sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty));
                return sFieldName; } 
        }

        
        #endregion

        #region IFilterAble Members
        /// <summary>
        /// For multi conditions linq query
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            string filter = FilterFieldName;
            
            Debug.Assert(filter != null, "Please set FieldName for this filterControl");


            // For Range, one bound alone is allowed. The condition is skipped, returning false,
            // only when both are empty.
            if (this.FilterType == IntFilterType.Range)
            {
                bool HasValueFrom    = this.FromValue.HasValue;
                bool HasValueTo      = this.ToValue.HasValue;
                if (!HasValueFrom && !HasValueTo)
                    return false;
                string fromSign  = this.IncludeFrom?">=":">";
                string toSign    = this.IncludeTo ?"<=":"<";
                StringBuilder filter2 = new StringBuilder();
                if (HasValueFrom)
                {
                    // The parameter index is taken before the value is added, so placeholders
                    // match list positions. Example: field "Age", two existing params, from 5
                    // inclusive and to 10 exclusive gives "Age>=@2 && Age<@3", with 5 and 10
                    // appended.
                    filter2.AppendFormat("{0}{1}@{2}", filter, fromSign, page.FilterParams.Count );
                    page.FilterParams.Add(this.FromValue.Value);
                }
                if (HasValueFrom && HasValueTo)
                    filter2.Append(" && ");
                if (HasValueTo)
                {
                    filter2.AppendFormat("{0}{1}@{2}", filter, toSign, page.FilterParams.Count);
                    page.FilterParams.Add(this.ToValue.Value);
                }
                // Parentheses are added only when both bounds are present. A single bound is
                // appended bare, such as "Age>=@2". The fragment is concatenated onto page.Filter
                // as is.
                page.Filter += (HasValueFrom && HasValueTo)?"("+filter2.ToString()+")": filter2.ToString();
            }
            else if (this.FilterType == IntFilterType.Equal || this.FilterType == IntFilterType.NotEqual)
            {
                if (!FromValue.HasValue)
                    return false;
                // Uses the "from" value only. For example, NotEqual with 7 and one existing param
                // appends "Age!=@1" and adds 7.
                page.Filter += string.Format(this.FilterType == IntFilterType.Equal ? "{0}=@{1}" : "{0}!=@{1}",
                                             filter, page.FilterParams.Count);
                page.FilterParams.Add(FromValue.Value);

            }
            else if(this.FilterType == IntFilterType.IsNull || this.FilterType == IntFilterType.IsNotNull )
            {
                // Null checks add no parameter, only the literal condition.
                page.Filter += string.Format(this.FilterType == IntFilterType.IsNull ? "{0}=null" : "{0}!=null",
                             filter);
            }
            return true;
        }

        public void ClearFilter()
        {
            // Only the values are cleared. The filter type and the include check boxes keep their
            // state.
            this.FromValue = null;
            this.ToValue = null;
        }
        /// <summary>
        ///  
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2
        {
            Debug.Assert(requestInfo != null && requestInfo.Filter != null);
            string filter = FilterFieldName;
            
            Debug.Assert(filter != null, "Please set FieldName for this filterControl");

            // Proceeds when there is a "from" value, or a Range with at least a "to" value, or a
            // null check. For example, Equal with an empty box returns false and adds nothing.
            bool bcontinute = this.FromValue.HasValue || (this.ToValue.HasValue && this.FilterType == IntFilterType.Range) || this.FilterType == IntFilterType.IsNull || this.FilterType==IntFilterType.IsNotNull;
            if (!bcontinute)
                return false;

            ParameterExpression expParam = Expression.Parameter(typeof(TEntity), "e");
            // Null checks need the member in its nullable form. The other types use the plain
            // member accessor.
            Expression member = (this.FilterType == IntFilterType.IsNull || this.FilterType == IntFilterType.IsNotNull) ? FilterControlHelper.GetExpressionMember_NullAble(expParam, filter) : FilterControlHelper.GetExpressionMember(expParam, filter);
            // The constants stay null when a box is empty. For Range, GetExpressionRange receives
            // the null for the missing bound.
            Expression value  = this.FromValue == null ? null : Expression.Constant(this.FromValue.Value, typeof(int));
            Expression valueTo= this.ToValue == null ? null : Expression.Constant(this.ToValue.Value, typeof(int));
            Expression CoreExp = null;

            switch (this.FilterType)
            {
                case IntFilterType.Equal:   CoreExp = Expression.Equal(member, value); break;
                case IntFilterType.NotEqual:CoreExp = Expression.NotEqual(member, value); break;
                case IntFilterType.IsNull:
                    // A non-nullable member cannot be compared with null, so the filter is dropped
                    // by returning false.
                    if (Nullable.GetUnderlyingType(member.Type) == null)
                        return false;
                    CoreExp = Expression.Equal(member, Expression.Constant(null)); 
                    break;
                case IntFilterType.IsNotNull:
                    if (Nullable.GetUnderlyingType(member.Type) == null)
                        return false;
                    CoreExp = Expression.NotEqual(member, Expression.Constant(null)); 
                    break;
                // Both include flags are passed so the helper can choose strict or inclusive
                // comparisons for each bound.
                case IntFilterType.Range: CoreExp = FilterControlHelper.GetExpressionRange(member, value, valueTo, this.IncludeFrom, IncludeTo); break;
            }
            ParameterExpression[] param = new ParameterExpression[] { expParam };
            (requestInfo.Filter).Add(Expression.Lambda<Func<TEntity, bool>>(CoreExp, param) );
            return true;
        }

        private int? GetValue(TextBox txt)
        {
            int tryValue;
            // Text that does not parse gives null rather than an exception, so callers only check
            // HasValue.
            if (!int.TryParse(txt.Text, out tryValue))
                return null;
            return tryValue;
        }
        
        #endregion

        #region IInputValidable Members
        private void SetupValidation()
        {
            if (validator == null)
            {
                // The null check keeps the validator from being rebuilt when Loaded fires again.
                validator = new ALROREX.Infrastructure.Module.Utilities.Validation.Validator(new ALROREX_UserControl(), false);
                // Both value boxes are checked for integer content.
                validator.AddTypeValidator<int>(new TextBox[] { TextBox_Value_From, TextBox_Value_To });
            }
        }

        public bool IsInputValid
        {
            get 
            {
                // Reports valid before the first Loaded, when no validator exists yet.
                return validator == null ? true : validator.IsValidCache;
            }
        }

        public bool IsReadOnly
        {
            get
            {                
                // Only the "from" box is read, while the setter below applies the same value to
                // both boxes.
                return this.TextBox_Value_From.IsReadOnly;
            }
            set
            {
                this.TextBox_Value_From.IsReadOnly = this.TextBox_Value_To.IsReadOnly = value;
            }
        }
        #endregion


        #region ICompareable Members

        public bool IsTheSame(object objCompare)
        {
            throw new NotImplementedException();
        }

        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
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
