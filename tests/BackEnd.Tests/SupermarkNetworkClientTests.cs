using System.Linq;
using DBMLHelper;
using SuperMarkNetworkShared;
using SupermarkNetworkClient;
using WelviNix;
using Xunit;

namespace BackEnd.Tests
{
    public class SupermarkNetworkClientTests
    {
        /// <summary>
        /// Each entity type has its own handler, which decides whether its records go to the
        /// server.
        /// </summary>
        static ISyncData Handler(Enum_EntityType type) { return SyncDataHelper.GetSyncData(type); }

        // A shop logs for the server only the documents it made itself.
        [Fact]
        public void OwnDocumentIsLoggedForTheServer()
        {
            // ClientCode equals the shop code passed in, so this record was made here and gets a
            // log.
            var build = new Build { BuildId = 12, IONumber = "HD012", ClientCode = "C01", SyncCode = "Build_1_C01" };
            Log4SyncServer log = SyncData2Server.CreateLog4SyncServer(Handler(Enum_EntityType.Build),
                new EntitySavedEventArgs(Enum_SaveType.Insert, build, build), "C01");

            Assert.Equal(12, log.ObjectId);
            Assert.Equal((int)Enum_EntityType.Build, log.ObjectType);
            Assert.Equal((int)Enum_SaveType.Insert, log.ActionType);
            Assert.Equal("Build_1_C01", log.SyncCode);
            Assert.Equal("HD012", log.Note);
            // A new log starts unsent; SendLog marks it once closed.
            Assert.False(log.Status);
        }

        [Fact]
        public void ReceivedRecordsAndMasterDataAreNotSentBack()
        {
            // A record with another shop's code is not logged. A Unit is never logged, whatever
            // its code.
            var fromOtherShop = new Build { BuildId = 3, ClientCode = "C02" };
            Assert.Null(SyncData2Server.CreateLog4SyncServer(Handler(Enum_EntityType.Build),
                new EntitySavedEventArgs(Enum_SaveType.Insert, fromOtherShop, fromOtherShop), "C01"));
            var unit = new Unit { UnitId = 1, UnitName = "Hộp" };
            Assert.Null(SyncData2Server.CreateLog4SyncServer(Handler(Enum_EntityType.Unit),
                new EntitySavedEventArgs(Enum_SaveType.Insert, unit, unit), "C01"));
        }

        // An update is logged with the stored row's id, a delete with the removed row's.
        [Theory]
        [InlineData(Enum_SaveType.Update, 20)]
        [InlineData(Enum_SaveType.Delete, 10)]
        public void UpdateAndDeleteLogTheLocalRow(Enum_SaveType saveType, long expectedId)
        {
            // The old and stored rows carry different ids, so the test can show which one each
            // action logs.
            var old = new Build { BuildId = 10, ClientCode = "C01" };
            var stored = new Build { BuildId = 20, ClientCode = "C01" };
            Log4SyncServer log = SyncData2Server.CreateLog4SyncServer(Handler(Enum_EntityType.Build),
                new EntitySavedEventArgs(saveType, old, stored), "C01");
            Assert.Equal(expectedId, log.ObjectId);
            Assert.Equal((int)saveType, log.ActionType);
        }

        static Log4SyncServer Log(long id, long objectId, Enum_SaveType action)
        {
            return new Log4SyncServer { Id = id, ObjectId = objectId, ObjectType = (int)Enum_EntityType.Build, ActionType = (int)action };
        }

        [Fact]
        public void SentRecordClosesItsLogWhenTheServerTookIt()
        {
            var log = Log(1, 12, Enum_SaveType.Insert);
            EnityClient2Server sent = null;
            // The first delegate fills the record and the second sends it. Acceptance closes the
            // log and counts one send.
            Assert.True(SyncData2Server.SendLog(log, new[] { log }, e => { e.Build = new Build { BuildId = 12 }; return true; }, e => { sent = e; return true; }));
            Assert.Same(log, sent.Log);
            Assert.Equal(12, sent.Build.BuildId);
            Assert.True(log.Status);
            Assert.Equal(1, log.NumOfSendServer);

            var refused = Log(2, 13, Enum_SaveType.Insert);
            // A refused send still returns true and counts the attempt, but the log stays open.
            Assert.True(SyncData2Server.SendLog(refused, new[] { refused }, e => true, e => false));
            Assert.False(refused.Status);
            Assert.Equal(1, refused.NumOfSendServer);
        }

        [Fact]
        public void SupersededOrMissingRecordsAreNotSent()
        {
            var add = Log(1, 12, Enum_SaveType.Insert);
            var delete = Log(2, 12, Enum_SaveType.Delete);
            int sends = 0;
            // The later delete carries the change: the add closes unsent.
            Assert.True(SyncData2Server.SendLog(add, new[] { add, delete }, e => true, e => { sends++; return true; }));
            Assert.True(add.Status);
            // A delete travels as the log alone, without reading the record.
            Assert.True(SyncData2Server.SendLog(delete, new[] { add, delete }, e => { Assert.True(false); return false; }, e => { sends++; return e.Build == null; }));
            Assert.True(delete.Status);
            // A record no longer here waits for its delete log.
            var gone = Log(3, 14, Enum_SaveType.Update);
            // When the loader cannot find the record, SendLog returns false, sends nothing and
            // counts nothing.
            Assert.False(SyncData2Server.SendLog(gone, new[] { gone }, e => false, e => { sends++; return true; }));
            Assert.False(gone.Status);
            Assert.Equal(0, gone.NumOfSendServer);
            // Across all three logs, only the delete went out.
            Assert.Equal(1, sends);
        }

        // Every kind the shop pulls has a handler that sends it from the server.
        [Fact]
        public void EveryPulledKindSyncsFromTheServer()
        {
            Assert.All(SupermartEntity.Categories, c => Assert.True(Handler(c.EntityType).IsSyncServer2Client, c.EntityType.ToString()));
            // No entity type is listed twice among the categories.
            Assert.Equal(SupermartEntity.Categories.Count, SupermartEntity.Categories.Select(c => c.EntityType).Distinct().Count());
        }
    }
}
