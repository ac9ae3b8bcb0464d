/*
 * Receives calls the server pushes to the client over WCF: a text message, a forced logout and a
 * data-sync notification. The callback behavior allows concurrent calls and does not use the
 * synchronization context. The first two therefore hand their UI work to ActionItem.UIThreadCall,
 * while the sync IDs pass straight to the central sync client.
 */
using Microsoft.Practices.CompositeUI;
using ALROREX.Infrastructure.ClientServer;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Client
{
    [System.ServiceModel.CallbackBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class ALROREX_WCF_SystemCallbackServices : IFES_WCF_SystemCallbackServices
    {

        #region Implements IFES_WCF_SystemCallbackServices

        public void ServerMessage(string Message)
        {
            ActionItem.UIThreadCall(() => {
                System.Windows.MessageBox.Show("Message from Server: " + Message);
            });
        }

        public void ServerLogout()
        {
            ActionItem.UIThreadCall(() =>
            {
                IC_ModuleController.Instance.WorkItem.Commands["c_ALROREX_Logout"].Execute();
            });
        }

        public void LLBL_DataSyncNotify(ushort[] SyncIDs)
        {
            IC_ModuleController.Central_DB_SyncClient.ServerDataChangedNotify(SyncIDs);
        }
        #endregion



    }
}
