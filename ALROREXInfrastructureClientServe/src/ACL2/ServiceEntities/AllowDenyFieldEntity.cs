namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
  using System;
using System.Runtime.Serialization;

  /// <summary>
  /// Container for fields linked with roles
  /// </summary>
  [DataContract]
  public class AllowDenyFieldEntity
  {
    /// <summary>
    /// Id of Field
    /// </summary>
    [DataMember]
    public int FieldId { get; set; }

    /// <summary>
    /// Id of Role
    /// </summary>
    [DataMember]
    public int RoleId { get; set; }

    /// <summary>
    /// Can get value for this field
    /// </summary>
    [DataMember]
    public Nullable<bool> CanGet { get; set; }

    /// <summary>
    /// Can set value for this field
    /// </summary>
    [DataMember]
    public Nullable<bool> CanSet { get; set; }

    /// <summary>
    /// Can create new instance of entity with this field
    /// </summary>
    [DataMember]
    public Nullable<bool> CanSetNew { get; set; }
  }
}
