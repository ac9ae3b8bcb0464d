/*
 * A text filter that pairs a TextFilterType match mode with a TextBox value. The modes are equals,
 * contains, starts with, ends with, and their negations. AddFilter appends a method-call condition
 * with the text as its parameter, prefixed with "!" for the negated modes. IsTheSame applies the
 * mode in memory, ignoring case. GetFuncFilter wraps IsTheSame as a predicate that reads the field
 * from each object by reflection, and an empty value means no filter.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Utilities.Reflector;
using System.Diagnostics;
using PagingFilter.Filter;

namespace Utilities.Filter
{
    [Obsolete("Sử dụng FilterControl at PagingFilter.Filter")]
    public partial class TextFilterControl : DockPanel, IFilterControl
    {
        public TextFilterControl()
        {
            InitializeComponent();
            // The mode ComboBox is filled at Loaded, or earlier on the first read of FilterType.
            this.Loaded += new RoutedEventHandler(TextFilterControl_Loaded);
        }

        private void TextFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }
        private void LoadData()
        {
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(TextFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DecimalFilterType");
            ComboBox_Type.SelectedItem = _FilterType;
        }

        /// <summary>
        /// Holds the enum's zero value until the setter assigns one, and it is restored whenever
        /// the ComboBox loses its selection.
        /// </summary>
        private TextFilterType _FilterType;
        public TextFilterType FilterType
        {
            get
            {
                if (this.ComboBox_Type.Items.Count == 0) LoadData();
                if (this.ComboBox_Type.SelectedItem == null) this.ComboBox_Type.SelectedItem = _FilterType;
                return (TextFilterType)ComboBox_Type.SelectedItem;
            }
            set
            {
                ComboBox_Type.SelectedItem = value;
                this._FilterType = value;
            }
        }

        public string Value
        {
            get { return this.TextBox_Value.Text; }
            set { this.TextBox_Value.Text = value; }
        }

        #region IFilterControl Members

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            string sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            // Empty text adds nothing and returns false, so clearing the box turns the filter off.
            if (string.IsNullOrEmpty(this.Value)) return false;

            string sFunction = TextFilterType2Function(this.FilterType);
            string sNotFunction = TextFilterType2NotFunction(this.FilterType);
            // Example: NotContains on field Name with two earlier parameters gives
            // "!Name.Contains(@2)". No separator is added before it, so joining it to other
            // conditions is left to the caller.
            page.Filter += string.Format("{0}{1}.{2}(@{3})", sNotFunction, sFieldName, sFunction, page.FilterParams.Count);
            page.FilterParams.Add(this.Value);
            return true;
        }

        /// <summary>
        /// Only the four negated modes get "!", and every other mode gets an empty prefix.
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
        /// Each positive mode and its negation share one method name, and the prefix from
        /// TextFilterType2NotFunction tells them apart.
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
            // Value then reads as empty, which both AddFilter and IsTheSame treat as no filter.
            this.Value = null;
        }

        #endregion

        #region IFilterControl Members


        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // Any non-string object throws on this cast, while null passes through.
            string sCompareText = (string)objCompare;
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(Value) == true) return false;
            // An empty filter matches every record, including null ones, because this test runs
            // before the record's null check.
            if (string.IsNullOrEmpty(Value)) return true;
            if (string.IsNullOrEmpty(sCompareText)) return false;
            // Both sides are lowered with the current culture so the test ignores case. For
            // example, "abc" with StarstWith matches "ABCdef".
            sCompareText = sCompareText.ToLower();
            string sThisValue = Value.ToLower();
            switch (this.FilterType)
            {
                case TextFilterType.Contains:
                    return sCompareText.Contains(sThisValue);
                case TextFilterType.EndsWith:
                    return sCompareText.EndsWith(sThisValue);
                case TextFilterType.Exactly:
                    return (sCompareText == sThisValue);
                case TextFilterType.NotContains:
                    return (sCompareText.Contains(sThisValue) == false);
                case TextFilterType.NotEndsWith:
                    return (sCompareText.EndsWith(sThisValue) == false);
                case TextFilterType.NotEqual:
                    return (sCompareText != sThisValue);
                case TextFilterType.NotStarstWith:
                    return (sCompareText.StartsWith(sThisValue) == false);
                case TextFilterType.StarstWith:
                    return (sCompareText.StartsWith(sThisValue));
            }
            // Reached only for a mode that has no case above.
            return false;
        }

        public Func<object, bool> GetFuncFilter()
        {
            // The field name read here feeds only the assertion. The lambda reads it again on
            // every call, so a later FieldName change takes effect.
            string sFieldName = FilterControl.GetFieldName(this);
            Debug.Assert(!string.IsNullOrEmpty(sFieldName), "TextFilterControl must be set FieldName");
            return (object obj) =>
            {
                // A null object never passes, even when the filter is empty.
                if (obj == null) return false;
                // The value of the field named by FieldName is tested through IsTheSame with no
                // funcAlwayFalseWhen rule.
                object objCompare = ReflectorHelper.GetProperty(obj, FilterControl.GetFieldName(this));
                return IsTheSame(objCompare);
            };
        }

        #endregion
    }
}
