namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
  using System;
  using System.Runtime.Serialization;

  /// <summary>
  /// Container for tables linked with roles; a null action is neither allowed nor denied here
  /// (the role inherits it)
  /// </summary>
  [DataContract]
  public class AllowDenyTableEntity
  {
    /// <summary>
    /// Id of Table
    /// </summary>
    [DataMember]
    public int TableId { get; set; }

    /// <summary>
    /// Id of Role
    /// </summary>
    [DataMember]
    public int RoleId { get; set; }

    [DataMember]
    public Nullable<bool> CanRead { get; set; }

    [DataMember]
    public Nullable<bool> CanCreate { get; set; }

    [DataMember]
    public Nullable<bool> CanUpdate { get; set; }

    [DataMember]
    public Nullable<bool> CanDelete { get; set; }
  }
}
