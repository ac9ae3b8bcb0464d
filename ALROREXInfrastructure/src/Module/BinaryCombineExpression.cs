/*
 * Combines two predicates over log entries into one, with logical AND or OR, through the And and
 * Or extension methods on expressions, and exposes one shared instance that the log viewer
 * receives as its combiner.
 */
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface.Log.Viewers;
using ALROREX.Infrastructure.LogDAL.EntityClasses;
using System;
using System.Linq.Expressions;

namespace ALROREX.Infrastructure.Module
{
    class BinaryCombineExpression : IBinaryCombineExpression<LogEntryEntity>
    {
        /// <summary>
        /// This is a public static field that is not readonly, so it can be reassigned, and
        /// ViewLogLocalDatabase reads it when it sets up its viewer.
        /// </summary>
        public static BinaryCombineExpression Instance = new BinaryCombineExpression();
        Expression<Func<LogEntryEntity, bool>> IBinaryCombineExpression<LogEntryEntity>.And(Expression<Func<LogEntryEntity, bool>> a, Expression<Func<LogEntryEntity, bool>> b)
        {
            return a.And(b);
        }

        Expression<Func<LogEntryEntity, bool>> IBinaryCombineExpression<LogEntryEntity>.Or(Expression<Func<LogEntryEntity, bool>> a, Expression<Func<LogEntryEntity, bool>> b)
        {
            return a.Or(b);
        }
    }
}
