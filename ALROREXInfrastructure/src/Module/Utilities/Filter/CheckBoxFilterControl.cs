/*
 * A tri-state check box that serves as a filter input. It reads its target field from the
 * FilterControl.FieldName attached property and appends an equality condition on that field.
 * AddFilter adds it to a string filter with positional parameters, and AddExpressionFilter adds it
 * as a LINQ lambda to a request's filter list. An indeterminate (null) box adds no condition in
 * either path. Value and FilterFieldName wrap their access to the control in
 * ActionItem.UIThreadCall.
 */
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Linq.Expressions;
using System.Diagnostics;
using Expression = System.Linq.Expressions.Expression;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public partial class CheckBoxFilterControl : CheckBox, IFilterControl
    {
        public CheckBoxFilterControl()
        {
            InitializeComponent();
        }

        public bool? Value
        {
            get
            {
                // The local is captured by the lambda and assigned inside it, and the getter
                // returns whatever the lambda stored.
                bool? bValue = null;
                ActionItem.UIThreadCall(() =>
                {
                    bValue = IsChecked;
                });
                return bValue;
            }
            set
            {
                ActionItem.UIThreadCall(() =>
                {
                    IsChecked = value;
                });
            }
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;
                ActionItem.UIThreadCall(() =>
                {
                    sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                });
                return sFieldName;
            }
        }

        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        public bool IsTheSame(object objCompare, System.Func<object, bool> funcAlwayFalseWhen)
        {
            // A boxed non-bool objCompare throws on this cast. A null objCompare becomes a null
            // bool?, which matches an indeterminate box.
            bool? btxtCompare = (bool?)objCompare;

            // The predicate receives the current Value. When it returns true, the method reports a
            // mismatch whatever objCompare holds.
            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen.Invoke(Value)) return false;

            return (btxtCompare == this.IsChecked);
        }

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string sFieldName = this.FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");
            // An indeterminate box returns false and leaves both Filter and FilterParams
            // untouched.
            if (this.IsChecked == null) return false;

            // The parameter placeholder is the current parameter count, so the first condition
            // yields "Field=@0" and is paired with FilterParams[0].
            page.Filter += string.Format("{0}=@{1}", sFieldName, page.FilterParams.Count);
            page.FilterParams.Add(this.Value);

            return true;
        }

        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2
        {
            Debug.Assert(requestInfo != null && requestInfo.Filter != null);

            string sFieldName = this.FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            // An indeterminate box returns false without adding anything to requestInfo.Filter.
            if (this.Value == null) return false;

            ParameterExpression param = Expression.Parameter(typeof(TEntity), "e");
            // The field name may be a dotted path, such as "Order.IsPaid", which the helper
            // resolves into a chain of member accesses.
            Expression propertyInfo = FilterControlHelper.GetExpressionMember(param, sFieldName);

            // The constant is typed bool. The helper unwraps nullable members through .Value, so
            // both sides of Equal match: a bool? field IsActive with the box checked yields e =>
            // e.IsActive.Value == true.
            ConstantExpression constantInfo = Expression.Constant(this.Value.Value, typeof(bool));

            Expression expression = null;
            expression = Expression.Equal(propertyInfo, constantInfo);
            requestInfo.Filter.Add(Expression.Lambda<System.Func<TEntity, bool>>(expression, param));

            return true;
        }

        public void ClearFilter()
        {
            // Resetting to null makes both AddFilter and AddExpressionFilter skip this control.
            IsChecked = null;
        }

        public bool IsInputValid
        {
            get
            {
                return true;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return !IsEnabled;
            }
            set
            {
                IsEnabled = !value;
            }
        }
    }
}
