/*
 * Holds a lambda expression in serializable form, with its body and parameters converted to
 * serializable expressions by the given ExpressionConverter. It can print itself back as C#-like
 * lambda text. The parameterless constructor leaves both parts null for the serializer to fill
 * through the Body and Parameters data members.
 */
using System;
using System.Collections.ObjectModel;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;
using System.Linq.Expressions;
using System.Text;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{


    /// <summary>
    /// Lambda expression serializable for WCF remoting
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableLambdaExpression : SerializableExpression
    {


        /// <summary>
        /// Serializable form of the lambda's body, exposed as the Body data member.
        /// </summary>
        private SerializableExpression m_body;


        /// <summary>
        /// Parameters in declaration order; BuildString prints them in this order.
        /// </summary>
        private ReadOnlyCollection<SerializableParameterExpression> m_parameters;


        /// <summary>
        /// Create a new SerializableLambdaExpression
        /// </summary>
        public SerializableLambdaExpression()
        {
            m_body = null;
            m_parameters = null;
        }

        /// <summary>
        /// Create a new SerializableLambdaExpression
        /// </summary>
        /// <param name="expression">The original lambda expression</param>
        /// <param name="expConverter">The converter used for the sub expressions</param>
        public SerializableLambdaExpression(LambdaExpression expression,
                                            ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            // The body and every parameter are converted with the same expConverter that was
            // passed to the base constructor.
            m_body = ExpressionConversionHelper.MakeSerializable(expression.Body, expConverter);
            m_parameters = ExpressionConversionHelper.MakeSerializableCollection<SerializableParameterExpression>(expression.Parameters, expConverter);
            
        }



        /// <summary>
        /// For serialization only
        /// </summary>
        [DataMember]
        public SerializableExpression Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        /// <summary>
        /// For serialization only
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<SerializableParameterExpression> Parameters
        {
            get { return m_parameters; }
            set { m_parameters = value; }
        }

        /// <summary>
        /// Needs Body and Parameters to be set, as they are after conversion or deserialization.
        /// </summary>
        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }
            // A single parameter prints without parentheses, e.g. "x => ...". Zero parameters
            // print as "() => ...", and several are joined by ", " inside parentheses, e.g. "(x,
            // y) => ...".
            if (m_parameters.Count == 1)
            {
                m_parameters[0].BuildString(builder);
            }
            else
            {
                builder.Append("(");
                for (int i = 0, n = m_parameters.Count; i < n; i++)
                {
                    if (i > 0)
                    {
                        builder.Append(", ");
                    }
                    m_parameters[i].BuildString(builder);
                }
                builder.Append(")");
            }
            // The body's own BuildString writes the text after the arrow, so nested expressions
            // print recursively.
            builder.Append(" => ");
            m_body.BuildString(builder);
        }
    }
}
