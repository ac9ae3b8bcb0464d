using System.IO;
using System.Reflection;
using ServerConfigInfo;
using ServerConfigInfo.LinQ2SQL;
using Xunit;

namespace BackEnd.Tests
{
    public class ServerConfigInfoTests
    {
        // The server address is saved with every character XOR 1 (so "srv" is stored as "rsw"),
        // and the engines connect with a connection string built from the plain values.
        [Fact]
        public void ServerConfigIsSavedScrambledAndBuildsTheConnectionString()
        {
            try
            {
                ServerConfig.SetServerConfig("srv", "db", "sa", "pw");

                ServerConfig stored = XMLDataSerializer.XMLData<ServerConfig>.GetEntity(ServerConfig.PATHOfConfig);
                Assert.Equal("rsw", stored.ServerName);
                Assert.Equal("ec", stored.DatabaseName);
                Assert.Equal("r`", stored.UserName);
                Assert.Equal("qv", stored.Password);
                Assert.Equal("Data Source=srv;Initial Catalog=db;Persist Security Info=True;User ID=sa;Password =pw",
                    ServerConfig.Instance.connectionString);
            }
            finally
            {
                File.Delete(ServerConfig.PATHOfConfig);
            }
        }

        // Sync settings are looked up by table name: the first row of a repeated name wins, and a
        // table with no row has no settings.
        [Fact]
        public void SyncSettingsPerTableFirstRowWins()
        {
            typeof(ConfigSyncHelper).GetField("_Intances", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new[]
            {
                new ConfigSync { TableName = "Build", SyncCode = "first", Server2Client = false },
                new ConfigSync { TableName = "Unit", SyncCode = "unit", Server2Client = true },
                new ConfigSync { TableName = "Build", SyncCode = "second", Server2Client = true },
            });

            Assert.Equal("first", ConfigSyncHelper.GetConfigSync("Build").SyncCode);
            Assert.True(ConfigSyncHelper.GetConfigSync("Unit").Server2Client);
            Assert.Null(ConfigSyncHelper.GetConfigSync("Stock"));
        }
    }
}
