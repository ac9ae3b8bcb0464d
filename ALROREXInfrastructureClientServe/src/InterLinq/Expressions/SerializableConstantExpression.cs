using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// A constant; the value must itself be serializable.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableConstantExpression : SerializableExpression
    {
        object m_value;

        public SerializableConstantExpression() { }

        public SerializableConstantExpression(ConstantExpression expression, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            m_value = expression.Value;
        }

        /// <summary>
        /// Not a data member itself. The value travels through Data.
        /// </summary>
        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// The value is wrapped by InterLinqValue when sent and unwrapped on receipt, so Value
        /// holds whatever GetValue returns.
        /// </summary>
        [DataMember]
        InterLinqValue Data
        {
            get { return InterLinqValue.Create(m_value); }
            set { m_value = InterLinqValue.GetValue(value); }
        }

        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            // Strings are quoted and primitives, enums and decimals are printed bare. Any other
            // value is printed as value(...), which DebugPrint shortens.
            if (m_value == null)
                builder.Append("null");
            else if (m_value is string)
                builder.Append("\"").Append(m_value).Append("\"");
            else if (m_value.GetType().IsPrimitive || m_value is Enum || m_value is decimal)
                builder.Append(m_value);
            else
                builder.Append("value(").Append(m_value).Append(")");
        }
    }
}
