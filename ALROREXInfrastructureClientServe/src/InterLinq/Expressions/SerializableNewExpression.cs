using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// Implements a serializable wrapper class for the System.Linq.Expressions.NewExpression class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableNewExpression : SerializableExpression
    {
        /// <summary>
        /// The collections are read-only once built. The setters replace a collection as a whole.
        /// </summary>
        ReadOnlyCollection<SerializableExpression> m_arguments;
        ReadOnlyCollection<InterLinqMemberInfo> m_members;
        InterLinqConstructorInfo m_constructor;

        /// <summary>
        /// Default parameterless constructor for serialization
        /// </summary>
        public SerializableNewExpression() { }

        /// <summary>
        /// Creates a new instance from an instance of type System.Linq.Expressions.NewExpression.
        /// </summary>
        /// <param name="expression">The System.Linq.Expressions.NewExpression instance to convert.</param>
        /// <param name="expConverter">The ExpressionConverter used to keep track of LambdaExpression parameters.</param>
        public SerializableNewExpression( NewExpression expression, ExpressionConverter expConverter )
            : base( expression, expConverter )
        {
            // recursively serialize sub-expressions
            m_arguments = ExpressionConversionHelper.MakeSerializableCollection<SerializableExpression>( expression.Arguments, expConverter );

            // NewExpression.Members is null unless members were specified, e.g. for an anonymous
            // type. BuildString handles a null m_members.
            m_members = InterLinqTypeSystem.Instance.GetCollectionOf<InterLinqMemberInfo>( expression.Members );

            // NewExpression.Constructor can be null for a parameterless value-type creation.
            // BuildString then uses the expression's own Type for the name.
            m_constructor = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqConstructorInfo>( expression.Constructor );
        }


        /// <summary>
        /// Argument list to the constructor, or null if there were no arguments. 
        /// Neither the property nor any elements of the collection can be null. 
        /// An instance of NewExpression can be used only if the number of elements 
        /// in that collection is the same as the number of parameters for the constructor 
        /// that is represented by the Constructor property.
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<SerializableExpression> Arguments
        {
            get { return m_arguments; }
            set { m_arguments = value; }
        }

        /// <summary>
        /// A collection of members that are represented by read - only expressions. 
        /// The returned collection can be null or empty if there are no read - only 
        /// expressions within this data structure. The collection is allowed to be 
        /// empty if and only if it contains either no arguments, or only arguments 
        /// that are not read - only expressions. The number of elements in that collection 
        /// must be the same as the number of arguments passed to the constructor.
        /// </summary>
        [DataMember]
        public ReadOnlyCollection<InterLinqMemberInfo> Members
        {
            get { return m_members; }
            set { m_members = value; }
        }

        /// <summary>
        /// The constructor for the type instance.
        /// </summary>
        [DataMember]
        public InterLinqConstructorInfo Constructor
        {
            get { return m_constructor; }
            set { m_constructor = value; }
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

            // Prefers the constructor's declaring type and falls back to the node's Type when
            // there is no constructor.
            InterLinqType iboType = ( m_constructor != null ) ? m_constructor.DeclaringType : this.Type;
            InterLinqType type = iboType;
            builder.Append( "new " );
            // m_arguments must be non-null. With zero arguments the loop is skipped and the output
            // is just "new Name()".
            int argCount = m_arguments.Count;
            builder.Append( type.Name );
            builder.Append( "(" );
            if( argCount > 0 )
            {
                for( int i = 0; i < argCount; i++ )
                {
                    if( i > 0 )
                    {
                        builder.Append( ", " );
                    }
                    // When present, Members pairs with Arguments by index, so it needs at least
                    // argCount entries. Example: two members A and B with arguments 1 and x print
                    // "new T(A = 1, B = x)".
                    if( m_members != null )
                    {
                        string str3 = null;
                        if( ( m_members[i].MemberType == MemberTypes.Method ) && ( ( str3 = GetPropertyNoThrow( (InterLinqMethodInfo)( m_members[i] ) ) ) != null ) )
                        {
                            builder.Append( str3 );
                        }
                        else
                        {
                            builder.Append( m_members[i].Name );
                        }
                        builder.Append( " = " );
                    }
                    m_arguments[i].BuildString( builder );
                }
            }
            builder.Append( ")" );
        }

        private static string GetPropertyNoThrow( InterLinqMethodInfo method )
        {
            return null;
        }
   
    }
}
