using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// A field or property access; Expression is null for a static member.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableMemberExpression : SerializableExpression
    {
        /// <summary>
        /// Null for a static member, which BuildString relies on to print the declaring type's name
        /// instead.
        /// </summary>
        SerializableExpression m_expression;
        InterLinqMemberInfo m_member;

        public SerializableMemberExpression() { }

        public SerializableMemberExpression(MemberExpression expression, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            m_expression = ExpressionConversionHelper.MakeSerializable(expression.Expression, expConverter);
            m_member = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqMemberInfo>(expression.Member);
        }

        [DataMember]
        public SerializableExpression Expression
        {
            get { return m_expression; }
            set { m_expression = value; }
        }

        [DataMember]
        public InterLinqMemberInfo Member
        {
            get { return m_member; }
            set { m_member = value; }
        }

        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            // A static member has no instance to print, so its declaring type goes in front, e.g.
            // "DateTime.Now".
            if (m_expression != null)
                m_expression.BuildString(builder);
            else
                builder.Append(m_member.DeclaringType.Name);
            builder.Append(".").Append(m_member.Name);
        }
    }
}
