/*
 * Session lifecycle contract: Login may open a WCF session, Logout cannot be a session's first
 * call and closes the session, and Broadcast passes a string in between.
 */
using System.ServiceModel;

namespace ALROREX.Infrastructure.ClientServer
{
    [ServiceContract]
    public interface IFES_WCF_Service
    {
        /// <summary>
        /// initialized an actual session on the server
        /// </summary>
        [OperationContract(IsInitiating = true, IsTerminating=false)]
        string Login();

        [OperationContract]
        void Broadcast(string message);

        [OperationContract(IsInitiating = false, IsTerminating = true)]
        int Logout();
    }
}
