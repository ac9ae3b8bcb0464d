using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers
{
    /// <summary>
    /// Turns an expression tree into its serializable form, node by node. The Visit methods can be
    /// overridden to change what a node becomes (see ALROREXExpressionConverter).
    /// </summary>
    public class ExpressionConverter
    {
        private readonly Expression m_expression;
        private readonly Dictionary<ParameterExpression, SerializableParameterExpression> hashParameters
            = new Dictionary<ParameterExpression, SerializableParameterExpression>();

        public ExpressionConverter(Expression expression)
        {
            m_expression = expression;
        }

        /// <summary>
        /// Converts the expression given to the constructor.
        /// </summary>
        public object Visit()
        {
            return Visit(m_expression);
        }

        /// <exception cref="NotSupportedException">A kind of node that has no serializable form.</exception>
        public object Visit(Expression expression)
        {
            if (expression == null)
                return null;

            switch (expression)
            {
                case BinaryExpression e: return VisitBinaryExpression(e);
                case UnaryExpression e: return VisitUnaryExpression(e);
                case ConstantExpression e: return VisitConstantExpression(e);
                case ParameterExpression e: return VisitParameterExpression(e);
                case MemberExpression e: return VisitMemberExpression(e);
                case MethodCallExpression e: return VisitMethodCallExpression(e);
                case LambdaExpression e: return VisitLambdaExpression(e);
                case NewExpression e: return VisitNewExpression(e);
                case MemberInitExpression e: return VisitMemberInitExpression(e);
                case NewArrayExpression e: return VisitNewArrayExpression(e);
                case ConditionalExpression e: return VisitConditionalExpression(e);
                default:
                    throw new NotSupportedException(string.Format("Expression {0} ({1}) cannot be made serializable", expression, expression.NodeType));
            }
        }

        public SerializableExpression Convert(Expression expression)
        {
            return (SerializableExpression)Visit(expression);
        }

        public T Convert<T>(Expression expression) where T : SerializableExpression
        {
            return (T)Visit(expression);
        }

        public ReadOnlyCollection<T> ConvertCollection<T>(IEnumerable expressions) where T : SerializableExpression
        {
            return expressions.Cast<Expression>().Select(e => (T)Visit(e)).ToList().AsReadOnly();
        }

        protected virtual object VisitBinaryExpression(BinaryExpression expression)
        {
            return new SerializableBinaryExpression(expression, this);
        }

        protected virtual object VisitUnaryExpression(UnaryExpression expression)
        {
            return new SerializableUnaryExpression(expression, this);
        }

        protected virtual object VisitConstantExpression(ConstantExpression expression)
        {
            return new SerializableConstantExpression(expression, this);
        }

        /// <summary>
        /// Every use of one parameter becomes the same object, so a change to its HashCode (as
        /// FilterRequest makes to join filters) holds for the whole tree.
        /// </summary>
        protected virtual object VisitParameterExpression(ParameterExpression expression)
        {
            SerializableParameterExpression parameter;
            if (!hashParameters.TryGetValue(expression, out parameter))
            {
                parameter = new SerializableParameterExpression(expression, this);
                hashParameters.Add(expression, parameter);
            }
            return parameter;
        }

        /// <summary>
        /// A member read from a constant object (a captured local or field, possibly several levels
        /// deep) is read here and sent as its value, so the closure object itself never needs to
        /// be serialized.
        /// </summary>
        protected virtual object VisitMemberExpression(MemberExpression expression)
        {
            object value;
            if (TryReadFromConstant(expression, out value))
                return VisitConstantExpression(Expression.Constant(value, expression.Type));

            return new SerializableMemberExpression(expression, this);
        }

        private static bool TryReadFromConstant(Expression expression, out object value)
        {
            value = null;

            ConstantExpression constant = expression as ConstantExpression;
            if (constant != null)
            {
                value = constant.Value;
                return value != null;
            }

            MemberExpression member = expression as MemberExpression;
            object target;
            if (member == null || member.Expression == null || !TryReadFromConstant(member.Expression, out target))
                return false;

            FieldInfo fi = member.Member as FieldInfo;
            value = fi != null ? fi.GetValue(target) : ((PropertyInfo)member.Member).GetValue(target, null);
            return true;
        }

        protected virtual object VisitMethodCallExpression(MethodCallExpression expression)
        {
            return new SerializableMethodCallExpression(expression, this);
        }

        /// <summary>
        /// Lambdas keep their delegate type, so they come back as the same Expression&lt;TDelegate&gt;.
        /// </summary>
        protected virtual object VisitLambdaExpression(LambdaExpression expression)
        {
            return new SerializableExpressionTyped(expression, expression.Type, this);
        }

        protected virtual object VisitNewExpression(NewExpression expression)
        {
            return new SerializableNewExpression(expression, this);
        }

        protected virtual object VisitMemberInitExpression(MemberInitExpression expression)
        {
            return new SerializableMemberInitExpression(expression, this);
        }

        protected virtual object VisitNewArrayExpression(NewArrayExpression expression)
        {
            return new SerializableNewArrayExpression(expression, this);
        }

        protected virtual object VisitConditionalExpression(ConditionalExpression expression)
        {
            return new SerializableConditionalExpression(expression, this);
        }
    }
}
