// Stand-in for GsmComm by Stefan Mayr, which no package registry here serves: only what this project calls.
namespace GsmComm.PduConverter
{
    /// <summary>
    /// An SMS to send: keeps the text, the destination number, the service centre number and the
    /// coding byte it was made with.
    /// </summary>
    public class SmsSubmitPdu
    {
        public SmsSubmitPdu(string userDataText, string destinationAddress, string smscAddress)
        {
            UserDataText = userDataText;
            DestinationAddress = destinationAddress;
            SmscAddress = smscAddress;
        }

        public SmsSubmitPdu(string userDataText, string destinationAddress, string smscAddress, byte dataCodingScheme)
            : this(userDataText, destinationAddress, smscAddress)
        {
            DataCodingScheme = dataCodingScheme;
        }

        public string UserDataText { get; private set; }
        public string DestinationAddress { get; private set; }
        public string SmscAddress { get; private set; }
        public byte DataCodingScheme { get; private set; }
    }
}
