/*
 * Relays an error message to whatever handler is assigned to SetStatusErrorRun, and drops it when
 * no handler is set.
 */
using SuperMarkNetworkShared;
using SuperMarkNetworkShared.Data;
using System;
using System.Windows;

namespace GetDataFromServer
{
    public static class GetDataFromServerEngineNotifier
    {
        
        public static Action<string> SetStatusErrorRun;
        public static void SetStatusError(string err)
        {
            if (SetStatusErrorRun != null) SetStatusErrorRun(err);
        }
       
    }
}
