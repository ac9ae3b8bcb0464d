/*
 * A combo box that acts as a single-value filter. The selected value becomes either a
 * parameterised text condition appended to a page filter or an equality lambda added to a typed
 * request's filter list. The Delete key and the "Set null" context menu item both clear the
 * selection. With no selection, AddFilter adds nothing and returns false, and AddExpressionFilter
 * adds nothing and returns true. The field name comes from the FilterControl.FieldNameProperty
 * value set on this control, and IsTheSame compares values as integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls.Primitives;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows;
using System.Diagnostics;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Reflection;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    /// <summary>
    /// Interaction logic for SingleCategoryFilterControl.xaml
    /// </summary>
    public partial class SingleCategoryFilterControl : ComboBox, IFilterListControl, IFilterControl
    {
        public SingleCategoryFilterControl()
        {
            InitializeComponent();
            // Loaded can fire more than once in WPF, and each time the context menu is rebuilt and
            // replaces the previous one.
            this.Loaded += new RoutedEventHandler(SingleCategoryFilterControl_Loaded);
            this.PreviewKeyDown += SingleCategoryFilterControl_PreviewKeyDown;
        }

        void SingleCategoryFilterControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Delete is handled, and e.Handled is left false, so the key still reaches the
            // ComboBox.
            switch (e.Key)
            {
                case System.Windows.Input.Key.Delete:
                    ClearFilter();
                    break;
            }
        }

        void SingleCategoryFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetContextMenu();
        }

        private void SetContextMenu()
        {
            System.Windows.Controls.ContextMenu r_cm = new System.Windows.Controls.ContextMenu();

            System.Windows.Controls.MenuItem menuNull = new System.Windows.Controls.MenuItem();
            menuNull.Header = "Set null";

            r_cm.Items.Add(menuNull);

            this.ContextMenu = r_cm;

            menuNull.Click += new RoutedEventHandler(menuNull_Click);
        }

        void menuNull_Click(object sender, RoutedEventArgs e)
        {
            ClearFilter();
        }


        #region IFilterControl Members

        public string FilterFieldName
        {
            get 
            {
                string sFieldName = string.Empty;
                // The value is copied out through the captured local, which is returned as it
                // stands and stays empty if the delegate has not run by the time the getter
                // returns.
                ActionItem.UIThreadCall(() => {
                    sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                });
                return sFieldName;
            }
        }

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string fieldName = FilterFieldName;
            Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");

            if (SelectedItem == null)
            {
                return false;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}=@{1}", fieldName, page.FilterParams.Count);
            // Falls back to SelectionBoxItem when SelectedValue is null.
            page.FilterParams.Add((SelectedValue != null ? SelectedValue : SelectionBoxItem));

            page.Filter += sb.ToString();

            return true;
        }

        public void ClearFilter()
        {
            SelectedItem = null;
        }

        /// <summary>
        /// Returns true without adding anything when nothing is selected. It returns false only
        /// when the field name does not resolve to a member of TEntity.
        /// </summary>
        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2
        {
            if (SelectedValue == null)
            {
                return true;
            }

            Debug.Assert(requestInfo != null && requestInfo.Filter != null);

            string fieldName = FilterFieldName;
            Debug.Assert(fieldName != null, "Please set FieldName for this filterControl");

            Type memberType = null, tp = null;
            Type ctxType = typeof(TEntity);

            tp = memberType = FilterControlHelper.GetTypeMember(ctxType, fieldName);
            Debug.Assert(memberType != null, "FieldName is not valid");

            if (memberType == null)
                return false;

            // Define object
            ParameterExpression pe = Expression.Parameter(ctxType, "e");
            Expression me = FilterControlHelper.GetExpressionMember(pe, fieldName);

            PropertyInfo value;
            // A member type that has a HasValue property is treated as nullable, and the constant
            // takes the type of its Value property. For an int? member, tp becomes int.
            if (memberType.GetProperty("HasValue") != null)
            {
                value = memberType.GetProperty("Value");
                if (value != null)
                {
                    tp = value.PropertyType;
                }
            }
            // SelectedValue must be assignable to tp, otherwise Expression.Constant throws
            // ArgumentException.
            Expression vl = Expression.Constant((SelectedValue), tp);
            Expression e = Expression.Equal(me, vl);
            ParameterExpression[] pes = new ParameterExpression[] { pe };

            // Adds the lambda e => e.<field> == value, with a single parameter named e.
            requestInfo.Filter.Add(Expression.Lambda<Func<TEntity, bool>>(e, pes));

            return true;
        }

        public bool IsInputValid
        {
            // The only input is a pick from the list, and having no pick is also accepted.
            get { return true; }
        }

        /// <summary>
        /// The explicit interface property maps to ComboBox.IsReadOnly.
        /// </summary>
        bool IFilterControl.IsReadOnly
        {
            get
            {
                return IsReadOnly;
            }
            set
            {
                IsReadOnly = value;
            }
        }

        #endregion

        #region IFilterControl Members

        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        public object Value
        {
            get
            {
                return SelectedValue;
            }
            set
            {
                SelectedValue = value;
            }
        }

        #endregion

        #region IFilterControl Members

        /// <summary>
        /// Both sides are read as int (enum values by their numeric value), and text that does
        /// not parse counts as 0. So "5" matches 5.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {   
            // objCompare must not be null, because ToString is called on it outside the Enum
            // branch.
            int comparesrc;
            if (objCompare is Enum)
                comparesrc = Convert.ToInt32(objCompare);
            else
                int.TryParse(objCompare.ToString(), out comparesrc);

            // The veto runs before the null check, so it can return false even when nothing is
            // selected.
            if (funcAlwayFalseWhen != null)
                if (funcAlwayFalseWhen(Value))
                    return false;

            // An empty selection matches any value.
            if (Value == null)
                return true;

            int enum2int;
            if (Value is Enum)
                enum2int = Convert.ToInt32(Value);
            else
                int.TryParse(Value.ToString(), out enum2int);

            // For example, if Value is an enum member whose number is 3, then "3" matches. If
            // objCompare is "abc", it reads as 0 and matches only a Value that reads as 0.
            return comparesrc == enum2int;
        }

        #endregion

        #region IFilterControl Members

        public void SetItemSource(System.Collections.IEnumerable source)
        {
            ItemsSource = source;
        }
        #endregion
    }
}
