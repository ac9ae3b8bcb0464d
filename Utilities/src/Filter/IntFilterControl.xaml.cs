/*
 * Provides the integer counterpart of the double filter panel: a combo box of IntFilterType modes,
 * lower and upper text boxes, and inclusion check boxes. AddFilter appends a parameterised
 * expression to the page filter. IntTextBox_TextChanged clears whitespace-only input. IsTheSame
 * tests one value in memory against the current boxes and mode instead of building an expression.
 * Both AddFilter and IsTheSame parse the boxes through GetValue, so text that is not a valid int
 * behaves as empty.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using PagingFilter.Filter;

namespace Utilities.Filter
{
    /// <summary>
    /// Interaction logic for IntFilterControl.xaml
    /// </summary>
    public partial class IntFilterControl : DockPanel, IFilterControl
    {
        /// <summary>
        /// Mode selected whenever the combo box is filled; the FilterType setter keeps it current,
        /// so a mode set before Loaded survives LoadData.
        /// </summary>
        private IntFilterType _FilterType = IntFilterType.Exactly;
        private const int GridColumnIndexOfValueTo = 2;
        public IntFilterControl()
        {
            InitializeComponent();
            Loaded += IntFilterControl_Loaded;
        }

        #region Event
        void IntFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }
        #endregion


        #region Method
        private void LoadData()
        {
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(IntFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DecimalFilterType");
            ComboBox_Type.SelectedItem = _FilterType;
        }
        /// <summary>
        /// Range alone shows the upper box and both check boxes and widens the upper column;
        /// Exactly copies the lower text into the upper box.
        /// </summary>
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var visiSetting = FilterType == IntFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            TextBox_Value_To.Visibility = CheckBox_Include_To.Visibility = CheckBox_Include_From.Visibility = visiSetting;
            var gridWidthUnit = FilterType == IntFilterType.Range ? GridUnitType.Star : GridUnitType.Auto;
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, gridWidthUnit);

            if (FilterType == IntFilterType.Exactly)
            {
                TextBox_Value_To.Text = TextBox_Value_From.Text;
            }
        }

        /// <summary>
        /// Whitespace-only text in either box is set to null and then, through the property setter
        /// chosen by comparing control names, to an empty string.
        /// </summary>
        private void IntTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txt = sender as TextBox;
            if (txt != null)
            {
                if (string.IsNullOrEmpty(txt.Text.Trim()))
                {
                    txt.SetValue(TextBox.TextProperty, null);
                    if (txt.Name == TextBox_Value_From.Name) this.FromValue = null;
                    if (txt.Name == TextBox_Value_To.Name) this.ToValue = null;
                }
            }
        }
        #endregion


        #region Method IFilterControl
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            // The base qualifier reaches DependencyObject.GetValue rather than the private
            // GetValue(TextBox) overload.
            string fieldName = (string)base.GetValue(FilterControl.FieldNameProperty); Debug.Assert(fieldName != null);
            if (FilterType == IntFilterType.Range)
            {
                var hasFrom = FromValue.HasValue;
                var hasTo = ToValue.HasValue;
                if (!hasFrom && !hasTo) return false;
                var scopeFrom = IncludeFrom ? ">=" : ">";
                var scopeTo = IncludeTo ? "<=" : "<";
                var sub=new StringBuilder();
                if (hasFrom)
                {
                    sub.AppendFormat("{0}{1}@{2}", fieldName, scopeFrom, page.FilterParams.Count);
                    page.FilterParams.Add(FromValue.Value);
                }
                if (hasFrom && hasTo) sub.Append(" && ");
                if (hasTo)
                {
                    sub.AppendFormat("{0}{1}@{2}", fieldName, scopeTo, page.FilterParams.Count);
                    page.FilterParams.Add(ToValue.Value);
                }
                page.Filter += hasFrom && hasTo ? "(" + sub.ToString() + ")" : sub.ToString();
            }
            else if (FilterType == IntFilterType.IsNull || FilterType == IntFilterType.IsNotNull)
            {
                page.Filter += string.Format(FilterType == IntFilterType.IsNull ? "{0}=null" : "{0}!=null", fieldName);
            }
            else
            {
                // In the other modes only the lower text box is used, as an equality test, or an
                // inequality test for NotEqual.
                if (!FromValue.HasValue) return false;
                page.Filter += string.Format(FilterType == IntFilterType.NotEqual ? "{0}!=@{1}" : "{0}=@{1}", fieldName, page.FilterParams.Count);
                page.FilterParams.Add(FromValue.Value);
            }
            return true;
        }
        public void ClearFilter()
        {
            this.FromValue = null;
            this.ToValue = null;
        }
        #endregion

        #region Helper
        /// <summary>
        /// int.TryParse rejects text such as 1.5 or numbers outside the int range, giving null.
        /// </summary>
        private int? GetValue(TextBox txt)
        {
            int txtValue;
            return int.TryParse(txt.Text, out txtValue) ? txtValue : (int?)null;
        }

        #endregion

        #region Properties
        public IntFilterType FilterType
        {
            get
            {
                if (ComboBox_Type.Items.Count == 0) { LoadData(); }
                if (ComboBox_Type.SelectedItem == null) { ComboBox_Type.SelectedItem = _FilterType; }
                return (IntFilterType)ComboBox_Type.SelectedItem;
            }
            set { ComboBox_Type.SelectedItem = value; _FilterType = value; }
        }

        public int? FromValue
        {
            get { return GetValue(TextBox_Value_From); }
            set { TextBox_Value_From.Text = value == null ? string.Empty : value.ToString(); }
        }
        public bool IncludeFrom
        {
            get { return CheckBox_Include_From.IsChecked.Value; }
            set { CheckBox_Include_From.IsChecked = value; }
        }

        public int? ToValue
        {
            get { return GetValue(TextBox_Value_To); }
            set { TextBox_Value_To.Text = value == null ? string.Empty : value.ToString(); }
        }
        public bool IncludeTo
        {
            get { return CheckBox_Include_To.IsChecked.Value; }
            set { CheckBox_Include_To.IsChecked = value; }
        }
        #endregion


        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare,null);
        }
        /// <summary>
        /// Order of checks: if funcAlwayFalseWhen returns true for both parsed bounds, the result
        /// is false. With both boxes empty, it is true. With a null compare, it is false. The cast
        /// throws InvalidCastException for a boxed value that is not an int.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            var compare = (int?)objCompare;
            var from = GetValue(TextBox_Value_From);
            var to = GetValue(TextBox_Value_To);
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(from) && funcAlwayFalseWhen(to)) return false;
            if (!from.HasValue && !to.HasValue) return true;
            //==Ko có giá trị
            if (!compare.HasValue) return false;            

            //sở dĩ ko dùng to/from.Equals(compare) là vì nó ko handling null. Nếu 1 trong 2 = null thì equals trả về false            
            switch (FilterType)
	        {
                // In Exactly and NotEqual an empty lower box lets every value pass, whatever the
                // upper box holds.
                case IntFilterType.Exactly:
                    return from.HasValue ? compare == from :true;
                case IntFilterType.NotEqual:
                    return from.HasValue ? compare != from : true;
                case IntFilterType.Range:
                    // A value at or below the lower bound fails unless it equals it and
                    // IncludeFrom is set; the upper check mirrors this. Example: From 5, To 10,
                    // IncludeFrom on, IncludeTo off: 4 fails, 5 and 9 pass, 10 fails.
                    if (from.HasValue && compare <= from) { if(!IncludeFrom || compare != from) return false; }
                    return to.HasValue ? ((compare < to) || (IncludeTo && compare == to)):true;    
            }
           
            // Reached only for filter types other than Exactly, NotEqual and Range.
            return false;
        }
    }
}
