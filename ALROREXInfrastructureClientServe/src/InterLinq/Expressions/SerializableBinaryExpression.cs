using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    /// <summary>
    /// Implements a serializable wrapper class for the System.Linq.Expressions.BinaryExpression class.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SerializableBinaryExpression : SerializableExpression
    {
        /// <summary>
        /// Operands and the conversion are kept as serializable sub-trees. The operator method is
        /// kept as an InterLinq type-system descriptor, not as reflection data.
        /// </summary>
        SerializableExpression m_left;
        SerializableExpression m_right;
        SerializableLambdaExpression m_conversion;
        InterLinqMethodInfo m_method;
        bool m_isliftedToNull;


        /// <summary>
        /// Default parameterless constructor for serialization
        /// </summary>
        public SerializableBinaryExpression() { }

        /// <summary>
        /// Creates a new instance from an instance of type System.Linq.Expressions.Expression.
        /// </summary>
        /// <param name="expression">The System.Linq.Expressions.Expression instance to convert.</param>
        /// <param name="expConverter">The ExpressionConverter used to keep track of LambdaExpression parameters.</param>
        public SerializableBinaryExpression( BinaryExpression expression, ExpressionConverter expConverter )
            : base( expression, expConverter )
        {
            // recursively serialize sub-expresions
            m_left = ExpressionConversionHelper.MakeSerializable( expression.Left, expConverter );
            m_right = ExpressionConversionHelper.MakeSerializable( expression.Right, expConverter );

            // In LINQ, Conversion is non-null only for Coalesce and compound-assignment nodes, so
            // for most node types this holds whatever MakeSerializable returns for null.
            m_conversion = ExpressionConversionHelper.MakeSerializable<SerializableLambdaExpression>( expression.Conversion, expConverter );

            m_isliftedToNull = expression.IsLiftedToNull;

            // BinaryExpression.Method is null when the node uses the built-in operator for its
            // operand types, rather than a user-defined one.
            m_method = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqMethodInfo>( expression.Method );
        }

        /// <summary>
        /// The left-side operand of the binary expression.
        /// </summary>
        [DataMember]
        public SerializableExpression Left
        {
            get { return m_left; }
            set { m_left = value; }
        }

        /// <summary>
        /// The right-side operand of the binary expression.
        /// </summary>
        [DataMember]
        public SerializableExpression Right
        {
            get { return m_right; }
            set { m_right = value; }
        }

        /// <summary>
        /// The LambdaExpression used to cast the type of the right-side operand to the type of the left-side one.
        /// </summary>
        [DataMember]
        public SerializableLambdaExpression Conversion
        {
            get { return m_conversion; }
            set { m_conversion = value; }
        }

        /// <summary>
        /// The <see cref="InterLinqMethodInfo"/> that implements the binary operator.
        /// </summary>
        [DataMember]
        public InterLinqMethodInfo Method
        {
            get { return m_method; }
            set { m_method = value; }
        }

        /// <summary>
        /// True for a lifted operator with a struct value type; that is a value type where HasValue is false if 
        /// either of the operand is null.
        /// </summary>
        [DataMember]
        public bool IsLiftedToNull
        {
            get { return m_isliftedToNull; }
            set { m_isliftedToNull = value; }
        }


        /// <summary>
        /// Builds a String containing a textual representation of the expression.
        /// </summary>
        /// <param name="builder">The StringBuilder to use to create the string.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="builder"/> is <see langword="null"/>.</exception>
        internal override void BuildString( StringBuilder builder )
        {
            if( builder == null )
                throw new ArgumentNullException( "builder" );

            // Array indexing prints in index form without parentheses, e.g. "arr[2]".
            if( NodeType == ExpressionType.ArrayIndex )
            {
                m_left.BuildString( builder );
                builder.Append( "[" );
                m_right.BuildString( builder );
                builder.Append( "]" );
            }
            else
            {
                // A null operator means the node type has no infix symbol. Such nodes print as a
                // call, e.g. "NodeType(a, b)".
                string op = GetOperator();
                if( op != null )
                {
                    // Every infix form is fully parenthesized, so nested trees such as "((a + b) *
                    // c)" read without relying on precedence.
                    builder.Append( "(" );
                    m_left.BuildString( builder );
                    builder.Append( " " );
                    builder.Append( op );
                    builder.Append( " " );
                    m_right.BuildString( builder );
                    builder.Append( ")" );
                }
                else
                {
                    builder.Append( NodeType );
                    builder.Append( "(" );
                    m_left.BuildString( builder );
                    builder.Append( ", " );
                    m_right.BuildString( builder );
                    builder.Append( ")" );
                }
            }
        }

        /// <summary>
        /// Maps the node type to its display symbol. Returns null for any node type not listed
        /// here.
        /// </summary>
        string GetOperator()
        {
            switch( NodeType )
            {
                case ExpressionType.Add:
                // Checked and unchecked arithmetic print the same symbol, so the string does not
                // show overflow checking.
                case ExpressionType.AddChecked:
                    return "+";

                case ExpressionType.And:
                    // On non-boolean types And is bitwise and prints "&". On bool or bool? it is
                    // the non-short-circuit logical And, printed as a word so it is not confused
                    // with AndAlso ("&&").
                    if( Type != InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>( typeof( bool ) ) &&
                        Type != InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>( typeof( bool? ) ) )
                    {
                        return "&";
                    }
                    else
                    {
                        return "And";
                    }

                case ExpressionType.AndAlso:
                    return "&&";

                case ExpressionType.Coalesce:
                    return "??";

                case ExpressionType.Divide:
                    return "/";

                case ExpressionType.Equal:
                    // This text is for display, not C# source: equality prints as a single "=".
                    return "=";

                case ExpressionType.ExclusiveOr:
                    // ExclusiveOr and Power both print "^", so the string alone cannot tell them
                    // apart.
                    return "^";

                case ExpressionType.GreaterThan:
                    return ">";

                case ExpressionType.GreaterThanOrEqual:
                    return ">=";

                case ExpressionType.LeftShift:
                    return "<<";

                case ExpressionType.LessThan:
                    return "<";

                case ExpressionType.LessThanOrEqual:
                    return "<=";

                case ExpressionType.Modulo:
                    return "%";

                case ExpressionType.Multiply:
                case ExpressionType.MultiplyChecked:
                    return "*";

                case ExpressionType.NotEqual:
                    return "!=";

                case ExpressionType.Or:
                    // Same rule as And: bitwise "|" for non-boolean types, the word "Or" for bool
                    // or bool?.
                    if( Type != InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>( typeof( bool ) ) &&
                        Type != InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>( typeof( bool? ) ) )
                    {
                        return "|";
                    }
                    else
                    {
                        return "Or";
                    }

                case ExpressionType.OrElse:
                    return "||";

                case ExpressionType.Power:
                    return "^";

                case ExpressionType.RightShift:
                    return ">>";

                case ExpressionType.Subtract:
                case ExpressionType.SubtractChecked:
                    return "-";

                default:
                    return null;
            }
        }

    }
}
