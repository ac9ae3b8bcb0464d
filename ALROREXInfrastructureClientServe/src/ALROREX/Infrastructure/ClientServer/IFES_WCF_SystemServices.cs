/*
 * Merges the session, LLBLGen Linq, ACL, DACL and data sync contracts into one session-required
 * WCF service with a Heartbeat operation. The callback contract lets the service push messages,
 * logout notices and data sync ids to the client as one-way calls.
 */
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using System.ServiceModel;

namespace ALROREX.Infrastructure.ClientServer
{
    [ServiceContract(CallbackContract = typeof(IFES_WCF_SystemCallbackServices), SessionMode = SessionMode.Required)]
    public interface IFES_WCF_SystemServices : IFES_WCF_Service, ILLBLGenLinqService, ALROREX.Infrastructure.ClientServerLib.IFES_ACL_Services, ALROREX.Infrastructure.ClientServerLib.IFES_DACL_Services, ALROREX.Infrastructure.ClientServerLib.Services.ILLBL_DataSyncService
    {
        [OperationContract]
        void Heartbeat();
    }
    public interface IFES_WCF_SystemCallbackServices
    {
        [OperationContract(IsOneWay = true)]
        void ServerMessage(string Message);

        [OperationContract(IsOneWay = true)]
        void ServerLogout();

        [OperationContract(IsOneWay = true)]
        void LLBL_DataSyncNotify(ushort[] SyncIDs);
    }
}
