using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq.Expressions;

namespace DBMLHelper.Linq2SQL
{
    /// <summary>
    /// Relations to load together with the queried entities, e.g.
    /// new PrefetchPaths().Add&lt;Material&gt;(m =&gt; m.MaterialShelfs). DataContextHelper turns it
    /// into the DataLoadOptions of the DataContext that runs the query.
    /// </summary>
    public class PrefetchPaths
    {
        private readonly List<LambdaExpression> _Paths = new List<LambdaExpression>();

        public PrefetchPaths Add<TEntity>(Expression<Func<TEntity, object>> path)
        {
            _Paths.Add(path);
            return this;
        }

        public static implicit operator DataLoadOptions(PrefetchPaths paths)
        {
            DataLoadOptions options = new DataLoadOptions();
            foreach (LambdaExpression path in paths._Paths)
                options.LoadWith(path);
            return options;
        }
    }
}
