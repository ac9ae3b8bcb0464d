using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
  /// <summary>
  /// A verb of the ACL, sent over WCF as its id and its name.
  /// </summary>
  [DataContract]
  public class VerbEntity
  {
    [DataMember]
    public int VerbId { get; set; }

    [DataMember]
    public string VerbName { get; set; }
  }
}
