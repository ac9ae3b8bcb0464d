/*
 * Holds the shared GSM modem connection and the serialised COM settings. ComInfoConfig reads and
 * writes its port and baud rate to ComConfig.data in the application folder through XMLData. Each
 * load that finds data, and each save of a non-null config, replaces the static ComSetting.comm
 * with a new GsmCommMain built with a timeout of 300.
 */
using System.Runtime.Serialization;
using FileFolder;
using System.Runtime.Serialization.Formatters.Binary;
using SMSEngine.SMSData;
using VietnameseHelper;
using System.Windows.Threading;
using XMLDataSerializer;
using GsmComm.GsmCommunication;
using GsmComm.PduConverter;
using Utilities.Validation;

namespace SMSEngine
{
    public class ComSetting
    {
        /// <summary>
        /// Stays null until a setting is loaded or saved, and SMSEnginerWithXML.SendMessage checks
        /// for null before sending through it.
        /// </summary>
        public static GsmCommMain comm;
        public static int Comm_Port = 0;
        public static long Comm_BaudRate = 0;
        public static long Comm_TimeOut = 0;
    }

    [DataContract()]
    public class ComInfoConfig
    {
        private int f_ComPort = 0;
        private int f_BaudRate = 0;

        [DataMember]
        public int ComPort
        {
            get { return f_ComPort; }
            set { f_ComPort = value; }
        }

        [DataMember]
        public int BaudRate
        {
            get { return f_BaudRate; }
            set { f_BaudRate = value; }
        }

        private static string Path_ComConfig
        {
            get { return AppInfo.AppDirectory + "ComConfig.data"; }
        }

        public static ComInfoConfig LoadComSetting()
        {
            ComInfoConfig data = XMLData<ComInfoConfig>.GetEntity(Path_ComConfig);
            if (data != null)
                ComSetting.comm = new GsmComm.GsmCommunication.GsmCommMain(data.ComPort, data.BaudRate, 300);
            return data;
        }

        public static bool SaveComSetting(ComInfoConfig config)
        {
            if (config != null)
                ComSetting.comm = new GsmComm.GsmCommunication.GsmCommMain(config.ComPort, config.BaudRate, 300);
            return XMLData<ComInfoConfig>.SaveEntity(Path_ComConfig, config);
        }
    }
}
