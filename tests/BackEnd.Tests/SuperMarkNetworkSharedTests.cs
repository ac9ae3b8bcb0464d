using System.IO;
using System.Runtime.Serialization;
using SuperMarkNetworkShared;
using SuperMartShared.SharedData;
using WelviNix;
using Xunit;

namespace BackEnd.Tests
{
    public class SuperMarkNetworkSharedTests
    {
        // The network copies of the category entities are the WelviNix classes: registering a
        // handler under its main and extra type must not clash, and a saved entity, an entity kind
        // and a type all find the same handler.
        [Fact]
        public void SavedEntityAndKindFindOneHandler()
        {
            ISyncData byEntity = SyncDataHelper.GetSyncData(new Unit());
            Assert.Equal(Enum_EntityType.Unit, byEntity.Enum_Entity);
            Assert.Same(byEntity, SyncDataHelper.GetSyncData(Enum_EntityType.Unit));
            Assert.Same(byEntity, SyncDataHelper.GetSyncData<Unit>());
            Assert.Equal(Enum_EntityType.SupplierDebt, SyncDataHelper.GetSyncData(new SupplierDebt()).Enum_Entity);
            Assert.NotNull(SyncDataHelper.GetSyncData(Enum_EntityType.Voucher));
            Assert.Null(SyncDataHelper.GetSyncData(new Log4SyncClient()));
        }

        // GetUnique is the business key that matches a record across machines.
        [Fact]
        public void UniqueKeysMatchRecordsAcrossMachines()
        {
            Assert.Equal("Hộp", SyncDataHelper.GetSyncData(Enum_EntityType.Unit).GetUnique(new Unit { UnitName = "Hộp" }));
            Assert.Equal("HD001", SyncDataHelper.GetSyncData(Enum_EntityType.Build).GetUnique(new Build { IONumber = "HD001" }));
            Assert.Equal("CN01", SyncDataHelper.GetSyncData(Enum_EntityType.SupplierDebt).GetUnique(new SupplierDebt { EntNumber = "CN01" }));
            ISyncData detail = SyncDataHelper.GetSyncData(Enum_EntityType.BuildDetail);
            Assert.Equal(string.Format("{0}-{1}-{2}", "A1", 2.5m, 3d), detail.GetUnique(new BuildDetail { ItemCode = "A1", Price = 2.5m, Quantity = 3 }));
            Assert.Equal(string.Empty, detail.GetUnique(new BuildDetail { Price = 2.5m, Quantity = 3 }));
        }

        // A promotion detail's log names the detail itself, not its promotion: the shop looks it
        // up by PromotionDetailId.
        [Fact]
        public void PromotionDetailIsLoggedByItsOwnId()
        {
            ISyncData detail = SyncDataHelper.GetSyncData(Enum_EntityType.PromotionDetail);
            Assert.Equal(7, detail.GetId(new PromotionDetail { PromotionDetailId = 7, PromotionId = 3 }));
        }

        // A document belongs to the shop in its ClientCode; master data belongs to no shop, so
        // every shop receives it.
        [Fact]
        public void OwnershipFollowsClientCode()
        {
            ISyncData build = SyncDataHelper.GetSyncData(Enum_EntityType.Build);
            Assert.True(build.IsMyClientCode(new Build { ClientCode = "C01" }, "C01"));
            Assert.True(build.IsNotMyClientCode(new Build { ClientCode = "C01" }, "C02"));
            Assert.True(SyncDataHelper.GetSyncData(Enum_EntityType.Unit).IsNotMyClientCode(new Unit(), "C01"));
        }

        [Theory]
        [InlineData(null, "Lan", "Lan")]
        [InlineData("Chi nhánh", "Lan", "Chi nhánh - Lan")]
        [InlineData("Chi nhánh - Lan", "Lan", "Chi nhánh - Lan")]
        [InlineData(null, null, "Không xác định")]
        public void ClientLogIsStampedWithTheUser(string logName, string user, string expected)
        {
            LoginUserListInfo saved = SharedData.CurrentUser;
            try
            {
                SharedData.CurrentUser = user == null ? null : new LoginUserListInfo { LoginId = 7, UserName = user };
                Log4SyncClient log = new Log4SyncClient { UserName = logName };
                SyncDataHelper.SetUser4Log4SyncClient(log);
                Assert.Equal(expected, log.UserName);
                Assert.Equal(user == null ? 0 : 7, log.UserId);
            }
            finally
            {
                SharedData.CurrentUser = saved;
            }
        }

        // A record and its log travel through WCF's DataContractSerializer.
        [Fact]
        public void RecordAndLogSurviveTheWire()
        {
            var sent = new EnityServer2Client
            {
                Log = new Log4SyncClient { Id = 5, ObjectId = 9, ObjectType = 1, ClientCode = "C01", SyncCode = "" },
                Unit = new Unit { UnitId = 9, UnitName = "Hộp" }
            };
            var serializer = new DataContractSerializer(typeof(EnityServer2Client));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, sent);
                stream.Position = 0;
                var got = (EnityServer2Client)serializer.ReadObject(stream);
                Assert.Equal(5, got.Log.Id);
                Assert.Equal("C01", got.Log.ClientCode);
                Assert.Equal("Hộp", got.Unit.UnitName);
                Assert.Null(got.Build);
            }
        }
    }
}
