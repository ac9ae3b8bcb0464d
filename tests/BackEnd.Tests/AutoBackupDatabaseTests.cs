using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using AutoBackupDatabase;
using SharpCompress.Compressors.LZMA;
using Xunit;

namespace BackEnd.Tests
{
    public class AutoBackupDatabaseTests
    {
        static readonly Type Engine = typeof(BackupDatabaseConfig).Assembly.GetType("AutoBackupDatabase.BackupEngine");

        static object Call(string name, params object[] args)
        {
            var method = Engine.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(null, args);
        }

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "autobackup_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void CompressesTheBackupBesideItByTheChosenFormats()
        {
            string folder = NewFolder();
            try
            {
                string bak = Path.Combine(folder, "Shop_20240101_120000.bak");
                byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)(i % 7)).ToArray();
                File.WriteAllBytes(bak, content);
                BackupDatabaseConfig.Instance.UseGZip = true;
                BackupDatabaseConfig.Instance.Use7Zip = false;

                Call("CompressFileGZip", bak);
                Call("CompressFile7Zip", bak);

                Assert.False(File.Exists(bak + ".7z"));
                using (var gz = new GZipStream(File.OpenRead(bak + ".gz"), CompressionMode.Decompress))
                using (var unpacked = new MemoryStream())
                {
                    gz.CopyTo(unpacked);
                    Assert.Equal(content, unpacked.ToArray());
                }

                BackupDatabaseConfig.Instance.Use7Zip = true;
                Call("CompressFile7Zip", bak);

                using (var packed = File.OpenRead(bak + ".7z"))
                {
                    byte[] properties = new byte[5], size = new byte[8];
                    packed.Read(properties, 0, 5);
                    packed.Read(size, 0, 8);
                    Assert.Equal(content.Length, BitConverter.ToInt64(size, 0));
                    using (var lzma = new LzmaStream(properties, packed, packed.Length - 13, content.Length))
                    using (var unpacked = new MemoryStream())
                    {
                        lzma.CopyTo(unpacked);
                        Assert.Equal(content, unpacked.ToArray());
                    }
                }
            }
            finally { Directory.Delete(folder, true); }
        }

        [Fact]
        public void KeepsOnlyTheNewestBackupsOfEachKind()
        {
            string folder = NewFolder();
            try
            {
                BackupDatabaseConfig.Instance.PathSaveBackupFile = folder;
                BackupDatabaseConfig.Instance.NumberOffFileWillBeRemain = 2;
                DateTime start = new DateTime(2024, 1, 1);
                for (int i = 0; i < 12; i++)
                {
                    foreach (string ext in new[] { ".bak", ".bak.gz" })
                    {
                        string file = Path.Combine(folder, string.Format("Shop_{0:D2}{1}", i, ext));
                        File.WriteAllText(file, "x");
                        File.SetLastWriteTime(file, start.AddDays(i));
                    }
                }

                Call("DeleteOldFile");

                Assert.Equal(new[] { "Shop_10.bak", "Shop_11.bak" }, Directory.GetFiles(folder, "*.bak").Select(Path.GetFileName).OrderBy(n => n));
                // Compressed copies are kept five times as long: 10 of the 12.
                Assert.Equal(10, Directory.GetFiles(folder, "*.gz").Length);
                Assert.False(File.Exists(Path.Combine(folder, "Shop_01.bak.gz")));
            }
            finally { Directory.Delete(folder, true); }
        }
    }
}
