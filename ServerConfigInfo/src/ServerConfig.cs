/*
 * Holds SQL Server connection settings in one static instance. It loads them from a config file in
 * the application directory on first use and writes them back on each change. On disk, every
 * character has its lowest bit flipped; Instance holds the decoded plain values, and
 * connectionString joins them into a connection string.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO;
using System.Data.SqlClient;
using ServerConfigInfo.LinQ2SQL;

namespace ServerConfigInfo
{
    [DataContract]
    public class ServerConfig
    {
        public static ServerConfig Instance = new ServerConfig();

        static ServerConfig()
        {
            // Field initialisers run before this body, so Instance already exists. When GetEntity
            // returns null, all four properties stay null.
            var entity = XMLDataSerializer.XMLData<ServerConfig>.GetEntity(PATHOfConfig);
            if (entity == null) return;
            Instance.DatabaseName = XOR(entity.DatabaseName);
            Instance.Password = XOR(entity.Password);
            Instance.ServerName = XOR(entity.ServerName);
            Instance.UserName = XOR(entity.UserName);
        }

        public static void SetServerConfig(string _ServerName, string _DatabaseName, string _UserName, string _Password)
        {
            Instance.DatabaseName = _DatabaseName;
            Instance.Password = _Password;
            Instance.ServerName = _ServerName;
            Instance.UserName = _UserName;
            Save();

        }
        [DataMember]

        public string ServerName { get; set; }
        [DataMember]

        public string DatabaseName { get; set; }
        [DataMember]

        public string UserName { get; set; }
        [DataMember]

        public string Password { get; set; }

        /// <summary>
        /// Flips bit 0 of each character, so applying it twice restores the input: 'b' (98) becomes
        /// 'c' (99) and back. Null or empty input yields an empty string, so a null value comes
        /// back empty after a save and load.
        /// </summary>
        private static string XOR(string s)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;
            var sb = new StringBuilder();
            foreach (var item in s)
            {
                var result = item ^ 1;
                sb.Append(new string((char)result, 1));
            }
            return sb.ToString();
        }

        public string connectionString
        {
            get
            {

                return "Data Source=" + this.ServerName + ";Initial Catalog=" + this.DatabaseName + ";Persist Security Info=True;User ID=" + this.UserName + ";Password =" + this.Password;
            }
        }

        public static string PATHOfConfig
        {
            get
            {
                return System.IO.Path.Combine(FileFolder.AppInfo.AppDirectory, "CommitData2Server.vmconfig");
            }
        }
        public static void Save()
        {
            // Encodes into a separate object so Instance keeps its plain values after saving.
            ServerConfig serverconfig = new ServerConfig();
            serverconfig.DatabaseName = ServerConfig.XOR(ServerConfig.Instance.DatabaseName);
            serverconfig.Password = ServerConfig.XOR(ServerConfig.Instance.Password);
            serverconfig.ServerName = ServerConfig.XOR(ServerConfig.Instance.ServerName);
            serverconfig.UserName = ServerConfig.XOR(ServerConfig.Instance.UserName);
            XMLDataSerializer.XMLData<ServerConfig>.SaveEntity(PATHOfConfig, serverconfig);
        }
    }
}
