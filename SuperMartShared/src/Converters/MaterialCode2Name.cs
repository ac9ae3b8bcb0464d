using System.Linq;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Converters
{
    /// <summary>
    /// Material code to its name, taken from the first cached row with the code.
    /// </summary>
    public class MaterialCode2Name
    {
        /// <summary>
        /// A code with no cached material gives an empty string.
        /// </summary>
        public static string Code2Name(string code)
        {
            MaterialInfo material = MaterialCode2Unit.GetMaterialInfo(code);
            return material == null ? string.Empty : material.MaterialName;
        }
    }
}
