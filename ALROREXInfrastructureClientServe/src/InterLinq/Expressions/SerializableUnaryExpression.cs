using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// A unary operation (Convert, Not, Negate, Quote, ...); the target type of a conversion is the
    /// expression's Type.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableUnaryExpression : SerializableExpression
    {
        SerializableExpression m_operand;
        InterLinqMethodInfo m_method;

        public SerializableUnaryExpression() { }

        public SerializableUnaryExpression(UnaryExpression expression, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            m_operand = ExpressionConversionHelper.MakeSerializable(expression.Operand, expConverter);
            // Method is null for built-in operators. It is set only for user-defined ones, such as
            // an op_Implicit conversion.
            m_method = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqMethodInfo>(expression.Method);
        }

        [DataMember]
        public SerializableExpression Operand
        {
            get { return m_operand; }
            set { m_operand = value; }
        }

        [DataMember]
        public InterLinqMethodInfo Method
        {
            get { return m_method; }
            set { m_method = value; }
        }

        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            switch (NodeType)
            {
                // Quote wraps a lambda passed to a Queryable operator. Printing only the lambda
                // keeps the text close to source, e.g. Where(x => ...).
                case ExpressionType.Quote:
                    m_operand.BuildString(builder);
                    break;
                case ExpressionType.Negate:
                case ExpressionType.NegateChecked:
                    builder.Append("-");
                    m_operand.BuildString(builder);
                    break;
                default:
                    // Everything else prints as the node type and operand, e.g. "Convert(x)" or
                    // "Not(flag)". The target type of a Convert is not shown.
                    builder.Append(NodeType).Append("(");
                    m_operand.BuildString(builder);
                    builder.Append(")");
                    break;
            }
        }
    }
}
