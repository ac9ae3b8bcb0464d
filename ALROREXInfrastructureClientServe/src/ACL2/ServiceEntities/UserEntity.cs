using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
  /// <summary>
  /// A user of the ACL, as the admin requests and the current-user call send it over WCF.
  /// As a filter (FindUsers, CountUsers) only the fields that are set take part.
  /// </summary>
  [DataContract]
  public class UserEntity
  {
    [DataMember]
    public int UserId { get; set; }

    [DataMember]
    public string UserName { get; set; }

    [DataMember]
    public string DomainUserName { get; set; }

    [DataMember]
    public string DisplayName { get; set; }

    [DataMember]
    public string Email { get; set; }

    [DataMember]
    public string Description { get; set; }

    /// <summary>
    /// Raw password when a user is added or reset; the server keeps only its hash.
    /// </summary>
    [DataMember]
    public string Password { get; set; }

    [DataMember]
    public string SecretQuestion { get; set; }

    [DataMember]
    public string SecretAnswer { get; set; }

    [DataMember]
    public bool Disabled { get; set; }

    /// <summary>
    /// Ids of the roles the user is assigned to; null when not loaded.
    /// </summary>
    [DataMember]
    public int[] ParentRoleIds { get; set; }
  }
}
