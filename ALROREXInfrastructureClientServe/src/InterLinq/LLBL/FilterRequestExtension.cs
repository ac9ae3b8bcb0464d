/*
 * Merges predicate lambdas through FilterRequest.Combine, with And joining them by AndAlso and Or
 * by OrElse. The receiver is placed first, and a null receiver or a single null argument is passed
 * through.
 */
using System;
using SD.LLBLGen.Pro.LinqSupportClasses;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL
{
	public static class FilterRequestExtension
	{
		public static Expression<Func<TEntity, bool>> And<TEntity>(this Expression<Func<TEntity, bool>> exp, params Expression<Func<TEntity, bool>>[] exps)
			where TEntity : class
		{
			return FilterRequest<TEntity>.Combine(true, exp, exps);
		}

		public static Expression<Func<TEntity, bool>> Or<TEntity>(this Expression<Func<TEntity, bool>> exp, params Expression<Func<TEntity, bool>>[] exps)
			where TEntity : class
		{
			return FilterRequest<TEntity>.Combine(false, exp, exps);
		}
	}
}
