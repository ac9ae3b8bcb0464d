using GetDataFromServer.GetDatas;
using WelviNix;
using Xunit;

namespace BackEnd.Tests
{
    public class GetDataFromServerTests
    {
        // A record that can't be taken names why in its log, each reason once however often the
        // pass retries it: the record itself missing on the server, then a record it refers to.
        [Fact]
        public void MissingRecordsAreNamedOnceInTheLog()
        {
            Log4SyncClient log = new Log4SyncClient();
            Assert.False(EntityGetStatic.CheckEntityNotFound(new Unit(), log));
            Assert.Null(log.ReasonFail);

            Assert.True(EntityGetStatic.CheckEntityNotFound<Unit>(null, log));
            Assert.True(EntityGetStatic.CheckEntityNotFound<Unit>(null, log));
            Assert.Equal("KhongTimThayDuLieu", log.ReasonFail);

            Assert.True(EntityGetStatic.CheckRefEntityNotFound<GrpMaterial>(null, log));
            Assert.True(EntityGetStatic.CheckRefEntityNotFound<GrpMaterial>(null, log));
            Assert.Equal("KhongTimThayDuLieuLoiDataContextHelper", log.ReasonFail);
        }
    }
}
