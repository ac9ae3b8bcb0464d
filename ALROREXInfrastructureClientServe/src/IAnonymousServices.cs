using System.ServiceModel;

namespace ALROREX.Infrastructure.ClientServerLib
{
    [ServiceContract(CallbackContract = typeof(IAnonymousCallbackServices), SessionMode = SessionMode.Required)]
    public interface IAnonymousServices
    {
        /// <summary>
        /// Determines whether the service is online and returns true if it is.
        /// </summary>
        [OperationContract]
        bool Ping();
    }
    /// <summary>
    /// Message is not one-way, so the server's call waits for the client handler to return.
    /// </summary>
    public interface IAnonymousCallbackServices
    {
        [OperationContract]
        void Message(string Msg);
    }
}
