using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    [Serializable]
    [DataContract]
    public class SerializableConditionalExpression : SerializableExpression
    {
        SerializableExpression m_test;
        SerializableExpression m_ifTrue;
        SerializableExpression m_ifFalse;

        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public SerializableConditionalExpression() { }

        public SerializableConditionalExpression(ConditionalExpression expression, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            m_test = ExpressionConversionHelper.MakeSerializable(expression.Test, expConverter);
            m_ifTrue = ExpressionConversionHelper.MakeSerializable(expression.IfTrue, expConverter);
            m_ifFalse = ExpressionConversionHelper.MakeSerializable(expression.IfFalse, expConverter);
        }

        [DataMember]
        public SerializableExpression Test
        {
            get { return m_test; }
            set { m_test = value; }
        }

        [DataMember]
        public SerializableExpression IfTrue
        {
            get { return m_ifTrue; }
            set { m_ifTrue = value; }
        }

        [DataMember]
        public SerializableExpression IfFalse
        {
            get { return m_ifFalse; }
            set { m_ifFalse = value; }
        }

        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            // Printed as IIF(test, ifTrue, ifFalse). All three parts must be set; a null one
            // throws NullReferenceException here.
            builder.Append("IIF(");
            m_test.BuildString(builder);
            builder.Append(", ");
            m_ifTrue.BuildString(builder);
            builder.Append(", ");
            m_ifFalse.BuildString(builder);
            builder.Append(")");
        }
    }
}
