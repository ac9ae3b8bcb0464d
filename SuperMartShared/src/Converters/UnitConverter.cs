using System.Linq;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Converters
{
    /// <summary>
    /// Unit id to its name, read from the shared cache.
    /// </summary>
    public class UnitConverter
    {
        /// <summary>
        /// An id with no cached unit gives an empty string.
        /// </summary>
        public static string ConvertIdToName(long id)
        {
            UnitInfo[] units = DatatCaches.Shared_UnitInfos;
            UnitInfo unit = units == null ? null : units.FirstOrDefault(u => u.UnitId == id);
            return unit == null ? string.Empty : unit.UnitName;
        }
    }
}
