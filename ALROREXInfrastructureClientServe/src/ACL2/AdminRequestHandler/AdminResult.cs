using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler
{
    /// <summary>
    /// Answer of an <see cref="IAdminsRequest"/> call: the result, and the error text when the
    /// request failed (null otherwise).
    /// </summary>
    [DataContract]
    public class AdminResult<TResult>
    {
        [DataMember]
        public TResult Result { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
