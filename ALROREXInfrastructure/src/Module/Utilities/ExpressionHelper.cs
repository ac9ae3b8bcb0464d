/*
 * Turns a dotted property path such as "Customer.Name" into a typed lambda, order =>
 * (object)order.Customer.Name. It resolves each segment as a property of the type reached so far.
 */
using System;
using System.Reflection;
using System.Text;
using System.Linq.Expressions;


namespace ALROREX.Infrastructure.Module.Utilities
{
    public class ExpressionHelper
    {

        public static Expression<Func<TEntity,object>> ParseExpression<TEntity>(string path) where TEntity : class
        {
            Expression<Func<TEntity, object>> result = null;
            // A null or empty path returns null rather than throwing.
            if (!String.IsNullOrEmpty(path))
            {
                // The lambda parameter is named after the entity type in lower case, such as order
                // for Order. The name does not affect evaluation.
                ParameterExpression parameterExpression = Expression.Parameter(typeof(TEntity), typeof(TEntity).Name.ToLower());

                string[] propertyList = path.Split('.');
                if (propertyList.Length > 0)
                {
                    // Segments are trimmed and looked up as public properties by exact,
                    // case-sensitive name. An unknown first segment throws a plain Exception
                    // naming the segment and the type.
                    PropertyInfo propertyInfo = parameterExpression.Type.GetProperty(propertyList[0].Trim());
                    Expression expression;
                    if (propertyInfo != null)
                    {
                        expression = Expression.MakeMemberAccess(parameterExpression, propertyInfo);
                        for (int i = 1; i < propertyList.Length; i++)
                        {
                            // Each later segment resolves against the previous property's type, so
                            // a misspelled name or the empty segment in "A..B" throws.
                            propertyInfo = expression.Type.GetProperty(propertyList[i].Trim());
                            if (propertyInfo != null)
                                expression = Expression.MakeMemberAccess(expression, propertyInfo);
                            else
                                throw new Exception(String.Format("Unknow {0} in type {1}.", propertyList[i].Trim(), expression.Type.Name));
                        }
                        // Boxes value-type results so that any property type fits Func<TEntity,
                        // object>.
                        expression = Expression.Convert(expression, typeof(object));
                    }
                    else
                        throw new Exception(String.Format("Unknow {0} in type {1}.", propertyList[0].Trim(), parameterExpression.Type.Name));

                    result = Expression.Lambda<Func<TEntity, object>>(expression, parameterExpression);
                }

            }
            return result;
        }

    }
}
