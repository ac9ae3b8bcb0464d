/*
 * Serializable data contract that pairs a node, verb and role ids with a flag saying whether that
 * combination is denied.
 */
using System.Runtime.Serialization;


namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
    /// <summary>
    /// Each property carries DataMember, so a data-contract serializer writes and reads all four.
    /// </summary>
    [DataContract]
    public class AllowDenyEntity
    {
        [DataMember]
        public int NodeId { set; get; }

        [DataMember]
        public int VerbId { set; get; }

        [DataMember]
        public int RoleId { set; get; }

        [DataMember]
        public bool Denied { set; get; }
    }
}
