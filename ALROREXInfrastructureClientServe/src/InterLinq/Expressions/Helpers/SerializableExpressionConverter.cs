using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.SerializableTypes;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers
{
    /// <summary>
    /// Turns a serializable expression back into an expression tree. Parameters are matched by
    /// their HashCode, also across several Visit calls on one converter. A query's data source (an
    /// InterLinqQuery constant) is replaced by the query handler's table of that element type.
    /// </summary>
    public class SerializableExpressionConverter
    {
        private readonly SerializableExpression m_expression;
        private readonly IQueryHandler m_queryHandler;
        private readonly Dictionary<int, ParameterExpression> hashParameters = new Dictionary<int, ParameterExpression>();

        public SerializableExpressionConverter(SerializableExpression expression, IQueryHandler queryHandler)
        {
            if (queryHandler == null)
                throw new ArgumentNullException("queryHandler");

            m_expression = expression;
            m_queryHandler = queryHandler;
        }

        /// <summary>
        /// Converts the expression given to the constructor.
        /// </summary>
        public object Visit()
        {
            return Visit(m_expression);
        }

        /// <exception cref="NotSupportedException">A node this converter does not know.</exception>
        public Expression Visit(SerializableExpression expression)
        {
            if (expression == null)
                return null;

            switch (expression)
            {
                case SerializableBinaryExpression e: return VisitBinaryExpression(e);
                case SerializableUnaryExpression e: return VisitUnaryExpression(e);
                case SerializableConstantExpression e: return VisitConstantExpression(e);
                case SerializableParameterExpression e: return VisitParameterExpression(e);
                case SerializableMemberExpression e: return VisitMemberExpression(e);
                case SerializableMethodCallExpression e: return VisitMethodCallExpression(e);
                case SerializableLambdaExpression e: return VisitLambdaExpression(e);
                case SerializableNewExpression e: return VisitNewExpression(e);
                case SerializableMemberInitExpression e: return VisitMemberInitExpression(e);
                case SerializableNewArrayExpression e: return VisitNewArrayExpression(e);
                case SerializableConditionalExpression e: return VisitConditionalExpression(e);
                default:
                    throw new NotSupportedException(string.Format("{0} cannot be turned back into an expression", expression.GetType().Name));
            }
        }

        private IEnumerable<Expression> VisitCollection(IEnumerable<SerializableExpression> expressions)
        {
            return expressions.Select(Visit).ToList();
        }

        protected virtual Expression VisitBinaryExpression(SerializableBinaryExpression expression)
        {
            return Expression.MakeBinary(expression.NodeType,
                Visit(expression.Left),
                Visit(expression.Right),
                expression.IsLiftedToNull,
                expression.Method == null ? null : (MethodInfo)expression.Method.GetClrVersion(),
                (LambdaExpression)Visit(expression.Conversion));
        }

        protected virtual Expression VisitUnaryExpression(SerializableUnaryExpression expression)
        {
            Expression operand = Visit(expression.Operand);
            if (expression.NodeType == ExpressionType.Quote)
                return Expression.Quote(operand);

            return Expression.MakeUnary(expression.NodeType, operand, expression.Type.GetClrVersion(),
                expression.Method == null ? null : (MethodInfo)expression.Method.GetClrVersion());
        }

        protected virtual Expression VisitConstantExpression(SerializableConstantExpression expression)
        {
            InterLinqQueryBase query = expression.Value as InterLinqQueryBase;
            if (query != null)
                return Expression.Constant(m_queryHandler.GetTable(query.ElementType));

            return Expression.Constant(expression.Value, expression.Type.GetClrVersion());
        }

        protected virtual Expression VisitParameterExpression(SerializableParameterExpression expression)
        {
            ParameterExpression parameter;
            if (!hashParameters.TryGetValue(expression.HashCode, out parameter))
            {
                parameter = Expression.Parameter(expression.Type.GetClrVersion(), expression.Name);
                hashParameters.Add(expression.HashCode, parameter);
            }
            return parameter;
        }

        protected virtual Expression VisitMemberExpression(SerializableMemberExpression expression)
        {
            return Expression.MakeMemberAccess(Visit(expression.Expression), expression.Member.GetClrVersion());
        }

        protected virtual Expression VisitMethodCallExpression(SerializableMethodCallExpression expression)
        {
            return Expression.Call(Visit(expression.Object),
                (MethodInfo)expression.Method.GetClrVersion(),
                VisitCollection(expression.Arguments));
        }

        protected virtual Expression VisitLambdaExpression(SerializableLambdaExpression expression)
        {
            ParameterExpression[] parameters = expression.Parameters.Select(p => (ParameterExpression)Visit(p)).ToArray();
            return Expression.Lambda(expression.Type.GetClrVersion(), Visit(expression.Body), parameters);
        }

        protected virtual Expression VisitNewExpression(SerializableNewExpression expression)
        {
            if (expression.Constructor == null)
                return Expression.New(expression.Type.GetClrVersion());

            ConstructorInfo ci = (ConstructorInfo)expression.Constructor.GetClrVersion();
            IEnumerable<Expression> arguments = VisitCollection(expression.Arguments);
            if (expression.Members == null)
                return Expression.New(ci, arguments);

            return Expression.New(ci, arguments, expression.Members.Select(m => m.GetClrVersion()));
        }

        protected virtual Expression VisitMemberInitExpression(SerializableMemberInitExpression expression)
        {
            NewExpression newExpression = (NewExpression)Visit(expression.NewExpression);
            return Expression.MemberInit(newExpression, expression.Bindings.Select(ToMemberBinding));
        }

        private MemberBinding ToMemberBinding(SerializableMemberBinding binding)
        {
            SerializableMemberAssignment assignment = binding as SerializableMemberAssignment;
            if (assignment == null)
                throw new NotSupportedException(string.Format("{0} cannot be turned back into a member binding", binding.GetType().Name));

            return Expression.Bind(assignment.Member.GetClrVersion(), Visit(assignment.Expression));
        }

        protected virtual Expression VisitNewArrayExpression(SerializableNewArrayExpression expression)
        {
            Type elementType = expression.Type.GetClrVersion().GetElementType();
            IEnumerable<Expression> expressions = VisitCollection(expression.Expressions);
            return expression.NodeType == ExpressionType.NewArrayBounds
                ? Expression.NewArrayBounds(elementType, expressions)
                : Expression.NewArrayInit(elementType, expressions);
        }

        protected virtual Expression VisitConditionalExpression(SerializableConditionalExpression expression)
        {
            return Expression.Condition(Visit(expression.Test), Visit(expression.IfTrue), Visit(expression.IfFalse), expression.Type.GetClrVersion());
        }
    }
}
