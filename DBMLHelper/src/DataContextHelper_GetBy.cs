/*
 * Reads entities, projections, counts, maxima and sums. Each Do... method works on a given
 * IQueryable, and a matching public method runs it through TableAction in a fresh context.
 * Overloads taking Func delegates bind to the Enumerable operators, so every row of the table is
 * read and the filter, sort, projection, maximum or sum runs in memory. Expression overloads,
 * including the _Exp and WithExp names, bind to Queryable and are translated into SQL. The
 * RequestInfo overloads take Dynamic LINQ strings for filter and order plus page settings, and the
 * array results are built with ToArray inside the context.
 */
using System;
using System.Linq.Expressions;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using DBMLHelper.Support;
using DBMLHelper.Linq2SQL;
using Shared.DBML;
using System.Runtime.CompilerServices;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        public static TEntity[] DoGetGenericEntities<TEntity>(IQueryable<TEntity> table,
            Func<TEntity, bool> condition)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Because condition is a Func, Where resolves to Enumerable.Where: every row is
            // fetched and then filtered in memory.
            return table.Where<TEntity>(condition).ToArray();
        }
        public static TEntity[] DoGetGenericEntities<TEntity>(IQueryable<TEntity> table,
            Expression<Func<TEntity, bool>> condition)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // A null condition returns the whole table; otherwise the expression becomes a SQL
            // WHERE.
            IQueryable<TEntity> _iTable = condition == null ? table : table.Where<TEntity>(condition);
            return _iTable.ToArray();
        }
        /// <summary>
        /// The first field is the primary sort key and each later field is added as a secondary
        /// key. The Func selectors also make the sort run in memory.
        /// </summary>
        public static TEntity[] DoGetGenericEntities<TEntity, TResult>(IQueryable<TEntity> table,
            Expression<Func<TEntity, bool>> condition,
            params Func<TEntity, TResult>[] fieldOderby)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            IQueryable<TEntity> _iTable = condition == null ? table : table.Where(condition);
            IOrderedEnumerable<TEntity> _ordered = null;
            // For fields [a, b] the loop builds OrderBy(a).ThenBy(b). No fields leaves the rows in
            // the order SQL returns them. All keys share the one TResult type.
            foreach (Func<TEntity, TResult> field in fieldOderby)
            {
                _ordered = _ordered == null ? _iTable.OrderBy<TEntity, TResult>(field) : _ordered.ThenBy<TEntity, TResult>(field);
                // Keeps _iTable typed as IQueryable; the wrapped sequence is sorted in memory when
                // ToArray enumerates it.
                _iTable = _ordered.AsQueryable<TEntity>();
            }
            return _iTable.ToArray();
        }
        public static TEntity[] DoGetGenericEntities<TEntity, TResult>(IQueryable<TEntity> table,
            params Func<TEntity, TResult>[] fieldOderby)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Same ordering loop as the overload above, without a filter.
            IQueryable<TEntity> _iTable = table;
            IOrderedEnumerable<TEntity> _ordered = null;
            foreach (Func<TEntity, TResult> field in fieldOderby)
            {
                _ordered = _ordered == null ? _iTable.OrderBy<TEntity, TResult>(field) : _ordered.ThenBy<TEntity, TResult>(field);
                _iTable = _ordered.AsQueryable<TEntity>();
            }
            return _iTable.ToArray();
        }
        public static TResult[] DoGetGenericEntitiesCompact<TEntity, TResult>(IQueryable<TEntity> table,
            Func<TEntity, TResult> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // With a Func selector, full rows are read and projected in memory rather than
            // selecting only some columns in SQL.
            return table.Select<TEntity, TResult>(selector).ToArray();
        }

        public static TEntity[] GetGenericEntities<TEntity, TResult>(Func<TEntity, TResult> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Whole table, sorted in memory by one field.
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity, TResult>(table, new Func<TEntity, TResult>[] { field }));
        }

        public static TEntity[] DoGetGenericEntities<TEntity, TResult>(IQueryable<TEntity> table,
            Func<TEntity, bool> Condition, Func<TEntity, TResult> fieldOrderBy)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Both the filter and the sort run in memory over all rows.
            return table.Where(Condition).OrderBy(fieldOrderBy).ToArray();
        }
        public static TResult[] DoGetGenericEntitiesCompact<TEntity, TResult>(IQueryable<TEntity> table,
            Func<TEntity, bool> Condition, Func<TEntity, TResult> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return table.Where(Condition).Select(selector).ToArray();
        }
        public static TResult[] DoGetGenericEntitiesCompact_Exp<TEntity, TResult>(IQueryable<TEntity> table,
            Expression<Func<TEntity, TResult>> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Passes a null condition, so the whole table is projected.
            return DoGetGenericEntitiesCompact_Exp(table, null, selector);
        }
        public static TResult[] DoGetGenericEntitiesCompact_Exp<TEntity, TResult>(IQueryable<TEntity> table,
            Expression<Func<TEntity, bool>> Condition, Expression<Func<TEntity, TResult>> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            IQueryable<TEntity> _table = table;
            if (Condition != null) _table = _table.Where(Condition);
            // Both stages are expressions, so SQL returns only the selected values of the matching
            // rows.
            return _table.Select<TEntity, TResult>(selector).ToArray();
        }

        public static TEntity[] GetGenericEntities<TEntity, TResult>(Func<TEntity, bool> Condition,
            Func<TEntity, TResult> fieldOrderBy)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities(table, Condition, fieldOrderBy));
        }
        public static TResult[] GetGenericEntitiesCompact<TEntity, TResult>(Func<TEntity, TResult> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult[], TEntity>(table => DoGetGenericEntitiesCompact(table, selector));
        }
        public static TResult[] GetGenericEntitiesCompact<TEntity, TResult>(Func<TEntity, bool> Condition, Func<TEntity, TResult> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult[], TEntity>(table => DoGetGenericEntitiesCompact(table, Condition, selector));
        }

        public static TResult[] GetGenericEntitiesCompact_Exp<TEntity, TResult>(Expression<Func<TEntity, TResult>> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult[], TEntity>(table => DoGetGenericEntitiesCompact_Exp(table, selector));
        }
        public static TResult[] GetGenericEntitiesCompact_Exp<TEntity, TResult>(
            Expression<Func<TEntity, bool>> Condition,
            Expression<Func<TEntity, TResult>> selector)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult[], TEntity>(table => DoGetGenericEntitiesCompact_Exp(table, Condition, selector));
        }

        /// <summary>
        /// Applies filter, then order, then paging, so page boundaries follow the requested sort.
        /// </summary>
        public static TEntity[] DoGetGenericEntities<TEntity>(IQueryable<TEntity> table, RequestInfo requestinfo)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            IQueryable<TEntity> _table = table;
            // Filter is a Dynamic LINQ string whose @0, @1 ... placeholders take FilterParams in
            // order, for example "Price > @0" with [10].
            if (!string.IsNullOrEmpty(requestinfo.Filter))
                _table = _table.Where(requestinfo.Filter, requestinfo.FilterParams.ToArray());
            if (!string.IsNullOrEmpty(requestinfo.OrderBy))
                _table = _table.OrderBy(requestinfo.OrderBy);
            int iPagingSize = requestinfo.PageSize;
            int iPageIndex = requestinfo.PageIndex;
            // Pages are zero-based: PageSize 20 with PageIndex 2 skips 40 rows and takes 20. A
            // PageSize of 0 or less, or a negative index, returns every match.
            if (iPagingSize > 0 && iPageIndex >= 0)
                _table = _table.Skip(iPagingSize * (iPageIndex)).Take(iPagingSize);
            return _table.ToArray();
        }
        public static int DoCountEntities<TEntity>(IQueryable<TEntity> table, RequestInfo requestinfo)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            IQueryable<TEntity> _table = table;
            if (!string.IsNullOrEmpty(requestinfo.Filter))
                _table = _table.Where(requestinfo.Filter, requestinfo.FilterParams.ToArray());
            // Applies only the filter, ignoring order and paging, so it gives the total match
            // count a pager needs alongside DoGetGenericEntities.
            return _table.Count();
        }
        public static int DoCountEntities<TEntity>(IQueryable<TEntity> table, Expression<Func<TEntity, bool>> predicate)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            IQueryable<TEntity> _table = table;
            if (predicate != null)
                _table = _table.Where(predicate);
            // A null predicate counts every row.
            return _table.Count();
        }

        public static bool CheckExistData<TEntity>(Expression<Func<TEntity, bool>> predicate)
           where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Any is translated into SQL, so the matching rows themselves are not loaded.
            return TableAction<bool, TEntity>(table => DoCheckAnyGenericEntity<TEntity>(table, predicate));
        }

        public static TResult GetMax<TEntity, TResult>(Func<TEntity, TResult> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult, TEntity>(table => DoMax<TEntity, TResult>(table, field));
        }
        public static TResult DoMax<TEntity, TResult>(IQueryable<TEntity> table, Func<TEntity, TResult> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            IQueryable<TEntity> _table = table;
            // With a Func selector this is Enumerable.Max over every row in memory. On an empty
            // table it throws for non-nullable value types and returns null otherwise.
            return _table.Max<TEntity, TResult>(field);
        }

        public static TResult GetMax<TEntity, TResult>(Func<TEntity, bool> Condition, Func<TEntity, TResult> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult, TEntity>(table => DoMax<TEntity, TResult>(table, Condition, field));
        }

        /// <summary>
        /// Takes expressions, unlike GetMax, so the maximum is computed by the database.
        /// </summary>
        public static TResult GetMax_Exp<TEntity, TResult>(Expression<Func<TEntity, TResult>> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult, TEntity>(table => DoMax_Exp<TEntity, TResult>(table, field));
        }
        public static TResult GetMax_Exp<TEntity, TResult>(Expression<Func<TEntity, bool>> Condition,
            Expression<Func<TEntity, TResult>> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TResult, TEntity>(table => DoMax_Exp<TEntity, TResult>(table,Condition, field));
        }

        public static TResult DoMax<TEntity, TResult>(IQueryable<TEntity> table,
            Func<TEntity, bool> Condition, Func<TEntity, TResult> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Both the filter and the maximum run in memory.
            return table.Where(Condition).Max<TEntity, TResult>(field);
        }
        public static TResult DoMax_Exp<TEntity, TResult>(IQueryable<TEntity> table, Expression<Func<TEntity, TResult>> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return DoMax_Exp(table, null, field);
        }
        public static TResult DoMax_Exp<TEntity, TResult>(IQueryable<TEntity> table,
            Expression<Func<TEntity, bool>> Condition, Expression<Func<TEntity, TResult>> field)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            IQueryable<TEntity> _table = table;
            if (Condition != null) _table = _table.Where(Condition);
            // Both Where and Max are expressions, so the maximum is computed in SQL; a null
            // Condition uses all rows.
            return _table.Max(field);
        }

        public static decimal DoSumEntities_Decimal<TEntity>(IQueryable<TEntity> table, Func<TEntity, bool> condition,
            Func<TEntity, decimal> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // The Enumerable filter and sum load all rows; when nothing matches the sum is 0.
            return table.Where<TEntity>(condition).Sum<TEntity>(sum);
        }
        public static decimal DoSumEntities_Decimal_Exp<TEntity>(IQueryable<TEntity> table, Expression<Func<TEntity, bool>> condition,
            Func<TEntity, decimal> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Only the filter is translated to SQL; the Func sum then runs in memory over the
            // matching rows.
            return table.Where<TEntity>(condition).Sum(sum);
        }

        public static decimal SumEntities_Decimal<TEntity>(Func<TEntity, bool> condition,
            Func<TEntity, decimal> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<decimal, TEntity>(table => DoSumEntities_Decimal<TEntity>(table, condition, sum));
        }
        public static decimal SumEntities_Decimal_Exp<TEntity>(Expression<Func<TEntity, bool>> condition,
            Func<TEntity, decimal> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<decimal, TEntity>(table => DoSumEntities_Decimal_Exp<TEntity>(table, condition, sum));
        }

        public static double DoSumEntities_Double<TEntity>(IQueryable<TEntity> table, Func<TEntity, bool> condition,
            Func<TEntity, double> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return table.Where<TEntity>(condition).Sum<TEntity>(sum);
        }
        public static double DoSumEntities_Double_Exp<TEntity>(IQueryable<TEntity> table, Expression<Func<TEntity, bool>> condition,
            Func<TEntity, double> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return table.Where<TEntity>(condition).Sum(sum);
        }

        public static double SumEntities_Double<TEntity>(Func<TEntity, bool> condition,
            Func<TEntity, double> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<double, TEntity>(table => DoSumEntities_Double<TEntity>(table, condition, sum));
        }
        public static double SumEntities_Double_Exp<TEntity>(Expression<Func<TEntity, bool>> condition,
            Func<TEntity, double> sum)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<double, TEntity>(table => DoSumEntities_Double_Exp<TEntity>(table, condition, sum));
        }

        public static TEntity[] DoGetGenericEntities<TEntity>(IQueryable<TEntity> table)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return table.ToArray();
        }
        /// <summary>
        /// Paging and the prefetch load options apply within one context.
        /// </summary>
        public static TEntity[] GetGenericEntities<TEntity>(RequestInfo requestinfo, PrefetchPaths paths)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table, requestinfo), paths);
        }
        /// <summary>
        /// A lambda passed here compiles to a Func, so the filter runs in memory;
        /// GetGenericEntitiesWithExp takes an Expression and filters in SQL.
        /// </summary>
        public static TEntity[] GetGenericEntities<TEntity>(Func<TEntity, bool> condition)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table, condition));
        }
        public static TEntity[] GetGenericEntitiesWithExp<TEntity>(Expression<Func<TEntity, bool>> condition)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table, condition));
        }
        public static TEntity[] GetGenericEntities<TEntity>(Func<TEntity, bool> condition, PrefetchPaths paths)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // The same in-memory filter, with the load options from paths set before the query.
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table, condition), paths);
        }
        public static TEntity[] GetGenericEntitiesWithExp<TEntity>(Expression<Func<TEntity, bool>> condition, PrefetchPaths paths)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table, condition), paths);
        }
        public static TEntity[] GetGenericEntities<TEntity>(PrefetchPaths paths)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table), paths);
        }
        public static TEntity[] GetGenericEntities<TEntity>(RequestInfo requestinfo)
               where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table, requestinfo));
        }
        public static int GetGenericEntities_Count<TEntity>(RequestInfo requestinfo)
               where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<int, TEntity>(table => DoCountEntities<TEntity>(table, requestinfo));
        }
        public static int GetGenericEntities_Count<TEntity>(Expression<Func<TEntity, bool>> predicate)
             where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<int, TEntity>(table => DoCountEntities<TEntity>(table, predicate));
        }
        public static TEntity[] GetGenericEntities<TEntity>()
           where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity[], TEntity>(table => DoGetGenericEntities<TEntity>(table));
        }

        public static TEntity DoGetGenericEntity<TEntity>(IQueryable<TEntity> table,
           Expression<Func<TEntity, bool>> predicate)
           where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Passes true for bForceExistOne.
            return DoGetGenericEntity(table, predicate, true);
        }
        public static TEntity DoGetGenericEntity<TEntity>(IQueryable<TEntity> table,
           Expression<Func<TEntity, bool>> predicate, bool bForceExistOne)
           where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            // Loads every match and returns the first, or null when none match. With several
            // matches, which one comes first depends on the order SQL returns them.
            TEntity[] arrResult = table.Where<TEntity>(predicate).ToArray();
            return (arrResult.Length < 1) ? default(TEntity) : arrResult[0];
        }

        public static bool DoCheckAnyGenericEntity<TEntity>(IQueryable<TEntity> table,
           Expression<Func<TEntity, bool>> predicate)
           where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return table.Any(predicate);
        }
        public static TEntity GetGenericEntity<TEntity>(Expression<Func<TEntity, bool>> predicate, PrefetchPaths paths)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity, TEntity>(table => DoGetGenericEntity<TEntity>(table, predicate), paths);
        }
        public static TEntity GetGenericEntity<TEntity>(Expression<Func<TEntity, bool>> predicate)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return TableAction<TEntity, TEntity>(table => DoGetGenericEntity<TEntity>(table, predicate));
        }
    }
}
