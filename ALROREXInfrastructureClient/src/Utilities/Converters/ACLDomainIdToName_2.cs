/*
 * Turns a numeric domain ID into a display name for data binding, using a static domain list
 * shared by all instances and by other converters that call DomainIdToName. The list must be
 * filled through the Domains setter first; until then every lookup yields null. A found name
 * passes through DomainNameConverter.ConvertDomainName, and that result is returned as a string.
 */
using System.Linq;
using System.Windows.Data;
using System.Collections.Generic;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public class ACLDomainIdToName_2 : IValueConverter
    {
        private static List<DomainEntity> _Domains;

        public static DomainEntity[] Domains
        {
            get
            {
                // Returns a new array, so callers cannot alter the cached list through it.
                return _Domains == null ? null : _Domains.ToArray();
            }
            set
            {
                if (value == null) return;

                // Set this simple version of overwrite check here instead, ACLDomainIdToName is used for certain in 
                // many view/display scenarios only.
                if (_Domains == null || _Domains.Count < value.Length)
                {
                    // Merges only when the incoming array is longer than the cache: with 4 cached
                    // domains a 4-element array is skipped, a 5-element one is merged.
                    AddDomainEntities(value);
                }
            }
        }

        private static void AddDomainEntities(DomainEntity[] domains)
        {
            if (domains == null) return;

            foreach (var d in domains)
            {
                if (_Domains == null)
                    _Domains = new List<DomainEntity>();

                // A domain whose ID is already cached is skipped, so the first entity seen for an
                // ID is kept and later ones never replace it.
                if (!_Domains.Any(domain => domain.DomainId == d.DomainId))
                {
                    _Domains.Add(d);
                }
            }
        }

        public static string DomainIdToName(int nDomainId)
        {
            if (Domains == null) return null;
            
            var name = (from t in Domains
                        where t.DomainId == nDomainId
                        select t.DomainName).FirstOrDefault();

            // An unknown ID leaves name null, and that null is still handed to the converter.
            var converted = DomainNameConverter.ConvertDomainName(name);
            
            return converted == null ? null : converted.ToString();
        }
        
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || Domains == null) return null;
            
            // value must be a boxed int; any other type makes the cast throw.
            int nDomainId = (int)value;
            return DomainIdToName(nDomainId);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
