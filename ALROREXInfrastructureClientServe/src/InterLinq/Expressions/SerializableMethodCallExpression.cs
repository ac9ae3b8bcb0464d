/*
 * Turns a LINQ method call expression into a data-contract form: the constructor converts the
 * arguments and the target object through ExpressionConversionHelper and replaces the MethodInfo
 * with its InterLinq counterpart from the shared type system. The three parts are public data
 * members so the serializer can rebuild them, and BuildString renders the call as readable text.
 */
using System;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.Runtime.Serialization; //For DataContract, DataMember
using System.Text;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    [DataContract]
    [Serializable]
    public class SerializableMethodCallExpression : SerializableExpression
    {
        private SerializableExpression m_object;
        private ReadOnlyCollection<SerializableExpression> m_arguments;
        private InterLinqMethodInfo m_method;

        public SerializableMethodCallExpression() { }

        public SerializableMethodCallExpression(MethodCallExpression expression,
            ExpressionConverter expConverter)
            : base(expression, expConverter)
        {

            // Arguments are converted in order, so index i still matches the call's i-th argument
            // when BuildString walks them.
            m_arguments = ExpressionConversionHelper.MakeSerializableCollection<SerializableExpression>(
                expression.Arguments, expConverter);
            m_object = ExpressionConversionHelper.MakeSerializable(expression.Object, expConverter);
            m_method = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqMethodInfo>(expression.Method);
        }
        
        [DataMember]
        public SerializableExpression Object
        {
            get { return m_object; }
            set { m_object = value; }
        }

        [DataMember]
        public ReadOnlyCollection<SerializableExpression> Arguments
        {
            get { return m_arguments; }
            set { m_arguments = value; }
        }

        [DataMember]
        public InterLinqMethodInfo Method
        {
            get { return m_method; }
            set { m_method = value; }
        }

        
        internal override void BuildString(StringBuilder builder)
        {
            if (builder == null)
            {
                throw new ArgumentNullException("builder");
            }

            int startIndex = 0;

            SerializableExpression eObj = m_object;
            // With no stored target the call is written without an object prefix, as for a static
            // method.
            if(eObj != null)
            {
                eObj.BuildString (builder);
                builder.Append(".");
            }

            builder.Append(Method.Name);

            // Generic arguments are written by full CLR type name; a generic Foo<int> called on x
            // with arguments rendering as a and b becomes x.Foo<System.Int32>(a, b).
            if (m_method.IsGeneric)
            {
                builder.Append("<");
                for (int i = 0; i < m_method.GenericArguments.Count; i++)
                {
                    if (i > 0) builder.Append(",");
                    builder.Append(((Type)(object)m_method.GenericArguments[i].GetClrVersion()).FullName);
                }
                builder.Append(">");
            }

            builder.Append("(");
            // startIndex is 0, so every argument is written, separated by a comma and a space.
            for (int i = startIndex, n = m_arguments.Count; i < n; i++)
            {
                if (i > startIndex)
                {
                    builder.Append(", ");
                }
                m_arguments[i].BuildString(builder);
            }
            builder.Append(")");
        }
    }
}
