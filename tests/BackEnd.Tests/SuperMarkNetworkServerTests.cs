using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using DBMLHelper;
using SuperMarkNetworkServer;
using SuperMarkNetworkShared;
using WelviNix;
using WelviNix.Data;
using Xunit;

namespace BackEnd.Tests
{
    public class SuperMarkNetworkServerTests
    {
        // The server's rows in memory: logs, registered shops, the units the logs name, and users' stored passwords.
        class MemoryData : ISuperMartServerData
        {
            public List<Log4SyncClient> Logs = new List<Log4SyncClient>();
            public List<string> Clients = new List<string>();
            public Dictionary<long, Unit> Units = new Dictionary<long, Unit>();
            public List<EnityClient2Server> Applied = new List<EnityClient2Server>();
            public Dictionary<string, string> Users = new Dictionary<string, string> { { "admin", "pw" } };

            /// <summary>
            /// The stored string is compared exactly as given; the login tests keep one plain
            /// password and one hashed one.
            /// </summary>
            public bool CheckUser(string userName, string password) { string stored; return Users.TryGetValue(userName, out stored) && stored == password; }
            public bool CheckClient(string clientCode) { return Clients.Contains(clientCode); }
            public Log4SyncClient GetLog4SyncClient(long id) { return Logs.FirstOrDefault(l => l.Id == id); }
            public Log4SyncClient[] GetLog4SyncClients(string clientCode, int objectType)
            {
                // Only pending logs for this shop and type are returned, lowest Id first; the
                // batching test relies on that order.
                return Logs.Where(l => !l.Status && l.ClientCode == clientCode && l.ObjectType == objectType).OrderBy(l => l.Id).ToArray();
            }
            /// <summary>
            /// Saving always succeeds; the tests read changes straight off the Log objects held in
            /// Logs.
            /// </summary>
            public bool SaveLog4SyncClient(Log4SyncClient log) { return true; }
            public bool SetEnityServer2Client(EnityServer2Client enity)
            {
                Unit unit;
                // A unit not in Units leaves Unit null and returns false, which the service
                // records as EntityNotFound.
                Units.TryGetValue(enity.Log.ObjectId, out unit);
                enity.Unit = unit;
                return unit != null;
            }
            public bool ApplyEnityClient2Server(EnityClient2Server enity) { Applied.Add(enity); return true; }
            public sp_GetNhapXuatTonResult[] GetReportData_Inventory(DateTime? datefrom, DateTime? dateTo, long? nStockId, long? nGrpMaterialId,
                long? nTypeMaterialId, long? nTradeMaterial, string sMaterialCode, long? nSupplierId) { return new sp_GetNhapXuatTonResult[0]; }
        }

        /// <summary>
        /// Each log belongs to shop C01 unless another is given, and has an empty SyncCode.
        /// </summary>
        static Log4SyncClient UnitLog(long id, long objectId, Enum_SaveType action, string client = "C01")
        {
            return new Log4SyncClient { Id = id, ObjectId = objectId, ObjectType = (int)Enum_EntityType.Unit, ActionType = (int)action, ClientCode = client, SyncCode = "" };
        }

        // A record saved on the server is logged once for every shop but the one that made it.
        [Fact]
        public void SavedRecordIsLoggedForTheOtherShops()
        {
            var build = new Build { BuildId = 8, IONumber = "HD008", ClientCode = "C01", SyncCode = "Build_8_C01" };
            List<Log4SyncClient> logs = SyncData2Client.CreateLog4SyncClients(SyncDataHelper.GetSyncData(Enum_EntityType.Build),
                new EntitySavedEventArgs(Enum_SaveType.Insert, build, build), new[] { "C01", "C02", "C03" });

            // C01 made the build, so only C02 and C03 get a log, in the order the shops were
            // given.
            Assert.Equal(new[] { "C02", "C03" }, logs.Select(l => l.ClientCode));
            Log4SyncClient log = logs[0];
            Assert.Equal(8, log.ObjectId);
            Assert.Equal((int)Enum_EntityType.Build, log.ObjectType);
            // The build's IONumber is the key the log carries.
            Assert.Equal("HD008", log.ObjectUniqueNew);
            Assert.Equal("Build_8_C01", log.SyncCode);
            // New logs start pending and have no reason.
            Assert.False(log.Status);
            Assert.Null(log.ReasonFail);
        }

        // A renamed unit goes to every shop with its key before and after.
        [Fact]
        public void MasterDataUpdateKeepsOldAndNewKey()
        {
            var old = new Unit { UnitId = 4, UnitName = "Hop" };
            var stored = new Unit { UnitId = 4, UnitName = "Hộp" };
            List<Log4SyncClient> logs = SyncData2Client.CreateLog4SyncClients(SyncDataHelper.GetSyncData(Enum_EntityType.Unit),
                new EntitySavedEventArgs(Enum_SaveType.Update, old, stored), new[] { "C01", "C02" });
            // Unlike the build above, every listed shop gets a log, C01 included.
            Assert.Equal(2, logs.Count);
            Assert.All(logs, l => { Assert.Equal("Hop", l.ObjectUniqueOld); Assert.Equal("Hộp", l.ObjectUniqueNew); Assert.Equal((int)Enum_SaveType.Update, l.ActionType); });
        }

        [Fact]
        public void ShopGetsItsPendingRecordsInBatches()
        {
            var data = new MemoryData();
            for (long i = 1; i <= 12; i++)
            {
                data.Logs.Add(UnitLog(i, i, Enum_SaveType.Insert));
                data.Units[i] = new Unit { UnitId = i, UnitName = "U" + i };
            }
            // Another shop's pending log, Id 50, must never appear in C01's batches.
            data.Logs.Add(UnitLog(50, 1, Enum_SaveType.Insert, "C02"));
            var service = new SuperMartNetworkData(data);

            EnityServer2Client[] first = service.GetEnityServer2Clients("C01", Enum_EntityType.Unit);
            // One call returns at most Const.NumOfActionPerLine logs; with 12 pending and 11 and
            // 12 left for the next call, the constant must be 10.
            Assert.Equal(Enumerable.Range(1, Const.NumOfActionPerLine).Select(i => (long)i), first.Select(e => e.Log.Id));
            Assert.Equal("U1", first[0].Unit.UnitName);
            // Fetching a log counts a send, so NumOfSendClient is 1 after the first fetch.
            Assert.Equal(1, first[0].Log.NumOfSendClient);

            // The shop confirms what it applied; the rest come next.
            foreach (var e in first) service.UpdateLog4SyncClient(e.Log.Id, true);
            Assert.Equal(new long[] { 11, 12 }, service.GetEnityServer2Clients("C01", Enum_EntityType.Unit).Select(e => e.Log.Id));
            // A type with nothing pending gives an empty array, not null.
            Assert.Empty(service.GetEnityServer2Clients("C01", Enum_EntityType.Material));
        }

        [Fact]
        public void SupersededAndMissingRecordsNameTheirFailure()
        {
            var data = new MemoryData();
            data.Logs.Add(UnitLog(1, 5, Enum_SaveType.Insert));
            data.Logs.Add(UnitLog(2, 6, Enum_SaveType.Update));
            data.Logs.Add(UnitLog(3, 5, Enum_SaveType.Delete));
            var service = new SuperMartNetworkData(data);

            // Id 3 deletes unit 5, which Id 1 inserted; unit 6 is not in Units, so Id 2 cannot be
            // read yet.
            EnityServer2Client[] sent = service.GetEnityServer2Clients("C01", Enum_EntityType.Unit);
            // Only the delete travels, as the log alone.
            Assert.Equal(new long[] { 3 }, sent.Select(e => e.Log.Id));
            Assert.Null(sent[0].Unit);
            // The add is closed by its later delete; the update waits for its unit.
            Assert.True(data.Logs[0].Status);
            Assert.Equal("HasALogDelete", data.Logs[0].ReasonFail);
            Assert.False(data.Logs[1].Status);
            Assert.Equal("EntityNotFound", data.Logs[1].ReasonFail);

            // Retried, the reason is not repeated; once the unit can be read it is sent.
            service.GetEnityServer2Clients("C01", Enum_EntityType.Unit);
            Assert.Equal("EntityNotFound", data.Logs[1].ReasonFail);
            data.Units[6] = new Unit { UnitId = 6 };
            Assert.Contains(service.GetEnityServer2Clients("C01", Enum_EntityType.Unit), e => e.Log.Id == 2);
        }

        [Fact]
        public void ReasonsAreAppendedOnceInARow()
        {
            var log = new Log4SyncClient();
            // A reason equal to the one just added is skipped; a different reason is appended
            // right after it with no separator.
            SuperMartNetworkData.AddReasonFail(log, Enum_Log4SyncClientFail.RefObjectNotFound);
            SuperMartNetworkData.AddReasonFail(log, Enum_Log4SyncClientFail.RefObjectNotFound);
            SuperMartNetworkData.AddReasonFail(log, Enum_Log4SyncClientFail.EntityNotFound);
            Assert.Equal("RefObjectNotFoundEntityNotFound", log.ReasonFail);
        }

        // Only a registered shop's records are applied.
        [Fact]
        public void OnlyRegisteredShopsSendRecords()
        {
            var data = new MemoryData();
            data.Clients.Add("C01");
            var service = new SuperMartNetworkData(data);
            var record = new EnityClient2Server { Log = new Log4SyncServer { ObjectType = (int)Enum_EntityType.Build }, Build = new Build() };

            // An unknown shop is refused, and so is a record with no Log, even from a registered
            // shop; neither is applied.
            Assert.False(service.SendEnityClient2Server("C09", record));
            Assert.False(service.SendEnityClient2Server("C01", new EnityClient2Server()));
            Assert.Empty(data.Applied);
            Assert.True(service.SendEnityClient2Server("C01", record));
            Assert.Same(record, data.Applied.Single());
        }

        // SuperMartSecurity keeps the MD5 hex of a password; the server's login takes the password as typed.
        [Fact]
        public void LoginServerMatchesTheStoredHashOfThePassword()
        {
            var data = new MemoryData();
            // The stored hex matches the hash of "abc"; changing one letter to "abd" must fail.
            data.Users["thungan"] = "900150983cd24fb0d6963f7d28e17f72";
            var service = new SuperMartNetworkData(data);
            Assert.True(service.LoginServer("thungan", "abc"));
            Assert.False(service.LoginServer("thungan", "abd"));
        }

        /// <summary>
        /// Port 0 lets the system pick an unused port, which is then released for the host to open.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // The hosted service answers a shop over HTTP with the shops' binding. (Mono cannot load
        // SuperMartConfig.Config, so the shop side is a channel like the one Services builds.)
        [Fact]
        public void ShopTalksToTheHostedService()
        {
            var data = new MemoryData();
            data.Clients.Add("C01");
            data.Logs.Add(UnitLog(1, 4, Enum_SaveType.Insert));
            data.Units[4] = new Unit { UnitId = 4, UnitName = "Hộp" };

            int port = FreePort();
            // The channel below must use the path the host serves: "/SuperMart" on this port.
            ServiceHost host = SyncData2Client.OpenHost(new SuperMartNetworkData(data), "127.0.0.1", port);
            // The binding's default limit of 65,536 bytes is raised to 1 << 20 = 1,048,576 so
            // larger entity replies fit.
            var factory = new ChannelFactory<ISuperMartNetworkData>(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 },
                new EndpointAddress(string.Format("http://127.0.0.1:{0}/SuperMart", port)));
            try
            {
                ISuperMartNetworkData proxy = factory.CreateChannel();
                Assert.True(proxy.CheckClient("C01"));
                Assert.False(proxy.CheckClient("C09"));
                Assert.True(proxy.LoginServer("admin", "pw"));
                EnityServer2Client got = proxy.GetEnityServer2Clients("C01", Enum_EntityType.Unit).Single();
                Assert.Equal("Hộp", got.Unit.UnitName);
                proxy.UpdateLog4SyncClient(got.Log.Id, true);
                // The service runs in this process, so the update made through the proxy shows on
                // the same Log object held in MemoryData.
                Assert.True(data.Logs[0].Status);
                Assert.True(proxy.SendEnityClient2Server("C01", new EnityClient2Server
                {
                    Log = new Log4SyncServer { ObjectType = (int)Enum_EntityType.Build, SyncCode = "Build_1_C01" },
                    Build = new Build { IONumber = "HD001" }
                }));
                Assert.Equal("HD001", data.Applied.Single().Build.IONumber);
            }
            finally
            {
                // Abort, unlike Close, does not throw on a faulted channel, so cleanup still
                // reaches host.Close.
                factory.Abort();
                host.Close();
            }
        }
    }
}
