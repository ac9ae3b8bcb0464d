/*
 * A WPF panel for filtering a decimal field, used in two ways. AddFilter appends a text expression
 * with numbered parameters to a PageFilterInfo, while IsTheSame, or the delegate from
 * GetFuncFilter, tests one value in memory. Both read the live text of the two value boxes, which
 * GetValue parses into null when empty or invalid, along with the combo-box type and the include
 * check boxes. The field name comes from the FilterControl.FieldName attached property. The combo
 * box is filled on Loaded or on the first FilterType read, whichever comes first.
 */
using System;
using System.Text;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows;
using PagingFilter.Filter;

namespace Utilities.Filter
{
    public partial class DecimalFilterControl : DockPanel, IFilterControl
    {
        public DecimalFilterControl()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(DecimalFilterControl_Loaded);
        }
        /// <summary>
        /// Holds the chosen type until the combo box is filled. LoadData then selects it, and the
        /// FilterType setter keeps both in step.
        /// </summary>
        private DecimalFilterType _FilterType = DecimalFilterType.Exactly;//Temporary value for storing

        void DecimalFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadData();
        }
        void LoadData()
        {
            this.ComboBox_Type.ItemsSource = Enum.GetValues(typeof(DecimalFilterType));
            Debug.Assert(this.ComboBox_Type.Items.Count > 0, "Must be exist DecimalFilterType");
            this.ComboBox_Type.SelectedItem = this._FilterType;
        }
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Column 2 of Grid_Range holds the upper-bound box. In Range mode it takes star width;
            // otherwise it is auto-sized, so the collapsed box takes no space.
            const int GridColumnIndexOfValueTo = 2; //In *.Xaml
            Visibility visibleOrNot =  this.FilterType == DecimalFilterType.Range? Visibility.Visible: Visibility.Collapsed;
            this.CheckBox_Include_From.Visibility =
            this.CheckBox_Include_To.Visibility =
            this.TextBox_Value_To.Visibility = visibleOrNot;
            GridUnitType gridUnitType = this.FilterType == DecimalFilterType.Range ? GridUnitType.Star : GridUnitType.Auto;
            this.Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, gridUnitType);
            // On switching to Exactly, the hidden upper box is overwritten with the lower-bound
            // text, so a leftover range bound no longer differs from it. Later edits to the lower
            // box are not copied.
            if (this.FilterType == DecimalFilterType.Exactly)
            {
                this.TextBox_Value_To.Text = this.TextBox_Value_From.Text;
            }
        }

        /// <summary>
        /// Reading this before Loaded fills the combo box. An empty selection falls back to
        /// _FilterType, so the cast always receives a DecimalFilterType.
        /// </summary>
        public DecimalFilterType FilterType
        {
            get
            {
                if (this.ComboBox_Type.Items.Count == 0)
                    this.LoadData();
                if (this.ComboBox_Type.SelectedItem == null)
                    this.ComboBox_Type.SelectedItem = this._FilterType;
                return (DecimalFilterType)this.ComboBox_Type.SelectedItem;
            }
            set
            {
                this.ComboBox_Type.SelectedItem = value;
                this._FilterType = value;
            }
        }
        public Decimal? FromValue
        {
            get { return this.GetValue(this.TextBox_Value_From); }
            set { this.TextBox_Value_From.Text = value.HasValue == false ? string.Empty : value.ToString(); }
        }
        public bool IncludeFrom
        {
            get { return (bool)this.CheckBox_Include_From.IsChecked; }
            set { this.CheckBox_Include_From.IsChecked = value; }
        }
        public Decimal? ToValue
        {
            get { return this.GetValue(this.TextBox_Value_To); }
            set { this.TextBox_Value_To.Text = value.HasValue == false ? string.Empty : value.ToString(); }
        }
        public bool IncludeTo
        {
            get { return (bool)this.CheckBox_Include_To.IsChecked; }
            set { this.CheckBox_Include_To.IsChecked = value; }
        }
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            string sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);
            if (this.FilterType == DecimalFilterType.Range)
            {
                if (this.FromValue == null && this.ToValue == null)
                    return false; //No change
                string sIncludeFrom = IncludeFrom ? ">=" : ">";
                string sIncludeTo = IncludeTo ? "<=" : "<";
                StringBuilder s = new StringBuilder();
                if (this.FromValue != null)
                {//Add From
                    // The count is read before Add, so the placeholder equals the new parameter's
                    // index.
                    s.AppendFormat("{0}{1}@{2}", sFieldName, sIncludeFrom, page.FilterParams.Count);
                    page.FilterParams.Add(this.FromValue.Value);//Add parameters
                }
                if (this.FromValue != null && this.ToValue != null)
                    s.Append(" && ");
                if (this.ToValue != null)
                {//Add To
                    s.AppendFormat("{0}{1}@{2}", sFieldName, sIncludeTo, page.FilterParams.Count);
                    page.FilterParams.Add(this.ToValue.Value);//Add parameters
                }
                //((a >= 5)&&(a <= 6))
                page.Filter += (this.FromValue != null && this.ToValue != null) ? "(" + s.ToString() + ")" : s.ToString();

            }
            else if (this.FilterType == DecimalFilterType.IsNull || this.FilterType == DecimalFilterType.IsNotNull)
            {
                // IsNull and IsNotNull add no parameter, giving for example "Price=null".
                page.Filter += string.Format(this.FilterType == DecimalFilterType.IsNull ? "{0}=null" : "{0}!=null", sFieldName);
            }
            else
            {
                // Exactly, NotEqual and any other type use only the lower-bound value.
                if (FromValue == null)
                    return false; //No change
                page.Filter += string.Format(this.FilterType == DecimalFilterType.NotEqual ? "{0}!=@{1}" : "{0}=@{1}", sFieldName, page.FilterParams.Count);
                page.FilterParams.Add(this.FromValue.Value);//Add parameters
            }
            return true;
        }

        public void ClearFilter()
        {
            this.FromValue = null;
            this.ToValue = null;
        }
        /// <summary>
        /// An overload of the inherited GetValue taking a TextBox. Decimal.TryParse uses the
        /// current culture, and empty or bad text yields null.
        /// </summary>
        Decimal? GetValue(TextBox txt)
        {
            Decimal dDump;
            return Decimal.TryParse(txt.Text, out dDump) ? dDump : (Decimal?)null;
        }

        public bool IsTheSame(object objCompare)
        {
            return this.IsTheSame(objCompare, null);
        }
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // objCompare must be null or a boxed decimal; unboxing any other type throws
            // InvalidCastException.
            Decimal? dCompare = (Decimal?)objCompare;
            Decimal? dFromValue = this.GetValue(this.TextBox_Value_From);
            Decimal? dToValue = this.GetValue(this.TextBox_Value_To);
            // Checks run in order: both inputs rejected by the predicate gives false, both inputs
            // empty gives true (no filter), a null value gives false, and only then does the type
            // decide.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(dFromValue) && funcAlwayFalseWhen(dToValue))
                return false;//Alway false
            if (dFromValue == null && dToValue == null)
                return true;//Not filter input
            if (dCompare == null)
                return false;//Always cant compare to Empty input
            switch (this.FilterType)
            {
                case DecimalFilterType.Exactly:
                    return (dFromValue != null)? Decimal.Compare(dCompare.Value, dFromValue.Value) == 0 : true;//dFromValue==null always return true
                case DecimalFilterType.NotEqual:
                    return (dFromValue != null)? Decimal.Compare(dCompare.Value, dFromValue.Value) != 0 : true;
                case DecimalFilterType.Range:
                    // Example with From 5 excluded and To 10 included. For the value 5, 5>5 is
                    // false and IncludeFrom is false, so the result is false. For 10, 10>5 passes,
                    // 10<10 fails, but IncludeTo and equality give true.
                    if (dFromValue == null || dCompare > dFromValue || //range: A>ValueFrom
                       (IncludeFrom && Decimal.Compare(dCompare.Value, dFromValue.Value) == 0))//include: A>=ValueFrom
                    {
                        // The conditional binds looser than ||, so this reads as (within upper
                        // bound || no upper bound) ? true : false.
                        return (dToValue != null &&
                            (dCompare < dToValue ||  //range: A<ValueTo
                             (IncludeTo && Decimal.Compare(dCompare.Value, dToValue.Value) == 0)))//include: A<=ValueTo
                            || (dToValue == null) ? true : false;//dToValue==null always return true
                    }
                    return false;
                    
            }
            // IsNull, IsNotNull and any other type land here whenever some input is present and
            // the value isn't null.
            return false;
        }

        public Func<object, bool> GetFuncFilter()
        {
            // The delegate reads the text boxes at each call, not when created, and passes no
            // predicate.
            return objCompare => this.IsTheSame(objCompare);
        }
    }
}
