using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.SerializableTypes
{
    /// <summary>
    /// Implements a serializable wrapper class for the System.Linq.Expressions.MemberAssignment class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableMemberAssignment : SerializableMemberBinding
    {
        SerializableExpression m_expression;

        /// <summary>
        /// Default parameterless constructor for serialization.
        /// </summary>
        public SerializableMemberAssignment() { }

        /// <summary>
        /// Creates a new instance from an instance of type System.Linq.Expressions.MemberAssignment.
        /// </summary>
        /// <param name="memberAssignment">The System.Linq.Expressions.MemberAssignment instance to convert.</param>
        /// <param name="expConverter">The ExpressionConverter used to keep track of LambdaExpression parameters.</param>
        public SerializableMemberAssignment( MemberAssignment memberAssignment, ExpressionConverter expConverter )
            : base( memberAssignment, expConverter )
        {
            // The value is converted with the same converter as the enclosing tree, so lambda
            // parameters inside it stay tracked together with the rest of the query.
            m_expression = ExpressionConversionHelper.MakeSerializable( memberAssignment.Expression, expConverter );
        }

        /// <summary>
        /// The member value.
        /// </summary>
        [DataMember]
        public SerializableExpression Expression
        {
            get { return m_expression; }
            set { m_expression = value; }
        }

        /// <summary>
        /// Builds a String representation of this object.
        /// </summary>
        /// <param name="builder">The StringBuilder instance used to build the string.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="builder"/> is <see langword="null"/>.</exception>
        internal override void BuildString( StringBuilder builder )
        {
            if( builder == null )
                throw new ArgumentNullException( "builder" );

            // Prints "Member = value", e.g. "Price = 10". Member and Expression must both be set,
            // which also applies to deserialized instances.
            builder.Append( Member.Name );
            builder.Append( " = " );
            m_expression.BuildString( builder );
        }
    }
}
