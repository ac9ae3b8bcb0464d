// Stand-in for GsmComm by Stefan Mayr, which no package registry here serves: only what this project calls.
using System;
using GsmComm.PduConverter;

namespace GsmComm.GsmCommunication
{
    /// <summary>
    /// A GSM phone or modem on a serial port. No modem can be reached here, so sending throws.
    /// </summary>
    public class GsmCommMain
    {
        public GsmCommMain(int portNumber, int baudRate, int timeout)
        {
            PortNumber = portNumber;
            BaudRate = baudRate;
            Timeout = timeout;
        }

        public int PortNumber { get; private set; }
        public int BaudRate { get; private set; }
        public int Timeout { get; private set; }

        public void SendMessage(SmsSubmitPdu pdu)
        {
            throw new InvalidOperationException(string.Format("No GSM modem is available on COM{0}.", PortNumber));
        }
    }
}
