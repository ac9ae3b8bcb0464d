/*
 * Reflection helpers for LINQ to SQL entities. One replaces null string column values with empty
 * strings, and the other turns a property-selector lambda into the property's name.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Reflection;

namespace DBMLHelper
{
    public static class EntityHelper
    {
        #region SetValue(PropertyName,Value)
        public static void SetValue(string PropertyName, Boolean value)
        {
        }
        #endregion

        #region EnsureNotInvalidNull(Entity)

        /// <summary>
        /// Kiểm tra những thuộc tính nào kiểu string mà khi gán vào đối tượng dối kiểu string Null thì gán nó thành String.Empty
        /// </summary>
        public static void EnsureNotInvalidNull<T>(T entity) where T : class
        {
            //Set những Property Kiểu String null thành String.Empty
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(entity);

            foreach (PropertyDescriptor pd in pdc)
            {
                // Only properties carrying a LINQ to SQL ColumnAttribute are touched, and the
                // indexer yields null when the attribute is absent.
                ColumnAttribute ca = (ColumnAttribute)pd.Attributes[typeof(ColumnAttribute)];

                if (ca == null)
                {
                    //ko phải column trong bảng
                }
                else
                {
                    object value = pd.GetValue(entity);

                    // Null values of any other type are left as they are.
                    if (value == null && pd.PropertyType == typeof(String))
                        pd.SetValue(entity, string.Empty);
                }
            }
        }

        #endregion

        #region GetProperyName

        public static string GetPropertyName<TObject, TPropertyType>(this
        Expression<Func<TObject, TPropertyType>> expressionPropertySelect)
        {
            Expression expression = expressionPropertySelect.Body;
            // A selector such as x => (object)x.Id wraps the member access in a Convert node,
            // which is unwrapped here.
            if (expression is UnaryExpression)
            {
                var unaryExp = expression as UnaryExpression;
                expression = unaryExp.Operand;
            }
            if (expression is MemberExpression)
            {
                var memberExp = (MemberExpression)expression;
                // Checked only in debug builds. In release, x => x.A.B still returns "B".
                System.Diagnostics.Debug.Assert((memberExp.Expression == expressionPropertySelect.Parameters[0] &&
                memberExp.Member.MemberType == MemberTypes.Property),
                "GetPropertyName must be used in format entity => entity.SomeProperty");

                return memberExp.Member.Name;
            }
            else
            {
                // In release builds a body that is not a member access simply returns an empty
                // string.
                System.Diagnostics.Debug.Fail(
                string.Format("Cannot get property from {0}", expressionPropertySelect.ToString()));
                return string.Empty;
            }
        }

        #endregion
    }
}
