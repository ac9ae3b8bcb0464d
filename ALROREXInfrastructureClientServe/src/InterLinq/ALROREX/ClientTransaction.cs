using System;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX
{
    /// <summary>
    /// Names a transaction the server opened for a client (StartTransaction); the client passes it
    /// with every call that belongs to it until it is committed or rolled back.
    /// </summary>
    [DataContract]
    public sealed class ClientTransaction
    {
        public ClientTransaction()
        {
            TransactionId = Guid.NewGuid();
        }

        [DataMember]
        public Guid TransactionId { get; private set; }
    }
}
