/*
 * A ComboBox that filters one field by equality with its selected entry. AddFilter appends
 * "field=@n" using SelectedValue, or the displayed SelectionBoxItem when SelectedValue is null.
 * IsTheSame compares the record and the selection as integers. The Delete key and the "Set null"
 * menu both clear the selection, which turns the filter off.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Utilities.Filter;
using Utilities.Reflector;
using System.Diagnostics;
using System.Windows.Input;

namespace Utilities.Filter
{
    public partial class SingleCategoryFilterControl : ComboBox, IFilterControl
    {        
        [Obsolete("Sử dụng FilterControl at PagingFilter.Filter")]
        public SingleCategoryFilterControl()
        {
            InitializeComponent();
          
            // Implicit styles are looked up by exact type, so a ComboBox style from resources
            // would not reach this subclass. Basing a local style on it carries that look over.
            var style = new Style();
            style.TargetType = typeof(SingleCategoryFilterControl);
            style.BasedOn = this.FindResource(typeof(ComboBox)) as Style;

            this.Style = style;
            this.Loaded += new RoutedEventHandler(SingleCategoryFilterControl_Loaded);
            this.PreviewKeyDown += new KeyEventHandler(SingleCategoryFilterControl_PreviewKeyDown);
        }

        void SingleCategoryFilterControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete is handled, and the event is not marked handled, so the ComboBox still
            // receives the key.
            switch (e.Key)
            {
                case Key.Delete:
                    this.ClearFilter();
                    break;
            }
        }

        void SingleCategoryFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetContextMenu();
        }

        private void SetContextMenu()
        {
            ContextMenu contextMenu = new ContextMenu();
            MenuItem menuNull = new MenuItem();
            menuNull.Header = "Set null";
            contextMenu.Items.Add(menuNull);
            this.ContextMenu = contextMenu;
            menuNull.Click += new RoutedEventHandler(menuNull_Click);
        }

        private void menuNull_Click(object sender, RoutedEventArgs e)
        {
            this.ClearFilter();
        }

        #region IFilterControl Members
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            string sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            // With no selection there is no filter, so nothing is appended.
            if (this.SelectedItem == null) return false;
            StringBuilder sbAdd = new StringBuilder();
            // The index equals the parameter count before Add, so it names the value added on the
            // next line.
            sbAdd.AppendFormat("{0}=@{1}", sFieldName, page.FilterParams.Count);
            page.FilterParams.Add(this.SelectedValue != null ? this.SelectedValue : this.SelectionBoxItem);
            page.Filter += sbAdd.ToString();
            return true;
        }

        public void ClearFilter()
        {
            // A null SelectedItem also makes SelectedValue null, so IsTheSame then accepts every
            // integer record.
            this.SelectedItem = null;
        }

        #endregion

        #region IFilterControl Members


        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// Exposes SelectedValue, not the selected item, so it depends on SelectedValuePath when
        /// one is set.
        /// </summary>
        public object Value
        {
            get { return this.SelectedValue; }
            set { this.SelectedValue = value; }
        }

        /// <summary>
        /// Records whose value is not an integer never match, even when no filter is set; enum
        /// values count by their numeric value. A null record value throws on ToString.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            int intCompare;
            // Convert.ToInt32 reads an enum by its underlying value and throws OverflowException
            // if the value does not fit an int.
            if (objCompare is Enum) intCompare = Convert.ToInt32(objCompare);
            else if (int.TryParse(objCompare.ToString(), out intCompare) == false) return false;
            // The rule is given the selected value, not the record's value.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(Value) == true) return false;
            if (Value == null) return true;
            int value;
            // A selection that is neither an enum nor integer text makes every record fail.
            if (Value is Enum) value = Convert.ToInt32(Value);
            else if (int.TryParse(Value.ToString(), out value) == false) return false;
            return intCompare == value;
        }

        #endregion
    }
}
