using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// Base of the serializable wrappers of System.Linq.Expressions: the node type and the
    /// expression's type go over the wire; subclasses add their sub-trees.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class SerializableExpression
    {
        ExpressionType m_nodeType;
        InterLinqType m_type;

        /// <summary>
        /// Default parameterless constructor for serialization
        /// </summary>
        protected SerializableExpression() { }

        protected SerializableExpression(Expression expression, ExpressionConverter expConverter)
        {
            m_nodeType = expression.NodeType;
            m_type = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(expression.Type);
        }

        [DataMember]
        public ExpressionType NodeType
        {
            get { return m_nodeType; }
            set { m_nodeType = value; }
        }

        [DataMember]
        public InterLinqType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Method used to be overidden in subclasses to implement the generation of debug strings
        /// </summary>
        internal abstract void BuildString(StringBuilder builder);

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            BuildString(builder);
            return builder.ToString();
        }
    }
}
