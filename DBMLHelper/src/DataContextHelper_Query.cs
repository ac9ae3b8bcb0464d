using System;
using System.Linq;
using System.Data.Linq;
using ALROREX.Infrastructure.Module.Utilities.DebugUtils;

namespace DBMLHelper
{
    public partial class DataContextHelper
    {
        /// <summary>
        /// The query text is run as given with no parameters. Result columns map to TResult members
        /// by name.
        /// </summary>
        public static TResult[] ExecQuery<TResult>(string sQuery)
        {
            using (DataContext dc = new DataContext(DataConfigurations.SQLServerAddress))
            {
                return dc.ExecuteQuery<TResult>(sQuery).ToArray();
            }
        }
        /// <summary>
        /// Runs the expression against a new TContext opened on SQLServerAddress, e.g.
        /// dc =&gt; dc.BranchInfos.Any(b =&gt; b.BranchCode == code). The context is disposed on
        /// return, so the result must not be a deferred query.
        /// </summary>
        public static TResult ExecExpression<TContext, TResult>(Func<TContext, TResult> expression)
            where TContext : DataContext
        {
            using (TContext dc = (TContext)Activator.CreateInstance(typeof(TContext), DataConfigurations.SQLServerAddress))
            {
                dc.Log = new DebuggerWriter(0, "Linq");
                return expression(dc);
            }
        }
    }
}
