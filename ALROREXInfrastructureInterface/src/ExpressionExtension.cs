/*
 * Turns a lambda that selects a property into the property's name, so x => x.Title gives "Title".
 * GetPropertyName takes a lambda typed to the property's own type. GetPropertyNameU takes one
 * typed to return object, and first strips the Convert node that the compiler adds when it boxes a
 * value-type property. The shape checks are Debug.Assert only, so release builds skip them; there
 * a body that is not a member access fails at the cast with an InvalidCastException.
 */
using System;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Reflection;

namespace ALROREX.Infrastructure.Interface
{
    public static class ExpressionExtension
    {
        public static string GetPropertyName<TObject, TPropertyType>(this Expression<Func<TObject, TPropertyType>> expressionPropertySelect)
        {
            var member = expressionPropertySelect.Body;
            Debug.Assert(member is MemberExpression, "GetPropertyName must be used in format entity => entity.SomeProperty");
            var memberExpression = (MemberExpression)member;
            // The member must be read directly off the lambda's parameter and must be a property,
            // so x => x.A.B or a field read fails this check.
            Debug.Assert(memberExpression.Expression == expressionPropertySelect.Parameters[0] &&
                         memberExpression.Member.MemberType == MemberTypes.Property,
                "GetPropertyName must be used in format entity => entity.SomeProperty");

            return memberExpression.Member.Name;
        }
        /// <summary>
        /// if Select is a unary expression, this is the method to use to extract property name from it
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="expressionPropertySelect"></param>
        /// <returns></returns>
        public static string GetPropertyNameU<TObject>(this Expression<Func<TObject, Object>> expressionPropertySelect)
        {
            var expressionunconvert = expressionPropertySelect.Body;
            // For x => x.Count with an int Count, boxing to object makes the body
            // Convert(x.Count), and its operand holds the member access; a reference-type property
            // has no wrapper, and the body is used as it is.
            var unary = expressionunconvert as UnaryExpression;
            if (unary != null)
            {
                Debug.Assert(unary.NodeType == ExpressionType.Convert, "GetProperty must be used in format entity => entity.SomeProperty");
                expressionunconvert = unary.Operand;
            }
            Debug.Assert(expressionunconvert is MemberExpression, "GetProperty must be used in format entity => entity.SomeProperty");
            var memberExpression = (MemberExpression)expressionunconvert;
            // The same check as GetPropertyName, applied after any Convert has been removed.
            Debug.Assert(memberExpression.Expression == expressionPropertySelect.Parameters[0] &&
                         memberExpression.Member.MemberType == MemberTypes.Property,
                "GetProperty must be used in format entity => entity.SomeProperty");

            return memberExpression.Member.Name;
        }
    }
}
