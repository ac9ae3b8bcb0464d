using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
  /// <summary>
  /// A node of a domain's ACL tree, with the verbs it supports; ChildNodes is filled only when
  /// the node was asked for recursively.
  /// </summary>
  [DataContract]
  public class NodeEntity
  {
    [DataMember]
    public int NodeId { get; set; }

    [DataMember]
    public string NodeName { get; set; }

    /// <summary>
    /// Null for the node a domain starts at.
    /// </summary>
    [DataMember]
    public int? ParentNodeId { get; set; }

    [DataMember]
    public int[] SupportVerbIds { get; set; }

    [DataMember]
    public NodeEntity[] ChildNodes { get; set; }
  }
}
