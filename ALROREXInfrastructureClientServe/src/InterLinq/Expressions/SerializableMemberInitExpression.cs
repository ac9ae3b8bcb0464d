using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.SerializableTypes;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// An object initializer, e.g. new Request { Paging = p }. Only member assignments are
    /// supported as bindings.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableMemberInitExpression : SerializableExpression
    {
        SerializableNewExpression m_newExpression;
        ReadOnlyCollection<SerializableMemberBinding> m_bindings;

        public SerializableMemberInitExpression() { }

        /// <exception cref="NotSupportedException">A binding other than a member assignment.</exception>
        public SerializableMemberInitExpression(MemberInitExpression expression, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            m_newExpression = ExpressionConversionHelper.MakeSerializable<SerializableNewExpression>(expression.NewExpression, expConverter);
            // ToList converts every binding now, so an unsupported binding throws in this
            // constructor rather than later. The source order of the assignments is kept.
            m_bindings = expression.Bindings.Select(b => ToSerializable(b, expConverter)).ToList().AsReadOnly();
        }

        private static SerializableMemberBinding ToSerializable(MemberBinding binding, ExpressionConverter expConverter)
        {
            // List bindings (new X { Items = { a } }) and nested member bindings (new X { Child =
            // { P = 1 } }) are not MemberAssignment, so they are rejected.
            MemberAssignment assignment = binding as MemberAssignment;
            if (assignment == null)
                throw new NotSupportedException(string.Format("Member binding {0} ({1}) cannot be made serializable", binding.Member.Name, binding.BindingType));
            return new SerializableMemberAssignment(assignment, expConverter);
        }

        [DataMember]
        public SerializableNewExpression NewExpression
        {
            get { return m_newExpression; }
            set { m_newExpression = value; }
        }

        [DataMember]
        public ReadOnlyCollection<SerializableMemberBinding> Bindings
        {
            get { return m_bindings; }
            set { m_bindings = value; }
        }

        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            m_newExpression.BuildString(builder);
            // Bindings are joined with ", " inside braces. With no bindings the text ends in "
            // {}".
            builder.Append(" {");
            for (int i = 0; i < m_bindings.Count; i++)
            {
                if (i > 0)
                    builder.Append(", ");
                m_bindings[i].BuildString(builder);
            }
            builder.Append("}");
        }
    }
}
