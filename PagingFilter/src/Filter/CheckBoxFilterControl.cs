/*
 * Wraps a WPF CheckBox as a three-state boolean filter on the field named by the attached
 * FilterControl.FieldNameProperty. A checked or unchecked box adds an equality test on that field.
 * The indeterminate (null) state makes the string and expression builders add nothing. The same
 * state also drives IsTheSame and the predicate from GetFuncFilter, and ClearFilter puts the box
 * back into the null state.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Windows;
using System.Windows.Controls;

using PagingFilter.Reflector;
using PagingFilter.Filter;
using ThreadHelper;
using System.Diagnostics;

namespace PagingFilter.Filter
{
    public partial class CheckBoxFilterControl : CheckBox, IFilterControl
    {
        public CheckBoxFilterControl()
        {
            InitializeComponent();
        }

        public Nullable<bool> Value
        {
            get
            {
                Nullable<bool> Value = null;
                Value = this.IsChecked;
                return Value;
            }
            set
            {
                this.IsChecked = value;
            }
        }

        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;

                // GetValue on a DependencyObject must run on the thread that owns it, so the read
                // goes through RunInMainThread; the captured local is what is returned, and it
                // stays string.Empty if the delegate does not assign it.
                ThreadHelper.Runner.RunInMainThread(delegate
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

        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            // objCompare must be a bool or null, or this cast throws. Nullable equality means a
            // null control value matches only a null candidate: with Value null and objCompare
            // false the result is false.
            Nullable<bool> chkCompare = (Nullable<bool>)objCompare;

            if (funcAlwayFalseWhen != null && funcAlwayFalseWhen(this.Value)) return false;
            return chkCompare == Value;
        }

        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            string sFieldName = FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            if (!IsChecked.HasValue) return false;
            // The placeholder index is read from FilterParams.Count before the value is added, so
            // it names the slot that value lands in. For example, with two parameters already
            // present this appends IsActive=@2 and the value becomes index 2.
            page.Filter += string.Format("{0}=@{1}", sFieldName, page.FilterParams.Count);
            page.FilterParams.Add(this.Value);

            return true;
        }

        public Func<object, bool> GetFuncFilter()
        {
            string field = FilterControl.GetFieldName(this);

            Debug.Assert(!string.IsNullOrEmpty(field), "CheckBoxFilterControl must be set FieldName");

            return obj => obj != null && IsTheSame(ReflectorHelper.GetProperty(obj, FilterControl.GetFieldName(this)));
        }

        public bool AddExpressionFilter<TEntity>(Shared.Filter.FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            Debug.Assert(filterInfo != null);

            string sFieldName = FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            if (!Value.HasValue) return false;

            ParameterExpression param = filterInfo.Param;
            Expression memberExpression = FilterControlHelper.GetExpressionMember(param, sFieldName);
            // Expression.Equal needs both sides to have the same type, so the mapped member must
            // be a plain bool to compare against this bool constant.
            Expression constant = Expression.Constant(Value.Value, typeof(bool));

            //Tạo điều kiện filter:
            Expression equalExpression = null;
            equalExpression = Expression.Equal(memberExpression, constant);

            //Tham số của func filter:
            ParameterExpression[] parameterExpressions = { param };

            //Add vào Expression collection
            filterInfo.Add(Expression.Lambda<Func<TEntity, bool>>(equalExpression, parameterExpressions));

            return true;
        }

        public void ClearFilter()
        {
            this.IsChecked = null;
        }

        public bool IsInputValid
        {
            get { return true; }
        }

        public bool IsReadOnly
        {
            get { return !this.IsEnabled; }
            set { this.IsEnabled = !value; }
        }
    }
}
