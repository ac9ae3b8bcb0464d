using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// An array creation: the elements (NewArrayInit, e.g. the params array of a call) or the
    /// bounds (NewArrayBounds).
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableNewArrayExpression : SerializableExpression
    {
        ReadOnlyCollection<SerializableExpression> m_expressions;

        public SerializableNewArrayExpression() { }

        public SerializableNewArrayExpression(NewArrayExpression expression, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            // Order is significant: these are the elements in array order, or the lengths of the
            // dimensions in rank order.
            m_expressions = ExpressionConversionHelper.MakeSerializableCollection<SerializableExpression>(expression.Expressions, expConverter);
        }

        [DataMember]
        public ReadOnlyCollection<SerializableExpression> Expressions
        {
            get { return m_expressions; }
            set { m_expressions = value; }
        }

        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            // Bounds print in parentheses and elements in braces. An empty initializer prints "new
            // [] {}".
            builder.Append(NodeType == ExpressionType.NewArrayBounds ? "new " + Type.Name + "(" : "new [] {");
            for (int i = 0; i < m_expressions.Count; i++)
            {
                if (i > 0)
                    builder.Append(", ");
                m_expressions[i].BuildString(builder);
            }
            builder.Append(NodeType == ExpressionType.NewArrayBounds ? ")" : "}");
        }
    }
}
