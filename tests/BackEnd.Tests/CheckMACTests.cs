using System.IO;
using System.Net;
using System.Net.Sockets;
using AspNetHost;
using CheckMAC;
using CheckMacAddress;
using Xunit;

namespace BackEnd.Tests
{
    [Collection("CheckMacSite")]
    public class CheckMACTests
    {
        readonly CheckMacSite site;
        public CheckMACTests(CheckMacSite site) { this.site = site; }

        [Fact]
        public void AsksThePageAndReadsItsAnswer()
        {
            // Port 0 lets the system pick a free port, which is released and then served.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            int free = ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            HttpListener listener = Program.Serve("127.0.0.1", free, "/CheckMac", site.Dir);
            // CheckUrl is static, so it is restored in finally for the other tests.
            string saved = Checker.CheckUrl;
            try
            {
                Checker.CheckUrl = "http://127.0.0.1:" + free + "/CheckMac/CheckValid.aspx";
                // Spaces and '&' in the host name must survive the query and come back intact.
                File.AppendAllLines(site.MacFile, new[] { CheckMacSite.Line("HOST-Cty A & B", "***Máy đã bị khóa" + KeyToUser.Stop) });
                string msg;

                // A host that is not listed is answered OK.
                Assert.Equal(KeyToUser.OK, Checker.Ask("NEW-HOST", out msg));
                Assert.Equal(KeyToUser.Stop, Checker.Ask("HOST-Cty A & B", out msg));
                Assert.Equal("Máy đã bị khóa", msg);
            }
            finally
            {
                Checker.CheckUrl = saved;
                listener.Stop();
            }
        }

        [Theory]
        [InlineData("***Để trống***OK***", KeyToUser.OK, "Để trống")]
        [InlineData("***Gia hạn trước 1/7***Warning***", KeyToUser.Warning, "Gia hạn trước 1/7")]
        [InlineData("***Đã có bản mới***Message***", KeyToUser.Mesage, "Đã có bản mới")]
        [InlineData("***Hết hạn***Stop***", KeyToUser.Stop, "Hết hạn")]
        [InlineData("***no key***", "", "")]
        public void ReadsEachKindOfAnswer(string rest, string key, string message)
        {
            string html = "<span id=\"LabelResult\">" + CheckMacSite.Line("AA", rest) + "</span>";
            string msg;

            Assert.Equal(key, Checker.ReadAnswer(html, "AA", out msg));
            Assert.Equal(message, msg);
        }

        [Fact]
        public void NoAnswerOrAnUnreachablePageReadsAsNothing()
        {
            string msg;
            Assert.Equal("", Checker.ReadAnswer("<html>Server Error</html>", "AA", out msg));
            // An end marker before the start marker reads as no answer.
            Assert.Equal("", Checker.ReadAnswer(KeyToUser.KeyEnd + "***Stop***" + KeyToUser.KeyStart, "AA", out msg));

            string saved = Checker.CheckUrl;
            try
            {
                // Nothing listens on port 1, so Ask returns "" instead of throwing.
                Checker.CheckUrl = "http://127.0.0.1:1/CheckMac/CheckValid.aspx";
                Assert.Equal("", Checker.Ask("AA", out msg));
            }
            finally { Checker.CheckUrl = saved; }
        }
    }
}
