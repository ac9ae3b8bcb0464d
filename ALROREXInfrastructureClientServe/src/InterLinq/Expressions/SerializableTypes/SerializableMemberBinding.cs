using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.SerializableTypes
{
    /// <summary>
    /// Implements a serializable wrapper class for the System.Linq.Expressions.MemberBinding class.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class SerializableMemberBinding
    {
        /// <summary>
        /// The member is kept converted through InterLinqTypeSystem, as in SerializableMemberExpression.
        /// </summary>
        InterLinqMemberInfo m_member;
        MemberBindingType m_BindingType;

        /// <summary>
        /// Method used to be overidden in subclasses to implement the generation of debug strings
        /// </summary>
        /// <param name="builder">StringBuilder instance to generate the string to</param>
        internal abstract void BuildString( StringBuilder builder );
        

        /// <summary>
        /// Default parameterless constructor for serialization.
        /// </summary>
        public SerializableMemberBinding() { }

        /// <summary>
        /// Creates a new instance from an instance of type System.Linq.Expressions.MemberBinding.
        /// </summary>
        /// <param name="memberBinding">The System.Linq.Expressions.MemberBinding instance to convert.</param>
        /// <param name="expConverter">The ExpressionConverter used to keep track of LambdaExpression parameters. Not used here.</param>
        public SerializableMemberBinding( MemberBinding memberBinding, ExpressionConverter expConverter )
        {
            // Only the member and the binding kind are copied here, and expConverter is not used.
            // Each subclass converts its own payload.
            m_member = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqMemberInfo>( memberBinding.Member );
            m_BindingType = memberBinding.BindingType;
        }


        /// <summary>
        /// The MemberInfo from the actual type this object is describing.
        /// </summary>
        [DataMember]
        public InterLinqMemberInfo Member
        {
            get { return m_member; }
            set { m_member = value; }
        }

        /// <summary>
        /// The type of this member binding.
        /// </summary>
        [DataMember]
        public MemberBindingType BindingType
        {
            get { return m_BindingType; }
            set { m_BindingType = value; }
        }


        /// <summary>
        /// Returns a string that represents this object.
        /// </summary>
        /// <returns>A String representing this object.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // The text depends entirely on the subclass override of BuildString.
            BuildString( builder );
            return builder.ToString();
        }

    }
}
