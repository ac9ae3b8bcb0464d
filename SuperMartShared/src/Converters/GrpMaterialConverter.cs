/*
 * Looks up a material group by id in the shared cache and exposes its record, code or name, and
 * the binding converter displays the name. A missing record comes back as null, and missing text
 * comes back as an empty string. Only forward conversion is supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using SuperMartShared.DatatCache;
using WelviNix;

namespace SuperMartShared.Converters
{
    public class GrpMaterialConverter : IValueConverter
    {
        public static GrpMaterialInfo GetGrpMaterialInfo(long GrpGrpMaterialID)
        {
            GrpMaterialInfo[] g = DatatCaches.Shared_GrpMaterialInfos;
            // The cache array can still be null, for example before it is filled, so the lookup
            // returns null instead of throwing.
            if (g == null) return null;
            return g.FirstOrDefault(g1=>g1.GrpMaterialId==GrpGrpMaterialID);
        }

        public static string GetGrpMaterialCode(long GrpGrpMaterialID)
        {
            GrpMaterialInfo g = GetGrpMaterialInfo(GrpGrpMaterialID);
            return g == null ? string.Empty : g.GrpMaterialCode;
        }

        public static string GetGrpMaterialName(long GrpGrpMaterialID)
        {
            GrpMaterialInfo g = GetGrpMaterialInfo(GrpGrpMaterialID);
            return g == null ? string.Empty : g.GrpMaterialName;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            long GrpGrpMaterialID = (long)value;
            // An id of zero or below means no group and gives null, while an unknown positive id
            // gives an empty string through GetGrpMaterialName.
            if (GrpGrpMaterialID <= 0) return null;
            return GetGrpMaterialName(GrpGrpMaterialID);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
