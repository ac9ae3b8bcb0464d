/*
 * Turns a dotted property path into a lambda expression that reads that property chain from a
 * TEntity and returns it boxed as object. Each segment is trimmed and looked up as a public
 * property on the type reached so far, and the member accesses are chained into one body. For
 * example "Customer.Address.City" on Order yields order => (object)order.Customer.Address.City. A
 * null or empty path gives null, and any unknown segment throws.
 */
using System;
using System.Text;
using System.Linq.Expressions;
using System.Reflection;

namespace ElvaDex.Utilities {
    public class ExpressionHelper {
        public static Expression<Func<TEntity, object>> ParseExpression<TEntity>(string path) where TEntity : class {
            Expression<Func<TEntity, object>> lambda = null;

            if (!string.IsNullOrEmpty(path)) {
                // The parameter name only labels the lambda, e.g. "order" for Order, and plays no
                // part in the property lookup.
                ParameterExpression parameter = Expression.Parameter(typeof(TEntity), typeof(TEntity).Name.ToLower());
                string[] expressionProps = path.Split('.');
                PropertyInfo pInfo = null;

                if (expressionProps.Length > 0) {
                    // get first property info
                    pInfo = parameter.Type.GetProperty(expressionProps[0].Trim());
                    Expression bodyExpressionMember; // this will be used to iteration chain properties
                    // this invoke happenn if main parameter isn't fault in type.GetProperty
                    if (pInfo != null) {
                        bodyExpressionMember = Expression.MakeMemberAccess(parameter, pInfo);
                        for (int i = 1; i < expressionProps.Length; i++) {
                            pInfo = bodyExpressionMember.Type.GetProperty(expressionProps[i].Trim());
                            if (pInfo != null) {
                                // compose lambda
                                bodyExpressionMember = Expression.MakeMemberAccess(bodyExpressionMember, pInfo);
                            } else {
                                throw new Exception(string.Format("Unknow {0} in type {1}.", expressionProps[i].Trim(), bodyExpressionMember.Type.Name));
                            }
                        }

                        // Convert boxes value-type results such as int so the body fits
                        // Func<TEntity, object>.
                        bodyExpressionMember = Expression.Convert(bodyExpressionMember, typeof(object));
                    } else {
                        throw new Exception(string.Format("Unknow {0} in type {1}.", expressionProps[0].Trim(), parameter.Type.Name));
                    }

                    lambda = Expression.Lambda<Func<TEntity, object>>(bodyExpressionMember, parameter);
                }
            }

            return lambda;
        }
    }
}
