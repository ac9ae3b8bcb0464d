/*
 * A WPF filter control: the user picks a text match type in a combo box and types a value.
 * AddFilter turns that choice into a text clause with a positional parameter. AddExpressionFilter
 * turns it into a LINQ lambda over an entity. IsTheSame applies it in memory to a string. Most
 * property getters read the UI through ActionItem.UIThreadCall, so other code depends on the
 * control's text, selected type and FieldName property.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Diagnostics;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    /// <summary>
    /// Interaction logic for TextFilterControl.xaml
    /// </summary>
    public partial class TextFilterControl : DockPanel, IFilterControl
    {
        /// <summary>
        /// Holds the type set before the combo box is filled; the Loaded handler fills the combo
        /// and then selects this value.
        /// </summary>
        TextFilterType _FilterType = TextFilterType.Exactly;

        public TextFilterControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(TextFilterControl_Loaded);
        }

        void TextFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(TextFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist TextFilterType");
            ComboBox_Type.SelectedItem = _FilterType;
        }

        /// <summary>
        /// khi FilterBar change, chi can set FilterType, khong can phai xay dung 1 Textbox moi
        /// </summary>
        public bool FixedFilterType
        {
            get { return !ComboBox_Type.IsEnabled; }
            set { ComboBox_Type.IsEnabled = !value; }
        }

        public TextFilterType FilterType
        {
            // Falls back to the stored field when nothing is selected; the delegate writes into a
            // local so the UI-thread value can be returned.
            get { TextFilterType fValue = _FilterType; ActionItem.UIThreadCall(delegate { fValue = ComboBox_Type.SelectedItem == null ? _FilterType : (TextFilterType)ComboBox_Type.SelectedItem; }); return fValue; }
            // Unlike the other setters, this one touches the combo box directly, without
            // UIThreadCall.
            set { ComboBox_Type.SelectedItem = value; _FilterType = value; }
        }

        public string Value
        {
            get { string sValue = string.Empty; ActionItem.UIThreadCall(delegate { sValue = TextBox_Value.Text; }); return sValue; }
            set { ActionItem.UIThreadCall(delegate { TextBox_Value.Text = value; }); }
        }

        public string FilterFieldName
        {
            // Reads the FieldName dependency property declared on FilterControl.
            get { string sFieldName = string.Empty; ActionItem.UIThreadCall(delegate { sFieldName = (string)GetValue(FilterControl.FieldNameProperty); }); return sFieldName; }
        }


        public bool IsInputValid
        {
            get { return true; }
        }

        public bool IsReadOnly
        {
            get { return TextBox_Value.IsReadOnly; }
            set { TextBox_Value.IsReadOnly = value; }
        }

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string fieldName = FilterFieldName;
            Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");
            // An empty filter text adds no clause and returns false, so the caller can tell
            // nothing was added.
            if (string.IsNullOrEmpty(Value)) return false;

            string functionName = TextFilterType2Function(FilterType);
            string notFunction = TextFilterType2NotFunction(FilterType);
            // The placeholder index is the parameter count before the Add below, so the two stay
            // aligned. For example, field "Name", type NotContains and two existing parameters
            // append "!Name.Contains(@2)" with the value at index 2. No joining operator is added
            // between clauses.
            page.Filter += string.Format("{0}{1}.{2}(@{3})", notFunction, fieldName, functionName, page.FilterParams.Count);
            page.FilterParams.Add(Value);
            return true;
        }

        string TextFilterType2NotFunction(TextFilterType e)
        {
            switch (e)
            {
                case TextFilterType.NotContains:
                case TextFilterType.NotEqual:
                case TextFilterType.NotStarstWith:
                case TextFilterType.NotEndsWith: return "!";

                // Positive types get no prefix.
                default: return string.Empty;
            }
        }

        string TextFilterType2Function(TextFilterType e)
        {
            switch (e)
            {
                case TextFilterType.Exactly:
                case TextFilterType.NotEqual: return "Equals";

                case TextFilterType.Contains:
                case TextFilterType.NotContains: return "Contains";

                case TextFilterType.StarstWith:
                case TextFilterType.NotStarstWith: return "StartsWith";

                case TextFilterType.EndsWith:
                case TextFilterType.NotEndsWith: return "EndsWith";

                // Unlisted types yield an empty method name.
                default: return string.Empty;
            }
        }

        public void ClearFilter()
        {
            // Assigning null to a WPF TextBox.Text leaves it empty, so later AddFilter calls
            // return false.
            Value = null;
        }

        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2
        {
            Debug.Assert(requestInfo != null && requestInfo.Filter != null);

            string fieldName = FilterFieldName;
            Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");
            if (string.IsNullOrEmpty(Value)) return false;

            string functionName = TextFilterType2Function(FilterType);
            string notFunction = TextFilterType2NotFunction(FilterType);
            Type exp = typeof(string);
            // Selects the public string instance overload that takes one string, such as
            // string.Contains(string).
            MethodInfo method = exp.GetMethod(functionName, new[] { typeof(string) });

            ParameterExpression pe = Expression.Parameter(typeof(TEntity), "e");
            // Builds the member access for the field name on the entity parameter through
            // FilterControlHelper.
            Expression leftExpression = FilterControlHelper.GetExpressionMember(pe, fieldName);
            Expression rightExpression = Expression.Constant(Value, typeof(string));
            Expression body = Expression.Call(leftExpression, method, rightExpression);
            if (!string.IsNullOrEmpty(notFunction))
                body = Expression.Not(body);

            ParameterExpression[] parameters = new[] { pe };
            // For NotContains on "Name" with text "abc", the lambda added is e =>
            // !e.Name.Contains("abc").
            requestInfo.Filter.Add(Expression.Lambda<Func<TEntity, bool>>(body, parameters));
            return true;
        }

        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // Throws InvalidCastException for non-string objects; null passes through as null.
            string sCompare = (string)objCompare;
            // The predicate receives the control's own text, not objCompare.
            if (funcAlwayFalseWhen != null
                && funcAlwayFalseWhen(Value)) return false;
            // An empty filter matches everything.
            if (string.IsNullOrEmpty(Value)) return true;
            // A non-empty filter never matches an empty value, even for the negated types.
            if (string.IsNullOrEmpty(sCompare)) return false;
            
            // ToLower uses the current culture, making the match case-insensitive. For example,
            // text "ab" with Contains matches "xABy".
            sCompare = sCompare.ToLower();
            string sValue = Value.ToLower();

            switch (FilterType)
            {
                case TextFilterType.Contains: return sCompare.Contains(sValue);
                case TextFilterType.EndsWith: return sCompare.EndsWith(sValue);
                case TextFilterType.Exactly: return sCompare == sValue;
                case TextFilterType.NotContains: return !sCompare.Contains(sValue);
                case TextFilterType.NotEndsWith: return !sCompare.EndsWith(sValue);
                case TextFilterType.NotEqual: return sCompare != sValue;
                case TextFilterType.NotStarstWith: return !sCompare.StartsWith(sValue);
                case TextFilterType.StarstWith: return sCompare.StartsWith(sValue);
                default: return false;
            }
        }

        public Func<object, bool> GetFuncFilter()
        {
            throw new NotImplementedException();
        }
    }
}
