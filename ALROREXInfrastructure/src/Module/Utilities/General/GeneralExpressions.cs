using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.SqlClient;
using System.Collections;
using System.Reflection;

namespace ALROREX.Infrastructure.Module.Utilities.General
{
    public class GeneralExpressions
    {
        /// <summary>
        /// Returns a expression evaluates e => 'sFieldName' == 'list.item1' || 'sFieldName' == 'list.item2'...
        /// </summary>
        /// <typeparam name="T">The type T must be an enity from the DAL assembly</typeparam>
        /// <param name="sFieldName">The member to select</param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static Expression<Func<T, bool>> ExpressionInList<T, TIN>(
            string sFieldName, IEnumerable<TIN> list, TIN invalidValue)
        {
            Expression expression = null;

            ParameterExpression paramExpr = Expression.Parameter(typeof(T), "e");

            ParameterExpression[] parameters = new ParameterExpression[] { paramExpr };

            Expression enumFieldExpr = ALROREX.Infrastructure.Module.Utilities.Filter.FilterControlHelper.GetExpressionMember(paramExpr, sFieldName);

            if (list != null)
            {
                Expression value = Expression.Constant(invalidValue, typeof(TIN));
                Expression expr = Expression.Equal(enumFieldExpr, value);
                expression = expression == null ? expr : Expression.OrElse(expression, expr);

                foreach (TIN item in list)
                {
                    //In order to save a unique identifier value as string use, i.e.
                    //item.ToString()
                    value = (Object)item == null ? null : Expression.Constant(item, typeof(TIN));
                    expr = Expression.Equal(enumFieldExpr, value);
                    expression = expression == null ? expr : Expression.OrElse(expression, expr);
                }
            }

            return expression == null ? null : Expression.Lambda<Func<T, bool>>(expression, parameters);
        }
    }
}
