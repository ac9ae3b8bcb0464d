/*
 * Converts LINQ expression trees to SerializableExpression through ALROREXExpressionConverter, and
 * back again through SerializableExpressionConverter. The reverse direction uses a shared
 * placeholder query handler whose table lookups throw, so it needs no real data source as long as
 * nothing asks for a table. ToTypedExpression and IntoExpression cast that untyped result to a
 * requested lambda type, and the static constructor caches ToTypedExpression's MethodInfo once.
 * DebugPrint shortens the text form by stripping namespaces from generic arguments and value(...)
 * parts.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers
{
    public static class ALROREXExpressionConverterExtension
    {
        /// <summary>
        /// creates a serializable expression from the specified expression
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public static SerializableExpression ALROREXMakeSerializable(this Expression exp)
        {

            // No parameter is substituted here: the parameter and handler are null, and only the
            // handler type ILLBLCrudHandler is passed.
            return (SerializableExpression)new ALROREXExpressionConverter(exp, (ParameterExpression)null, 
                (ILLBLCrudHandler)null, typeof(ILLBLCrudHandler)).Visit();
        }

        /// <summary>
        /// creates a serializable expression from the specified expression, replacing all parameters refered by paramSearch with the constant constantReplace
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="paramSearch"></param>
        /// <param name="constantReplace"></param>
        /// <returns></returns>
        public static SerializableExpression ALROREXMakeSerializable<TParamType>(this Expression exp, ParameterExpression paramSearch, TParamType constantReplace)
        {
            // The constant is typed as TParamType, not as the runtime type of constantReplace, so
            // a null or derived value still yields a constant of the declared type.
            return (SerializableExpression)new ALROREXExpressionConverter(exp, paramSearch, Expression.Constant(constantReplace, typeof(TParamType))).Visit();
        }
 
        internal static readonly MethodInfo miToTypedExpression;
        static ALROREXExpressionConverterExtension()
        {
            // Looks up the public static ToTypedExpression that takes one SerializableExpression;
            // the result is its open generic definition. If the lookup fails, the field stays
            // null, and only debug builds stop at the assertion.
            miToTypedExpression = typeof(ALROREXExpressionConverterExtension).GetMethod("ToTypedExpression", BindingFlags.Static | BindingFlags.Public, null, new Type[] { typeof(SerializableExpression) }, null);
            Debug.Assert(miToTypedExpression != null);
        }

        /// <summary>
        /// This class is only needed to be able to convert an expression on the client side where the real
        /// IQueryHandler is usually not available.
        /// </summary>
        public class FakeQueryHandler : IQueryHandler
        {
            /// <summary>
            /// The constructor is private, so Instance is the only object of this type.
            /// </summary>
            private FakeQueryHandler() { }

            IQueryable IQueryHandler.GetTable(Type type)
            {
                // Both table lookups throw NotImplementedException, so any conversion that asks
                // for a table fails here.
                throw new NotImplementedException();
            }

            IQueryable<IEntity> IQueryHandler.GetTable<IEntity>()
            {
                throw new NotImplementedException();
            }

            public static FakeQueryHandler Instance = new FakeQueryHandler();
        }
        /// <summary>
        /// converts the serializableExpression to an Expression without knowledge of the types expected in 
        /// the lambda expression after the conversion and without knowing the real query handler.
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public static Expression ToExpression(this SerializableExpression exp)
        {
            return new SerializableExpressionConverter(exp, FakeQueryHandler.Instance).Visit(exp);
        }


        public static TExpression ToTypedExpression<TExpression>(this SerializableExpression exp)
            where TExpression : LambdaExpression
        {
            // Throws InvalidCastException if the converted tree is not a TExpression.
            return (TExpression)(object)ToExpression(exp);
        }

        public static void IntoExpression<TExpression>(this SerializableExpression sexp, out TExpression exp)
           where TExpression : LambdaExpression
        {
            // Does the same conversion as ToTypedExpression, but the out argument lets the
            // compiler infer TExpression from the target variable.
            exp = (TExpression)(object)ToExpression(sexp);
        }

        public static string DebugPrint(this SerializableExpression expression)
        {
            var s = expression.ToString();

            s = s.Replace("null.", "crud.");
            // Example: InterLinqQuery`1<A.B.UserEntity> becomes dc.UserEntity, because only the
            // text after the last dot before the first > is kept.
            s = ReplaceMiddleString(s, "InterLinqQuery`1<", ">", "dc.", "");
            // Each of the following calls keeps its prefix and closing bracket and drops the
            // namespace; for example, Where<A.B.UserEntity> becomes Where<UserEntity>.
            s = ReplaceMiddleString(s, "Table<", ">", "Table<", ">");
            s = ReplaceMiddleString(s, "Count<", ">", "Count<", ">");
            s = ReplaceMiddleString(s, "Where<", ">", "Where<", ">");
            s = ReplaceMiddleString(s, "Delete<", ">", "Delete<", ">");
            s = ReplaceMiddleString(s, "SaveAndRefetch<", ">", "SaveAndRefetch<", ">");
            s = ReplaceMiddleString(s, "Save<", ">", "Save<", ">");
            s = ReplaceMiddleString(s, "First<", ">", "First<", ">");
            s = ReplaceMiddleString(s, "FirstOrDefault<", ">", "FirstOrDefault<", ">");
            s = ReplaceMiddleString(s, "Last<", ">", "Last<", ">");
            s = ReplaceMiddleString(s, "LastOrDefault<", ">", "LastOrDefault<", ">");
            s = ReplaceMiddleString(s, "Any<", ">", "Any<", ">");
            s = ReplaceMiddleString(s, "All<", ">", "All<", ">");
            s = ReplaceMiddleString(s, "ToList<", ">", "ToList<", ">");
            s = ReplaceMiddleString(s, "ToArray<", ">", "ToArray<", ">");
            s = ReplaceMiddleString(s, "Max<", ">", "Max<", ">");
            s = ReplaceMiddleString(s, "Min<", ">", "Min<", ">");
            s = ReplaceMiddleString(s, "Sum<", ">", "Sum<", ">");
            s = ReplaceMiddleString(s, "Select<", ">", "Select<", ">");
            s = ReplaceMiddleString(s, "SelectMany<", ">", "SelectMany<", ">");
            s = ReplaceMiddleString(s, "Single<", ">", "Single<", ">");
            s = ReplaceMiddleString(s, "Take<", ">", "Take<", ">");
            s = ReplaceMiddleString(s, "Skip<", ">", "Skip<", ">");
            s = ReplaceMiddleString(s, "WithPath<", ">", "WithPath<", ">");
            s = ReplaceMiddleString(s, "PrefetchToOne<", ">", "PrefetchToOne<", ">");
            s = ReplaceMiddleString(s, "PrefetchToMany<", ">", "PrefetchToMany<", ">");
            s = ReplaceMiddleString(s, "value(", ")", "value(", ")");

            return s;
        }
        /// <summary>
        /// Finds each start marker and takes the text between the last dot and the first end marker
        /// after it. It then replaces the match, through the end marker's first character, with the
        /// new markers around that text. Because only the first end marker counts,
        /// Where&lt;A.X&lt;B.Y&gt;&gt; becomes Where&lt;Y&gt;&gt;. n steps one past each match, so
        /// the text just inserted is not matched again at the same position.
        /// </summary>
        private static string ReplaceMiddleString(string s, string sExpressionStartSource, string sExpressionEndSource, string sExpressionNewStartSource, string sExpressionNewEndSource)
        {
            int n = 0;
            while(true)
            {
                n = s.IndexOf(sExpressionStartSource, n);
                if(n<0)
                    break;
                var nEndIndex = s.IndexOf(sExpressionEndSource, n);
                if(nEndIndex<0)
                    break;
                var nStartLastDot = s.LastIndexOf(".", nEndIndex);
                // If the last dot lies before the content, in the marker or in earlier text, the
                // content starts right after the marker; otherwise it starts after the dot.
                if(nStartLastDot<n+sExpressionStartSource.Length)
                    nStartLastDot = n+sExpressionStartSource.Length;
                else
                    ++nStartLastDot;
                var sMiddle=s.Substring(nStartLastDot, nEndIndex-nStartLastDot);
                s=s.Remove(n, nEndIndex-n+1).Insert(n, sExpressionNewStartSource+sMiddle+sExpressionNewEndSource);
                ++n;
            }
            return s;
        }
    }
}
