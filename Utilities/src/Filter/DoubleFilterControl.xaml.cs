/*
 * Provides a WPF filter panel for a double-valued field. A combo box of DoubleFilterType values
 * picks the mode, two text boxes hold the lower and upper values, and two check boxes mark each
 * bound as inclusive. AddFilter reads the field name from FilterControl.FieldNameProperty and
 * appends one expression to the page's filter string. Each @n placeholder is numbered by the
 * current FilterParams count, so each added value lines up with its index. Text that does not
 * parse as a double counts as no value.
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
    /// Interaction logic for DoubleFilterControl.xaml
    /// </summary>
    public partial class DoubleFilterControl : DockPanel, IFilterControl
    {
        /// <summary>
        /// Mode to select whenever the combo box is filled; the FilterType setter updates it, so a
        /// mode assigned before Loaded survives LoadData.
        /// </summary>
        private DoubleFilterType _FilterType = DoubleFilterType.Exactly;
        /// <summary>
        /// Column of Grid_Range holding the upper value box; it gets Star width in Range mode and
        /// Auto otherwise, so the collapsed box leaves no gap.
        /// </summary>
        private const int GridColumnIndexOfValueTo = 2;
        public DoubleFilterControl()
        {
            InitializeComponent();
            Loaded += DoubleFilterControl_Loaded;
        }

        #region Event
        void DoubleFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }
        #endregion

        #region Method
        private void LoadData()
        {
            ComboBox_Type.ItemsSource = Enum.GetValues(typeof(DoubleFilterType));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DecimalFilterType");
            ComboBox_Type.SelectedItem = _FilterType;
        }
        /// <summary>
        /// Only Range mode shows the upper box and both inclusion check boxes; Exactly mode also
        /// overwrites the upper text with the lower text.
        /// </summary>
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var visiSetting = FilterType == DoubleFilterType.Range ? Visibility.Visible : Visibility.Collapsed;
            TextBox_Value_To.Visibility = CheckBox_Include_To.Visibility = CheckBox_Include_From.Visibility = visiSetting;
            var gridWidthUnit = FilterType == DoubleFilterType.Range ? GridUnitType.Star : GridUnitType.Auto;
            Grid_Range.ColumnDefinitions[GridColumnIndexOfValueTo].Width = new GridLength(1, gridWidthUnit);

            if (FilterType == DoubleFilterType.Exactly)
            {
                TextBox_Value_To.Text = TextBox_Value_From.Text;
            }
        }

        #endregion


        #region Properties
        public DoubleFilterType FilterType
        {
            get
            {
                // Fills the combo box on demand when read before Loaded, and reselects the cached
                // mode when nothing is selected, so the cast never unboxes null.
                if (ComboBox_Type.Items.Count == 0) { LoadData(); }
                if (ComboBox_Type.SelectedItem == null) { ComboBox_Type.SelectedItem = _FilterType; }
                return (DoubleFilterType)ComboBox_Type.SelectedItem;
            }
            set { ComboBox_Type.SelectedItem = value; _FilterType = value; }
        }

        public double? FromValue
        {
            get { return GetValue(TextBox_Value_From); }
            set { TextBox_Value_From.Text = value == null ? string.Empty : value.ToString(); }
        }
        public bool IncludeFrom
        {
            // IsChecked.Value throws InvalidOperationException if the check box is in its
            // indeterminate (null) state.
            get { return CheckBox_Include_From.IsChecked.Value; }
            set { CheckBox_Include_From.IsChecked = value; }
        }

        public double? ToValue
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

        #region Method IFilterControl
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            // Resolves to DependencyObject.GetValue, because the private GetValue overload takes
            // only a TextBox.
            string fieldName = (string)GetValue(FilterControl.FieldNameProperty); Debug.Assert(fieldName != null);
            if (FilterType == DoubleFilterType.Range)
            {
                var hasFrom = FromValue.HasValue;
                var hasTo = ToValue.HasValue;
                if (!hasFrom && !hasTo) return false;
                var scopeFrom = IncludeFrom ? ">=" : ">";
                var scopeTo = IncludeTo ? "<=" : "<";
                var sub = new StringBuilder();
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
            else if (FilterType == DoubleFilterType.IsNull || FilterType == DoubleFilterType.IsNotNull)
            {
                // Null tests ignore both text boxes and add no parameter.
                page.Filter += string.Format(FilterType == DoubleFilterType.IsNull ? "{0}=null" : "{0}!=null", fieldName);
            }
            else
            {
                // Exactly and NotEqual filter by equality on the lower value alone (inequality for
                // NotEqual), which for doubles matches only exactly equal stored values.
                if (!FromValue.HasValue) return false;
                page.Filter += string.Format(FilterType == DoubleFilterType.NotEqual ? "{0}!=@{1}" : "{0}=@{1}", fieldName, page.FilterParams.Count);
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
        /// Uses double.TryParse with the current culture; empty or unparseable text yields null,
        /// which AddFilter treats as absent.
        /// </summary>
        private double? GetValue(TextBox txt)
        {
            double txtValue;
            return  double.TryParse(txt.Text, out txtValue) ? txtValue : (double?)null;
        }
        #endregion
    }
}
