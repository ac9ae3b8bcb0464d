/*
 * Client-side WCF message inspector that records when each request goes out. When low-priority WCF
 * call logging is enabled, it also logs each reply's action name and message length.
 * BeforeSendRequest stamps the shared ALROREX_WCF_Common_Client.LastWCFCall time.
 * AfterReceiveReply reads the reply through a buffered copy, so the reply handed back to the
 * channel can still be read.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using ALROREX.Infrastructure.Interface.Log;

namespace ALROREX.Infrastructure.Client.Services
{
    /// <summary>
    /// ADD for WCF LOG 以下用于产生WCF日志
    /// </summary>
    class ALROREXDispatchMessageInspector : IClientMessageInspector
    {
        /// <summary>
        /// Static, so every inspector instance serializes its timestamp writes on the same lock
        /// object.
        /// </summary>
        private static object locker = new object();
        object IClientMessageInspector.BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            lock (locker)
            {
                ALROREX_WCF_Common_Client.LastWCFCall = DateTime.Now;
            }
            return null;
        }

        void IClientMessageInspector.AfterReceiveReply(ref Message reply, object correlationState)
        {
            bool bLog = AddLogExtension.TestAddLog(IC_LogCategories.WCFCall, LogEntryPriority.Low);
            if (bLog)
            {
                var s = reply.Headers.Action;
                bool bFault = s == @"http://schemas.microsoft.com/net/2005/12/windowscommunicationfoundation/dispatcher/fault";
                // A Message can be read only once, so the reply is buffered and replaced by a
                // fresh copy. A second copy is then turned into text to measure its length.
                var msgbuffer = reply.CreateBufferedCopy(Int32.MaxValue);
                reply = msgbuffer.CreateMessage();
                var sMessageBody = msgbuffer.CreateMessage().ToString();
                int iBodyLen = sMessageBody.Length;
                AddLogExtension.AddLog(IC_LogCategories.WCFCall,
                    String.Format("WCF Respond={0}", bFault ? "<FaultState>" : GetActionName(s)),
                    bFault ? "" : String.Format("Length={0}", iBodyLen),
                    LogEntryPriority.Low);
            }
        }

        private static string GetActionName(string sAction)
        {
            // Keeps the text after the last '/': "a/b/GetData" gives "GetData". With no '/',
            // LastIndexOf returns -1 and the whole string is kept.
            return sAction.Substring(sAction.LastIndexOf('/') + 1);
        }
    }
}
