using System.Linq;
using System.Data.Linq;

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
    }
}
