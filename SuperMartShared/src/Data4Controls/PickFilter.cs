using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WelviNix;

namespace SuperMartShared.Data4Controls
{
    /// <summary>
    /// What the code and name boxes of the pick controls list: codes match from their start,
    /// names anywhere in the name without Vietnamese accents, both ignoring case; at most
    /// MaxItems entries are listed.
    /// </summary>
    internal static class PickFilter
    {
        internal const int MaxItems = 200;

        /// <summary>
        /// Entries the condition lets through, capped; empty text lists them from the start.
        /// </summary>
        internal static T[] Find<T>(IEnumerable<T> items, string text, Func<T, string> field, bool fromStart)
        {
            if (items == null) return new T[0];
            if (string.IsNullOrEmpty(text)) return items.Take(MaxItems).ToArray();
            return items.Where(t =>
            {
                string s = field(t);
                if (s == null) return false;
                return fromStart ? s.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)
                                 : s.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }).Take(MaxItems).ToArray();
        }

        /// <summary>
        /// Name search: the typed text loses its accents before it is looked for in the unaccented
        /// names.
        /// </summary>
        internal static T[] FindByName<T>(IEnumerable<T> items, string text, Func<T, string> nameUnsign)
        {
            return Find(items, VietnameseHelper.Converter.ToUnsign(text), nameUnsign, false);
        }

        /// <summary>
        /// The entry whose code is exactly the text (case ignored), as a scanner types it.
        /// </summary>
        internal static T FindExact<T>(IEnumerable<T> items, string text, Func<T, string> field) where T : class
        {
            if (items == null || string.IsNullOrEmpty(text)) return null;
            return items.FirstOrDefault(t => string.Equals(field(t), text, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// The cached material rows repeat a material once per supplier and shelf: the pick list
        /// holds each material once (its first row), as far as the condition lets it through.
        /// </summary>
        internal static MaterialInfo[] Materials(IEnumerable<MaterialInfo> rows, Func<MaterialInfo, bool> condition)
        {
            if (rows == null) return new MaterialInfo[0];
            HashSet<long> seen = new HashSet<long>();
            List<MaterialInfo> result = new List<MaterialInfo>();
            foreach (MaterialInfo m in rows)
            {
                if (m == null || (condition != null && !condition(m))) continue;
                if (seen.Add(m.MaterialId)) result.Add(m);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Partners of the given types (all types when none is given) that the condition lets
        /// through.
        /// </summary>
        internal static SupplierInfo[] Suppliers(IEnumerable<SupplierInfo> rows, long[] types, Func<SupplierInfo, bool> condition)
        {
            if (rows == null) return new SupplierInfo[0];
            return rows.Where(s => s != null
                && (types == null || types.Length == 0 || types.Contains((long)s.TypeId))
                && (condition == null || condition(s))).ToArray();
        }

        /// <summary>
        /// Copy of a cached material row with its plain values, so a price typed into the control
        /// changes the chosen material and not the shared cache.
        /// </summary>
        internal static MaterialInfo Copy(MaterialInfo source)
        {
            if (source == null) return null;
            MaterialInfo copy = new MaterialInfo();
            foreach (PropertyInfo pi in typeof(MaterialInfo).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!pi.CanRead || !pi.CanWrite || pi.GetIndexParameters().Length > 0) continue;
                Type t = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                if (!t.IsPrimitive && t != typeof(string) && t != typeof(decimal) && t != typeof(DateTime)
                    && t != typeof(System.Data.Linq.Binary)) continue;
                pi.SetValue(copy, pi.GetValue(source, null), null);
            }
            return copy;
        }
    }
}
