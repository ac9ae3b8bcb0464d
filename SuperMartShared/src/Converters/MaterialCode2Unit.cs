using System.Linq;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Converters
{
    /// <summary>
    /// Material code to the name of its unit, taken from the first cached row with the code.
    /// </summary>
    public class MaterialCode2Unit
    {
        /// <summary>
        /// A code with no cached material gives an empty string.
        /// </summary>
        public static string Code2Unit(string code)
        {
            MaterialInfo material = GetMaterialInfo(code);
            return material == null ? string.Empty : material.UnitName;
        }

        internal static MaterialInfo GetMaterialInfo(string code)
        {
            MaterialInfo[] materials = DatatCaches.Shared_MaterialInfos;
            return materials == null ? null : materials.FirstOrDefault(m => m.MaterialCode == code);
        }
    }
}
