using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// A lambda parameter. HashCode identifies the parameter: when the tree is rebuilt, every
    /// parameter node with the same HashCode becomes the same ParameterExpression.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableParameterExpression : SerializableExpression
    {
        string m_name;
        int m_hashCode;

        public SerializableParameterExpression() { }

        public SerializableParameterExpression(ParameterExpression expression, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            m_name = expression.Name;
            // The name alone cannot identify a parameter: nested lambdas may both use "x", and a
            // name may be null. This hash comes from the parameter object itself, so it tells
            // distinct parameters apart by identity.
            m_hashCode = expression.GetHashCode();
        }

        [DataMember]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        [DataMember]
        public int HashCode
        {
            get { return m_hashCode; }
            set { m_hashCode = value; }
        }

        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            // Unnamed parameters print as "<param>".
            builder.Append(m_name ?? "<param>");
        }
    }
}
