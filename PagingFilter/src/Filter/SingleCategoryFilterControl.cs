/*
 * Turns a ComboBox selection into a single-value equality filter on the field named by
 * FilterControl.FieldNameProperty. The filter is emitted either as a parameterized string for
 * PageFilterInfo or as a LINQ lambda for FilterRequest. An empty selection means no filter, and
 * both the Delete key and the context menu's Set null item reach that state through ClearFilter.
 * IsTheSame gives an in-memory check that compares the selection and the candidate by their
 * integer values.
 */
#define DEBUG

using System;
using System.Data.SqlClient;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using PagingFilter.Filter;

using ThreadHelper;
using System.Diagnostics;

namespace PagingFilter.Filter
{
    public partial class SingleCategoryFilterControl : ComboBox, IFilterControl
    {
        public SingleCategoryFilterControl()
        {
            InitializeComponent();

            // WPF does not apply an implicit style keyed on typeof(ComboBox) to this derived type,
            // so a style based on it is built and set here. FindResource throws if no such
            // resource can be found.
            Style controlStyle = new Style()
            {
                TargetType = typeof(SingleCategoryFilterControl),
                BasedOn = FindResource(typeof(ComboBox)) as Style
            };
            Style = controlStyle;

            Loaded += SingleCategoryFilterControl_Loaded;
            PreviewKeyDown += SingleCategoryFilterControl_PreviewKeyDown;
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so this control sees Delete before any focused child element
        /// handles it.
        /// </summary>
        private void SingleCategoryFilterControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Delete:
                    ClearFilter();
                    break;
            }
        }

        private void SingleCategoryFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            //---------------Set context menu ----------------------
            SetContextMenu();
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;

                ThreadHelper.Runner.RunInMainThread(delegate
                    {
                        sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                    });

                return sFieldName;
            }
        }

        private void SetContextMenu()
        {
            // The menu is rebuilt on every Loaded event, replacing the previous one.
            ContextMenu contextMenu = new ContextMenu();

            MenuItem itemNull = new MenuItem();
            itemNull.Header = "Set null";
            contextMenu.Items.Add(itemNull);
            this.ContextMenu = contextMenu;

            itemNull.Click += new RoutedEventHandler(menuNull_Click);
        }

        private void menuNull_Click(object sender, RoutedEventArgs e)
        {
            ClearFilter();
        }

        public bool AddExpressionFilter<TEntity>(Shared.Filter.FilterRequest<TEntity> filterInfo) where TEntity: class
        {
            // With nothing selected this returns true without adding an expression.
            if (this.SelectedValue == null) return true;
            Debug.Assert(filterInfo != null);

            string sFieldName = FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            Type typeProperty = null;
            Type typeValue = null;

            Type typeParent = typeof(TEntity);
            // typeValue starts as the member type and is narrowed below for nullable members.
            typeValue = typeProperty = FilterControlHelper.GetTypeMember(typeParent, sFieldName);
            Debug.Assert(typeProperty != null, "FieldName is not valid");
            if (typeProperty == null) return false;

            ParameterExpression param = filterInfo.Param;
            Expression memberExpression = FilterControlHelper.GetExpressionMember(param, sFieldName);
            // A HasValue property marks a Nullable<T> member, and its Value property gives T, so
            // an int? field yields an int constant. Expression.Constant throws unless
            // SelectedValue is of that type.
            if (typeProperty.GetProperty("HasValue") != null)
            {
                PropertyInfo info = typeProperty.GetProperty("Value");
                if (info != null)
                {
                    typeValue = info.PropertyType;
                }
            }

            // Expression Value To Compare
            Expression constant = Expression.Constant(this.SelectedValue, typeValue);

            //Tạo điều kiện filter:
            Expression equalExpression = Expression.Equal(memberExpression, constant);

            //Tham số của func filter:
            ParameterExpression[] parameterExpressions = { param };

            //Add vào Expression collection
            filterInfo.Add(Expression.Lambda<Func<TEntity, bool>>(equalExpression, parameterExpressions));

            return true;
        }

        //----------------IFilterControl---------------

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            if (SelectedItem == null) return false;

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}=@{1}", sFieldName, page.FilterParams.Count);
            // The index comes from FilterParams.Count before the Add, matching the slot the value
            // takes. When SelectedValue is null, SelectionBoxItem, the item shown in the box, is
            // sent instead.
            page.FilterParams.Add(this.SelectedValue != null ? this.SelectedValue : SelectionBoxItem);
            page.Filter += sb.ToString();
            return true;
        }

        public void ClearFilter()
        {
            this.SelectedItem = null;
        }

        //-----------

        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// Setting this assigns SelectedValue, so WPF selects the item whose selected value equals
        /// the argument.
        /// </summary>
        public object Value { get { return this.SelectedValue; } set { this.SelectedValue = value; } }

        /// <summary>
        /// objCompare must parse as an int (an enum counts by its numeric value), or it never
        /// matches. An empty selection matches every row unless funcAlwayFalseWhen rejects the
        /// current value first.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            int iChecked;
            // objCompare.ToString() is called for any value that is not an enum, so a null
            // objCompare throws here. For example, objCompare "7" parses to 7 and matches a
            // selected enum member whose numeric value is 7.
            if (objCompare is Enum) iChecked = Convert.ToInt32(objCompare);
            else if (!int.TryParse(objCompare.ToString(), out iChecked)) return false;

            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(this.Value)) return false;

            if (Value == null) return true;

            int current;

            // A selected value that is not an int or an enum matches nothing.
            if (Value is Enum) current = Convert.ToInt32(Value);
            else if (!int.TryParse(Value.ToString(), out current)) return false;

            return iChecked == current;
        }


        public Func<object, bool> GetFuncFilter()
        {
            throw new NotImplementedException();
        }
    }
}
