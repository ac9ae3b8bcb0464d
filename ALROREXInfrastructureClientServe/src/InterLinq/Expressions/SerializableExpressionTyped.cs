/*
 * Serializes a lambda the same way as its base class and also stores the given delegate type, as
 * an InterLinq type taken from the shared type system, in the inherited Type member.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Types;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    [DataContract]
    [Serializable]
    public class SerializableExpressionTyped : SerializableLambdaExpression
    {
        public SerializableExpressionTyped()
        {
        }

        public SerializableExpressionTyped(LambdaExpression expression, Type delegateType, ExpressionConverter expConverter)
            : base(expression, expConverter)
        {
            Type = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(delegateType);
        }


    }
}
