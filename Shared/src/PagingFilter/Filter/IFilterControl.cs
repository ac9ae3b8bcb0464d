/*
 * Declares what a filter control offers: comparing itself to another object, yielding a predicate,
 * accepting expression or string filters, and clearing them.
 */
using System;
using Shared.Filter;

namespace PagingFilter.Filter
{
    public interface IFilterControl
    {
        bool IsTheSame(object objCompare);
        bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen);
        Func<object, bool> GetFuncFilter();
        bool AddExpressionFilter<TEntity>(FilterRequest<TEntity> filterInfo)  where TEntity : class;
        bool AddFilter(PageFilterInfo page);
        void ClearFilter();
    }
}
