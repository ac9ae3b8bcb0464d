/*
 * Provides one-way WPF value converters for ACL screens. Three of them turn a null or empty name
 * into a fixed display label and pass any other string through unchanged. ACLDomainIdToName keeps
 * a shared static list of domains, merged by domain id. It looks an id up in that list and then
 * applies the domain-name rule to the result, so an id that is not in the list shows as "Domain
 * Root".
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Data;
using System.Globalization;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public class PermissionNameConverter : IValueConverter
    {
        public static object ConvertPermisionName(object value)
        {
            // The value must be a string or null; any other type makes this cast throw
            // InvalidCastException.
            if (string.IsNullOrEmpty((string)value))
                return "All Permission";

            return value;
        }
        
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertPermisionName(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    public class NodeNameConverter : IValueConverter
    {
        public static object ConvertNodeName(object value)
        {
            if (string.IsNullOrEmpty((string)value))
                return "Node Root";

            return value;
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertNodeName(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    public class DomainNameConverter : IValueConverter
    {
        public static object ConvertDomainName(object value)
        {
            if (string.IsNullOrEmpty((string) value))
                return "Domain Root";
            return value;
        }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            return ConvertDomainName(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    public class ACLDomainIdToName : IValueConverter
    {
        /// <summary>
        /// Shared by every instance and static caller; it stays null until a non-empty array is
        /// added, because the list is created inside the loop.
        /// </summary>
        private static List<DomainEntity> _Domains;

        public static DomainEntity[] Domains
        {
            get { return _Domains == null ? null : _Domains.ToArray(); }
            set
            {
                if (value == null) return;
                // An assignment merges only when the cache is missing or holds fewer entries than
                // the new array. With 3 cached, setting 2 domains is ignored, while setting 5 adds
                // those whose ids are not cached yet. Existing entries are never replaced or
                // removed.
                if (_Domains == null || _Domains.Count < value.Length)
                {
                    AddDomainEntities(value);
                }
            }
        }

        static void AddDomainEntities(DomainEntity[] domains)
        {
            if (domains == null) return;
            foreach (DomainEntity d in domains)
            {
                if (_Domains == null) _Domains = new List<DomainEntity>();
                // A duplicate DomainId keeps the entity seen first, so a later entity with a
                // changed name does not update the cache.
                if (_Domains.Any(domain => domain.DomainId == d.DomainId) == false)
                {
                    _Domains.Add(d);
                }
            }
        }

        #region IValueConverter Members

        public static string DomainIdToName(int nDomainId)
        {
            if (Domains == null)
                return null;

            string _d =(
                       from t in Domains
                       where t.DomainId == nDomainId
                       select t.DomainName).FirstOrDefault<string>();
            // An id that is missing yields null here, which ConvertDomainName turns into "Domain
            // Root"; only an unset cache makes this method return null.
            object oConv = DomainNameConverter.ConvertDomainName(_d);
            return oConv==null?null:oConv.ToString();

        }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || Domains == null) return null;

            // The unboxing cast needs a boxed int; a boxed long or a string throws
            // InvalidCastException.
            int nDomainId = (int) value;
            return DomainIdToName(nDomainId);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
