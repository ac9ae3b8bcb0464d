/*
 * Sends queued SMS messages through the shared GSM connection. Start hands SendSMSMessage to
 * GlobalEnginer.Enginer as its callback. Each run reads every file in
 * SendSMS.PathDirectory_Output, sends the messages not yet marked Sent, and writes the file back.
 * SendMessage wraps a single send and returns false instead of throwing, so a message that fails
 * stays queued for a later run.
 */
using System;
using FileFolder;
using System.Runtime.Serialization.Formatters.Binary;
using SMSEngine.SMSData;
using VietnameseHelper;
using System.Windows.Threading;
using XMLDataSerializer;
using GsmComm.GsmCommunication;
using GsmComm.PduConverter;
using System.IO.Ports;
using Viewer;
namespace SMSEngine
{
    public static class SMSEnginerWithXML
    {
        public static void Start()
        {
            GlobalEnginer.Enginer.Start(SendSMSMessage, true);            
        }

        public static void SendSMSMessage()
        {
            // A null result means there are no files to process, and the run does nothing.
            System.IO.FileInfo[] files = FolderHelper.GetAllFile(SendSMS.PathDirectory_Output);
            if (files != null)
            {
                foreach (System.IO.FileInfo file in files)
                {
                    SendSMS[] sms = XMLData<SendSMS>.GetAllEntities(file.FullName);
                    // A file that yields no entities is skipped and is not rewritten.
                    if (sms == null) continue;
                    foreach (SendSMS one in sms)
                    {
                        // Accents are stripped from each body before sending. Any failure is
                        // caught inside SendMessage, so the loop goes on to the next message and
                        // the failed one stays unsent for the next run.
                        if (!one.Sent)
                            one.Sent = SendMessage(VietnameseHelper.Converter.ToUnsign(one.Body), one.To, false);
                    }
                    // The file is written back with the Sent marks, so later runs skip them.
                    XMLData<SendSMS>.SaveAllEntities(file.FullName, sms);
                }
            }
        }

        /// <summary>
        /// Shared across all runs, so the connection-failure notice appears only on the first
        /// caught exception of the process.
        /// </summary>
        static Boolean bTheFirst = true;
        private static Boolean SendMessage(string message, string phonenum, Boolean noticeerr)
        {           
            try
            {
                // Without a connection, this notice appears on every call, once per unsent
                // message, and the method returns false without sending.
                if (ComSetting.comm == null)
                {
                    MessageBoxHelper.ShowMessageBoxInfo("Bạn chưa cấu hình cổng Com", "Chú ý");
                    return false;
                }

                SmsSubmitPdu pdu;
                Boolean Reply = false;
                Boolean ReportReq = false;

                if (!Reply && !ReportReq)
                    pdu = new SmsSubmitPdu(message, phonenum, "");
                else
                {
                    byte Flags;
                    if (!Reply && ReportReq)
                        Flags = 0x08;
                    else if (Reply && !ReportReq)
                        Flags = 0x10;
                    else if (Reply && ReportReq)
                        Flags = 0x18;
                    else
                        Flags = 0x00;
                    pdu = new SmsSubmitPdu(message, phonenum, "", Flags);
                }

                int spam = 1;
                for (int i = 0; i < spam; i++)
                {
                    ComSetting.comm.SendMessage(pdu);
                }
                // Returning true marks the message Sent in the caller, so later runs never send it
                // again.
                return true;
            }
            catch (Exception es)
            {
                if (bTheFirst)
                {
                    MessageBoxHelper.ShowMessageBoxInfo("Bạn chưa kết nối máy tính với điện thoại hay cổng COM chưa được cấu hình", "Send SMS");                    
                    bTheFirst = false;
                }
                // SendSMSMessage passes noticeerr as false, so after the first failure, errors
                // from queued sends produce no message box.
                if (noticeerr) MessageBoxHelper.ShowMessageBoxInfo(es.Message, "Send SMS");
                return false;
            }
        }
    }
}
