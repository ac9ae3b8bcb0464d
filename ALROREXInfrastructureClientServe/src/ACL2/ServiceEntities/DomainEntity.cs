using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.ACL2.Constants;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
  /// <summary>
  /// An ACL domain; its nodes hang below the node DomainNodeId.
  /// </summary>
  [DataContract]
  public class DomainEntity
  {
    [DataMember]
    public int DomainId { get; set; }

    [DataMember]
    public string DomainName { get; set; }

    [DataMember]
    public int DomainNodeId { get; set; }

    /// <summary>
    /// The root domain is the one named <see cref="Acl.Dm.sRoot"/>; like RoleEntity's flags it is
    /// read from the name and not serialized.
    /// </summary>
    public bool IsRoot
    {
      get { return DomainName == Acl.Dm.sRoot; }
    }
  }
}
