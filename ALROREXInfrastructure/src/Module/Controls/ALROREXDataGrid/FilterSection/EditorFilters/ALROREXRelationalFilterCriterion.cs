using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Xceed.Wpf.DataGrid.FilterCriteria;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    /// <summary>
    /// Base of the grid's filter criteria that compare a row value with the entered Value; each
    /// filter mode (a member of an enum) gets its compare function from the filter attribute on
    /// that member.
    /// </summary>
    public abstract class ALROREXRelationalFilterCriterion : FilterCriterion
    {
        protected ALROREXRelationalFilterCriterion() { }

        protected ALROREXRelationalFilterCriterion(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public abstract bool IsMatch(object value);

        public virtual string ToExpression(CultureInfo culture)
        {
            return Convert.ToString(Value, culture);
        }

        /// <summary>
        /// The criterion as a predicate on the property: IsMatch applied to its value.
        /// </summary>
        public virtual Expression ToLinqExpression(IQueryable queryable, ParameterExpression parameterExpression, string propertyName)
        {
            Expression property = Expression.Convert(Expression.PropertyOrField(parameterExpression, propertyName), typeof(object));
            return Expression.Call(Expression.Constant(this), GetType().GetMethod("IsMatch", new[] { typeof(object) }), property);
        }

        /// <summary>
        /// Maps each member of the filter mode's enum to the compare function its
        /// IFilterAttribute&lt;TFunction&gt; gives; members without one are left out.
        /// </summary>
        protected IDictionary<TFilterType, TFunction> CreateDictionary<TFilterType, TFunction>(TFilterType filterType)
        {
            var dictionary = new Dictionary<TFilterType, TFunction>();
            Type enumType = filterType == null ? typeof(TFilterType) : filterType.GetType();
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = field.GetCustomAttributes(true).OfType<IFilterAttribute<TFunction>>().FirstOrDefault();
                if (attribute != null)
                    dictionary[(TFilterType)field.GetValue(null)] = attribute.GetCompareFunction();
            }
            return dictionary;
        }
    }
}
