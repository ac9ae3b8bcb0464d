/*
 * Serializable data-contract shape that pairs a field's id and name with a table id and an array
 * of AllowDenyFieldEntity records.
 */
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
  [DataContract]
  public class FieldEntity
  {
    [DataMember]
    public int FieldId { get; set; }

    [DataMember]
    public string FieldName { get; set; }

    [DataMember]
    public int TableId { get; set; }

    [DataMember]
    public AllowDenyFieldEntity[] AllowDenies { get; set; }
  }
}
