using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

using ALROREX.Infrastructure.ClientServerLib.ACL2.Register;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
    /// <summary>
    /// A domain as the ACL service sends it: its id and name, the node it starts at and the verbs it
    /// knows. The client turns it into its own <see cref="AclDomainInfo"/> class.
    /// </summary>
    [DataContract]
    public sealed class AclSerializableDomainInfo
    {
        [DataMember]
        public int DomainId { get; set; }

        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public NodeEntity Start { get; set; }

        [DataMember]
        public VerbEntity[] Verbs { get; set; }

        /// <summary>
        /// Creates the domain info and fills every AclVerbInfo property marked with
        /// <see cref="AclVerbAttribute"/> from the verb of that name; a verb the domain does not
        /// know leaves its property null.
        /// </summary>
        public TAclDomainInfo ToAclDomainInfo<TAclDomainInfo>() where TAclDomainInfo : AclDomainInfo, new()
        {
            var info = new TAclDomainInfo();
            info.Init(DomainId, DomainName, Start == null ? null : new AclNodeInfo(Start.NodeId));

            var properties = typeof(TAclDomainInfo).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(pi => pi.PropertyType == typeof(AclVerbInfo));
            foreach (PropertyInfo pi in properties)
            {
                var attr = (AclVerbAttribute)pi.GetCustomAttributes(typeof(AclVerbAttribute), true).FirstOrDefault();
                if (attr == null)
                    continue;

                VerbEntity verb = Verbs == null ? null : Verbs.FirstOrDefault(v => v.VerbName == attr.VerbName);
                if (verb != null)
                    pi.GetSetMethod(true).Invoke(info, new object[] { new AclVerbInfo(verb.VerbId) });
            }
            return info;
        }
    }

    /// <summary>
    /// ACL rights of the current user in one domain, as the ACL service exports them; the client
    /// passes it on and reads nothing from it.
    /// </summary>
    [DataContract]
    public sealed class AclExportedInfo
    {
    }
}
