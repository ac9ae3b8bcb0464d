/*
 * Rewrites a LINQ expression tree as the base ExpressionConverter walks it: one chosen parameter
 * is replaced by a constant, and calls to LocalExpressionCreator.ToLocal are evaluated on the spot
 * so their results travel as data. A PrefetchPath2 result becomes its serializable form inside a
 * ToPrefetchPath2 call, an Expression result is passed through ALROREXMakeSerializable inside a
 * typed-expression call, and any other result becomes a plain constant. Every other node goes to
 * the base visitor.
 */
using System;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using System.Reflection;
using ALROREX.Infrastructure.Client.InterLinq.LocalExpression;
using System.Diagnostics;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers
{
	public class ALROREXExpressionConverter : ExpressionConverter
	{
		static readonly MethodInfo miToLocal;

		static ALROREXExpressionConverter()
		{
			// The check in VisitMethodCallExpression compares against generic method definitions,
			// so every closed ToLocal<X> call matches this one lookup.
			miToLocal = typeof (LocalExpressionCreator).GetMethod("ToLocal");
			Debug.Assert(miToLocal != null);
		}

		private readonly ParameterExpression parameterCheck;
		private readonly ConstantExpression constantReplace;

		internal ALROREXExpressionConverter(Expression expression, ParameterExpression parameterCheck, ConstantExpression constantReplace) : base(expression)
		{
			this.parameterCheck = parameterCheck;
			this.constantReplace = constantReplace;
		}

		/// <summary>
		/// The constant is typed as typeofICrudHandler, not the handler's runtime class.
		/// </summary>
		public ALROREXExpressionConverter(Expression expression, ParameterExpression parameterCheck, ILLBLCrudHandler crud, Type typeofICrudHandler) : this(expression, parameterCheck, Expression.Constant(crud, typeofICrudHandler))
		{ }

		public static ALROREXExpressionConverter Create<T>(Expression expression, ParameterExpression parameterCheck, InterLinqQuery<T> dataSource) where T : class
		{
			return new ALROREXExpressionConverter(expression, parameterCheck, Expression.Constant(dataSource, typeof (InterLinqQuery<T>)));
		}

		protected override object VisitParameterExpression(ParameterExpression expression)
		{
			// Reference equality: only this exact parameter instance is swapped.
			if (expression == parameterCheck)
				return base.VisitConstantExpression(constantReplace);
			return base.VisitParameterExpression(expression);
		}

		protected override object VisitMethodCallExpression(MethodCallExpression expression)
		{
			var mi = expression.Method;
			if (mi.IsGenericMethod && mi.GetGenericMethodDefinition() == miToLocal)
			{
				Expression arg = expression.Arguments[0];
				var type = arg.Type;
				// Runs the argument locally with no parameters, so it must not reference lambda
				// parameters or Compile fails.
				var o = Expression.Lambda(arg).Compile().DynamicInvoke();
				if (o != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(PrefetchPath2<>))
				{
					var gentype = type.GetGenericArguments()[0];
					var mivar = type.GetMethod("ToSerializable", Type.EmptyTypes);
					var objTo = mivar.Invoke(o, null);
					// Built over the path's own generic argument so the constant's static type
					// matches ToSerializable's result.
					Type cte = typeof (SerializablePrefetchPath2<>).MakeGenericType(gentype);
					var constexpr = Expression.Constant(objTo, cte);
					var miPP = cte.GetMethod("ToPrefetchPath2", Type.EmptyTypes);
					return base.VisitMethodCallExpression(Expression.Call(constexpr, miPP));
				}
				if (o != null && type.IsSubclassOf(typeof(Expression)))
				{
					var oExpr = (Expression)o;
					var constExpr = Expression.Constant(ALROREXExpressionConverterExtension.ALROREXMakeSerializable(oExpr), typeof(SerializableExpression));
					var miToTEx = ALROREXExpressionConverterExtension.miToTypedExpression.MakeGenericMethod(type);
					return base.VisitMethodCallExpression(Expression.Call(miToTEx, constExpr));
				}
				// Also reached when o is null, keeping the argument's declared type.
				return base.VisitConstantExpression(Expression.Constant(o, type));
			}
			return base.VisitMethodCallExpression(expression);
		}
	}
}
