/*
 * Turns a multi-selection list box into a filter on one named entity field, where a row matches if
 * it equals any selected value. AddExpressionFilter builds a LINQ predicate for a FilterRequest by
 * OR-ing one equality test per selected item. AddFilter appends the same condition as text to
 * PageFilterInfo.Filter and pushes each item's value, fetched by SelectorHelper.GetValueFromItem,
 * into the shared FilterParams list, numbering placeholders from that list's current count. Both
 * read the field name from the attached FilterControl.FieldNameProperty value. The Delete key and
 * the "Set null" context menu clear the selection, while the in-memory comparison members throw
 * NotSupportedException.
 */
namespace PagingFilter.Filter
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using Expression = System.Linq.Expressions.Expression;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Shared.Filter;

    /// <summary>
    /// Interaction logic for MultiCategoryFilterControl.xaml
    /// </summary>
    public partial class MultiCategoryFilterControl : ListBox, IFilterControl
    {
        public MultiCategoryFilterControl()
        {
            InitializeComponent();
            // Each Loaded event builds a fresh context menu and replaces the one set before.
            this.Loaded += new RoutedEventHandler(this.MultiCategoryFilterControl_Loaded);
            this.KeyDown += new KeyEventHandler(this.MultiCategoryFilterControl_KeyDown);
        }

        /// <summary>
        /// Only Delete is acted on, through the same ClearFilter path as the Set null menu item;
        /// e.Handled is left unset for every key.
        /// </summary>
        private void MultiCategoryFilterControl_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Delete:
                    this.ClearFilter();
                    break;
            }
        }

        private void MultiCategoryFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetContextMenu();
        }

        private void SetContextMenu()
        {
            ContextMenu menu = new ContextMenu();
            MenuItem menuNull = new MenuItem();
            menuNull.Header = "Set null";
            menu.Items.Add(menuNull);

            this.ContextMenu = menu;
            menuNull.Click += new RoutedEventHandler(this.menuNull_Click);
        }

        private void menuNull_Click(object sender, RoutedEventArgs e)
        {
            this.ClearFilter();
        }

        /// <summary>
        /// Gets FilterFieldName.
        /// </summary>
        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;

                // The attached FieldName value is read inside ThreadHelper.Runner.RunInMainThread
                // and copied out through the captured local, so the getter returns an empty string
                // if the lambda has not assigned it.
                ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
                    });

                return sFieldName;
            }
        }

        public bool AddExpressionFilter<TEntity>(FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            // With nothing selected the method returns true without adding a predicate, whereas
            // AddFilter returns false in that case.
            if (this.SelectedValue == null)
            {
                return true;
            }

            Debug.Assert(filterInfo != null);
            string sFieldName = this.FilterFieldName;

            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");
            Type fieldType = null;
            Type propertyType = null;

            Type thisType = typeof(TEntity);

            FieldInfo fieldInfo = thisType.GetField(sFieldName);
            if (fieldInfo != null)
            {
                propertyType = fieldType = fieldInfo.FieldType;
            }

            // The property lookup runs after the field lookup, so if both exist with this name the
            // property's type wins.
            PropertyInfo propertyInfo = thisType.GetProperty(sFieldName);
            if (propertyInfo != null)
            {
                propertyType = fieldType = propertyInfo.PropertyType;
            }

            Debug.Assert(fieldType != null, "FieldName is not valid");

            ParameterExpression param = filterInfo.Param;

            Expression member = FilterControlHelper.GetExpressionMember(param, sFieldName);

            // A type with a HasValue property, such as Nullable<int>, is unwrapped: propertyType
            // becomes the type of its Value property (int here) and types each constant below,
            // while fieldType keeps the nullable type.
            if (fieldType.GetProperty("HasValue") != null)
            {
                propertyInfo = fieldType.GetProperty("Value");

                if (propertyInfo != null)
                {
                    propertyType = propertyInfo.PropertyType;
                }
            }

            Expression right = null;
            Expression sub = null;
            Expression result = null;

            // A value-type item is used as the constant directly and must already be of
            // propertyType; a reference item contributes its SelectedValuePath property, and a
            // null value there adds no test.
            foreach (object item in this.SelectedItems)
            {
                right = null;
                Type itemType = item.GetType();
                if (itemType.IsValueType)
                {
                    Debug.Assert(itemType == propertyType);
                    right = Expression.Constant(item, propertyType);
                }
                else
                {
                    Debug.Assert(!string.IsNullOrEmpty(this.SelectedValuePath), "MultiFilter must set SelectedValuePath property");
                    propertyInfo = itemType.GetProperty(this.SelectedValuePath);
                    Debug.Assert(propertyInfo != null);
                    object itemValue = propertyInfo.GetValue(item, null);
                    if (itemValue != null)
                        right = Expression.Constant(itemValue, propertyType);
                }

                if (right != null)
                {
                    sub = Expression.Equal(member, right);

                    // Tests chain left to right, so items a, b, c give ((field == a) || (field ==
                    // b)) || (field == c).
                    result = result != null ? Expression.OrElse(result, sub) : sub;
                }
            }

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

            string sSelectedValuePath = this.SelectedValuePath;
            if (this.SelectedItems == null || this.SelectedItems.Count == 0)
                return false; //all can add

            StringBuilder oSeletedValues = new StringBuilder();

            for (int iIndexItem = 0; iIndexItem < this.SelectedItems.Count; iIndexItem++)
            {
                if (iIndexItem > 0)
                    oSeletedValues.Append(" || ");

                // The placeholder number is the FilterParams count before the value is added, so
                // it indexes that value: field Status, two items and three existing parameters
                // give "Status=@3 || Status=@4".
                oSeletedValues.AppendFormat("{0}=@{1}", sFieldName, page.FilterParams.Count);
                page.FilterParams.Add(SelectorHelper.GetValueFromItem(sSelectedValuePath, this.SelectedItems[iIndexItem]));
            }

            // Parentheses depend on the whole FilterParams count, including values added earlier;
            // an empty list and one item leave "Status=@0" bare.
            page.Filter += page.FilterParams.Count >= 2 ? string.Format("({0})", oSeletedValues) : oSeletedValues.ToString();
            return true;
        }

        public void ClearFilter()
        {
            // Setting SelectedItem to null empties the selection, after which AddExpressionFilter
            // adds nothing and AddFilter returns false.
            this.SelectedItem = null;
        }

        public bool IsTheSame(object objCompare)
        {
            throw new NotSupportedException();
        }

        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            throw new NotSupportedException();
        }

        public Func<object, bool> GetFuncFilter()
        {
            throw new NotSupportedException();
        }
    }
}
