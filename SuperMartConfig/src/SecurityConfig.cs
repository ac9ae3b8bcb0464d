/*
 * Carries two data-contract security settings, a user role check type and a control-name string,
 * which are serialized with the other configuration classes.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

namespace SuperMartConfig
{
    [DataContract]
    public class SecurityConfig
    {
        [DataMember]
        public eCheckUserRoleType CheckUserRoleType { get; set; }
        [DataMember]
        public string ControlNameOutOfSecurity { get; set; }
    }
}
