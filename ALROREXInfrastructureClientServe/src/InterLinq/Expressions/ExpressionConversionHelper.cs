/*
 * Extension methods that turn LINQ expression trees into their serializable form through an
 * ExpressionConverter. They also turn a SerializableExpression back into a result through a
 * SerializableExpressionConverter bound to an IQueryHandler.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions
{
    public static class ExpressionConversionHelper
    {

        public static SerializableExpression MakeSerializable(this Expression exp)
        {
            // A fresh converter visits the whole tree; the as cast yields null if the visit result
            // is not a SerializableExpression.
            return new ExpressionConverter(exp).Visit() as SerializableExpression;
        }

        public static SerializableExpression MakeSerializable(this Expression exp, ExpressionConverter expConverter)
        {
            // Uses the caller's converter instead of creating one, so several expressions can
            // share one instance.
            return expConverter.Convert(exp);
        }

        public static T MakeSerializable<T>(this Expression exp, ExpressionConverter expConverter) where T : SerializableExpression
        {
            return expConverter.Convert<T>(exp);
        }

        public static ReadOnlyCollection<T> MakeSerializableCollection<T>(this IEnumerable exp, ExpressionConverter expConverter) where T : SerializableExpression
        {
            return expConverter.ConvertCollection<T>(exp);
        }

        public static object Convert(this SerializableExpression exp, IQueryHandler linqHandler)
        {
            return new SerializableExpressionConverter(exp, linqHandler).Visit();
        }

    }

}
