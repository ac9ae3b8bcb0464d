using System;
using System.IO;
using System.Threading;
using BDManager.Helpers;
using BDManager.Ultilities;
using Xunit;

namespace BackEnd.Tests
{
    public class BDManagerTests
    {
        /// <summary>
        /// Only exit code 0 counts as success; a missing program gives false rather than an
        /// exception.
        /// </summary>
        [Theory]
        [InlineData("/bin/sh", "-c \"exit 0\"", true)]
        [InlineData("/bin/sh", "-c \"exit 2\"", false)]
        [InlineData("/no/such/7z.exe", "a x.7z x.bak", false)]
        public void RunCommandLineTellsWhetherTheProgramSucceeded(string program, string arguments, bool expected)
        {
            Assert.Equal(expected, RunCommandLineHelper.Run(program, arguments));
        }

        [Fact]
        public void ConfigPathsComeFromTheXmlFileOrDefaults()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BDManagerConfig.xml");
            // With no file present the 7-Zip path defaults to the base directory.
            File.Delete(file);
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "7z.exe"), ReadXMLConfig.Get_SevenZipApp_Path());
            try
            {
                // The padded value is trimmed, and an empty restore element falls back to the temp
                // folder.
                File.WriteAllText(file, "<BDManager><SevenZipApp_Path> C:\\7-Zip\\7z.exe </SevenZipApp_Path><RestoreFolderTemp_Path/></BDManager>");

                Assert.Equal("C:\\7-Zip\\7z.exe", ReadXMLConfig.Get_SevenZipApp_Path());
                Assert.Equal(Path.Combine(Path.GetTempPath(), "BDManager_Restore"), ReadXMLConfig.Get_RestoreFolderTemp_Path());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AFailedBackupIsReportedWithItsFile()
        {
            var done = new ManualResetEvent(false);
            BackupInfoEventArgs result = null;
            // A null first argument makes the backup fail; the result arrives through
            // DoWhenFinish, so the test waits up to 30 seconds.
            var helper = new BackupHelper(null, "Shop", "/tmp/Shop.bak");
            helper.DoWhenFinish += (sender, arg) => { result = arg; done.Set(); };

            helper.Backup();

            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.False(result.bResult);
            Assert.False(string.IsNullOrEmpty(result.sErrorMessage));
            Assert.Equal("/tmp/Shop.bak", result.destinationPath);
        }
    }
}
