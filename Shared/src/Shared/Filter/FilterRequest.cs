/*
 * Collects typed predicate expressions for an entity type and merges them into one lambda. Add
 * appends to a list it creates lazily. GetClientExpression hands the list to Combine, which calls
 * ToExpression to chain the bodies after ParamReplacer makes every lambda share the first one's
 * parameter. Clear drops the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

namespace Shared.Filter
{
    public interface IFilterRequest
    {
        void Clear();
    }
    [DataContract]
    public class FilterRequest<TEntity>
        :IFilterRequest where TEntity : class
    {
        #region Private
        /// <summary>
        /// Null until the first Add and set back to null by Clear; null means no filter is held.
        /// </summary>
        List<Expression<Func<TEntity, bool>>> filters; 
        internal bool AndAlsoMode = true;

        #endregion
        #region Class
        public FilterRequest() { }
        public FilterRequest(params Expression<Func<TEntity, bool>>[] expFilters)
        {
            Add(expFilters);
        }

        #endregion
        #region Private Class

        ParameterExpression _Param = null;

        #endregion
        public void Clear()
        {
            filters = null;
        }
        public void Add(params Expression<Func<TEntity, bool>>[] expFilters)
        {
            foreach (var expF in expFilters)
            {
                // Because the list is created inside the loop, it stays null when Add is called
                // with no expressions.
                if (filters == null) { filters = new List<Expression<Func<TEntity, bool>>>(); }
                filters.Add(expF);
            }
        }
        public Expression<Func<TEntity, bool>> GetClientExpression()
        {
            // Returns null when nothing was added or after Clear; a single filter comes back
            // unchanged.
            if (filters == null)   return null; 
            if (filters.Count == 1)  return filters[0];
            var _filters = new List<Expression<Func<TEntity, bool>>>();
            int count = filters.Count;
            // Splits filters[0] off as the seed, so a, b, c passes a plus [b, c] and yields a && b
            // && c.
            for (int i = 1; i < count; i++)
            {
                _filters.Add(filters[i]);
            }
            return Combine(true, filters[0], _filters.ToArray());
        }

        #region Private Function

        /// <summary>
        /// Builds a left-nested chain over the first lambda's parameter: [a, b, c] in AndAlso mode
        /// gives (a &amp;&amp; b) &amp;&amp; c. An empty array throws on sfilters[0].
        /// </summary>
        static Expression<Func<TEntity, bool>> ToExpression(Expression<Func<TEntity, bool>>[] sfilters, bool AndAlsoMode)
        {
            int countFilter = sfilters.Length;

            var Body= sfilters[0].Body;
            var param= sfilters[0].Parameters[0];
            for (int i = 1; i < countFilter; i++)
            {
                // Each later lambda has its own parameter object. Without this rewrite, the
                // combined body would reference parameters that the final lambda does not declare.
                var nextBody = new ParamReplacer(sfilters[i].Parameters[0], param).Visit(sfilters[i].Body);
                Body = Expression.MakeBinary((AndAlsoMode ? ExpressionType.AndAlso : ExpressionType.OrElse), Body, nextBody);
            }
            return Expression.Lambda<Func<TEntity, bool>>(Body, param);
        }

        private sealed class ParamReplacer : ExpressionVisitor
        {
            readonly ParameterExpression _from;
            readonly ParameterExpression _to;
            public ParamReplacer(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }
            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == _from ? _to : base.VisitParameter(node);
            }
        }

        #endregion
        #region static Methods
        /// <summary>
        /// Puts expression in front of exps and merges them. A lone null in exps returns
        /// expression, and a null expression with one entry returns that entry.
        /// </summary>
        internal static Expression<Func<TEntity, bool>> Combine(bool AndAlsoMode, Expression<Func<TEntity, bool>> expression, params Expression<Func<TEntity,bool>>[] exps)
        {
            if (exps.Length == 1 && exps[0] == null)
                return expression;
            if (exps.Length == 1 && expression == null)
                return exps[0];
            var ls= exps.ToList();
            if(expression != null)
                ls.Insert(0, expression);
           return ToExpression(ls.ToArray(), AndAlsoMode);
        }
        #endregion
        #region public Peopeties
        /// <summary>
        /// Created lazily and cached, so every read returns the same parameter instance named e.
        /// </summary>
        public ParameterExpression Param
        {
            get
            {
                if (_Param == null)
                    _Param = Expression.Parameter(typeof(TEntity), "e");
                return _Param;
            }
        }

        #endregion

        /// <summary>
        /// Gives an empty string when nothing is held, otherwise Filter=[...] with each
        /// expression's text separated by commas.
        /// </summary>
        public override string ToString()
        {
            if (filters == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder("Filter=[");
            for (int i = 0; i < filters.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(filters[i].ToString());
            }
            sb.Append("]");
            return sb.ToString();
        }
    }
}
