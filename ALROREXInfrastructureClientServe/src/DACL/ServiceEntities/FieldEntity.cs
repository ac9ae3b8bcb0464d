/*
 * Serializable data contract with three data members: an integer FieldId, a string FieldName and
 * an integer TableId.
 */
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.DACL.ServiceEntities
{
  [DataContract()]
  public class FieldEntity
  {

    #region Public Properties
    [DataMember]
    public int FieldId { get; set; }

    [DataMember]
    public string FieldName { get; set; }

    [DataMember]
    public int TableId { get; set; }

    #endregion

  }
}
