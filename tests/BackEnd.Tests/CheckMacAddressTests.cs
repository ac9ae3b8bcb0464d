using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using AspNetHost;
using CheckMacAddress;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// A copy of the CheckMacAddress web application in a temporary folder, run by ASP.NET.
    /// </summary>
    public sealed class CheckMacSite : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "checkmac_" + Guid.NewGuid().ToString("N"));
        public readonly PageHost Host;
        public string MacFile { get { return Path.Combine(Dir, "mac.txt"); } }

        public CheckMacSite()
        {
            // The web sources are found relative to this file's compile-time path, so the tests
            // depend on the source tree layout.
            string src = Path.Combine(Path.GetDirectoryName(ThisFile()), "..", "..", "CheckMacAddress", "src");
            Directory.CreateDirectory(Path.Combine(Dir, "bin"));
            foreach (string file in new[] { "CheckValid.aspx", "web.config" })
                File.Copy(Path.Combine(src, file), Path.Combine(Dir, file));
            string dll = typeof(KeyToUser).Assembly.Location;
            // The page's assembly goes into bin so ASP.NET can load it.
            File.Copy(dll, Path.Combine(Dir, "bin", Path.GetFileName(dll)));
            Host = PageHost.Create("/CheckMac", Dir);
        }

        static string ThisFile([CallerFilePath] string path = null) { return path; }

        public string Answer(string query)
        {
            string html = Host.Process("CheckValid.aspx", query);
            // The answer is the text of the first LabelResult span, or "" when there is none.
            return Regex.Match(html, "<span id=\"LabelResult\">(.*?)</span>").Groups[1].Value;
        }

        public static string Line(string mac, string rest)
        {
            return KeyToUser.KeyStart + mac + rest + KeyToUser.KeyEnd;
        }

        public void Dispose()
        {
            // A folder still in use is left behind rather than failing the run.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// One site serves every class in this collection, so mac.txt accumulates lines across tests.
    /// </summary>
    [CollectionDefinition("CheckMacSite")]
    public class CheckMacSiteCollection : ICollectionFixture<CheckMacSite> { }

    [Collection("CheckMacSite")]
    public class CheckMacAddressTests
    {
        readonly CheckMacSite site;
        public CheckMacAddressTests(CheckMacSite site) { this.site = site; }

        [Fact]
        public void UnknownMacIsListedAsAllowedAndAnsweredSo()
        {
            // An unknown MAC is appended to mac.txt as allowed.
            string expected = CheckMacSite.Line("00-11-22-AA", "***Để trống" + KeyToUser.OK);

            Assert.Equal(expected, site.Answer("MAC=00-11-22-AA"));
            Assert.Contains(expected, File.ReadAllLines(site.MacFile));
        }

        [Fact]
        public void KnownMacGetsItsListedLineBack()
        {
            string stopped = CheckMacSite.Line("00-11-22-BB", "***Hết hạn" + KeyToUser.Stop);
            File.AppendAllLines(site.MacFile, new[] { stopped });
            int lines = File.ReadAllLines(site.MacFile).Length;

            // The query key is matched regardless of case, and a known MAC adds no line.
            Assert.Equal(stopped, site.Answer("mac=00-11-22-BB"));
            Assert.Equal(lines, File.ReadAllLines(site.MacFile).Length);
        }

        [Fact]
        public void EmptyMacGetsAnEmptyAnswer()
        {
            // An empty MAC and a missing query both get an empty answer.
            Assert.Equal("", site.Answer("mac="));
            Assert.Equal("", site.Answer(""));
        }
    }
}
