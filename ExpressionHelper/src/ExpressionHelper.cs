/*
 * Converts between property-selector lambdas and dotted property-path strings. GetPropertyName
 * reads the member name out of a selector such as x => x.Name, and ParseExpression goes the other
 * way, chaining property accesses from a path such as "Address.City" into a Func<TEntity, object>
 * lambda. The two methods share no state.
 */
namespace ExpressionHelper
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;

    public static class ExpressionHelper
    {
        public static string GetPropertyName<TObject, TPropertyType>
            (this Expression<Func<TObject, TPropertyType>> expressionPropertySelect)
        {
            Expression exprBody = expressionPropertySelect.Body;
            // A selector typed to return object wraps a value-type property in a Convert node, so
            // unwrap it to reach the member access.
            if (exprBody is UnaryExpression)
            {
                var u = exprBody as UnaryExpression;
                exprBody = u.Operand;
            }
            if (exprBody is MemberExpression)
            {
                var m = (MemberExpression)exprBody;
                // Debug.Assert checks only in debug builds; in release a nested selector like x =>
                // x.A.B still returns the last name, "B".
                Debug.Assert(
                    m.Expression == expressionPropertySelect.Parameters[0] &&
                    m.Member.MemberType == MemberTypes.Property,
                    "GetPropertyName must be used in format entity => entity.SomeProperty");
                return m.Member.Name;
            }
            // Any other body fails in debug builds and yields an empty string in release.
            Debug.Fail(
                string.Format("Cannot get property from {0}", expressionPropertySelect.ToString()));
            return string.Empty;
        }

        public static Expression<Func<TEntity, object>> ParseExpression<TEntity>(string path) where TEntity : class
        {
            Expression<Func<TEntity, object>> expression = null;
            if (!String.IsNullOrEmpty(path))
            {
                ParameterExpression pe = Expression.Parameter(typeof(TEntity), typeof(TEntity).Name.ToLower());
                var pathes = path.Split('.');
                PropertyInfo s = null;
                if (pathes.Length > 0)
                {
                    // Trimming lets "Address . City" resolve the same as "Address.City";
                    // GetProperty matches names case-sensitively.
                    s = pe.Type.GetProperty(pathes[0].Trim());
                    if (s != null)
                    {
                        Expression body = Expression.MakeMemberAccess(pe, s);
                        for (int i = 1; i < pathes.Length; i++)
                        {
                            // Each segment is looked up on the type produced by the previous step,
                            // so City is searched on the Address property's type.
                            s = body.Type.GetProperty(pathes[i].Trim());
                            if (s != null)
                                body = Expression.MakeMemberAccess(body, s);
                            else
                                throw new Exception(string.Format("Unknow {0} in type {1}.", pathes[i].Trim(), body.Type.Name));
                        }
                        // Boxes value-type results so the body fits the object return type.
                        body = Expression.Convert(body, typeof(object));
                        expression = Expression.Lambda<Func<TEntity, object>>(body, pe);
                    }
                    else
                        throw new Exception(string.Format("Unknow {0} in type {1}.", pathes[0].Trim(), pe.Type.Name));
                }
            }
            // Null or empty paths return null, while unknown segments throw instead.
            return expression;
        }
    }
}
