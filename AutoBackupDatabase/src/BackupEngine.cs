/*
 * Runs database backups on a background thread that wakes when signalled or when the configured
 * number of minutes passes. After each successful backup it can compress the .bak file to .gz and
 * .7z and then prune old files. A backup takes one of two routes. The direct route runs a BACKUP
 * DATABASE command over a SqlConnection. The other route has ConnectionHelper connect first; its
 * finish callback starts BackupHelper, and that helper's finish callback does the compression and
 * pruning. The static sFile carries the backup path from where it is built to those later steps.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using BDManager.Helpers;
using System.Data.SqlClient;
using System.IO;
using DBMLHelper;
using Microsoft.SqlServer.Management.Smo;
using System.IO.Compression;
using XMLDataSerializer;

namespace AutoBackupDatabase
{
    class BackupEngine
    {
        private static Thread thread;
        /// <summary>
        /// Auto-reset, so each Set releases one wait and the event then returns to unsignalled.
        /// </summary>
        private static readonly AutoResetEvent are = new AutoResetEvent(false);
        private static bool bProcessEngine = true;
        static bool IsWorking = false;

        private static TimeSpan timeOut
        {
            // Read from the config on every wait, so a changed Minute4Backup applies from the next
            // cycle; with 30, a backup runs at least every 30 minutes when no signal arrives.
            get { return TimeSpan.FromMinutes(BackupDatabaseConfig.Instance.Minute4Backup); }
        }

        #region Engine
        public static bool StartEngine()
        {
            bProcessEngine = true;
            thread = new Thread(Process);
            // A background thread does not keep the process alive when the application exits.
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        #region Signal Engine
        public static void SignalEngine()
        {
            are.Set();
        }
        #endregion

        public static bool StopEngine()
        {
            if (thread != null)
            {
                // Setting the event wakes the waiting thread at once, but it still runs one more
                // Backup before the loop sees the cleared flag.
                bProcessEngine = false;
                are.Set();
            }
            return true;
        }

        public static void Process()
        {
            while (bProcessEngine)
            {
                // Returns on a signal or on timeout; the return value is ignored, so both cases
                // lead to a backup.
                are.WaitOne(timeOut, false);
                if (!IsWorking)
                {
                    IsWorking = true;
                    Backup();
                    IsWorking = false;
                }
            }
        }


        public static void CompressFileGZip(string path)
        {
            // Compression is optional and is skipped without notice for an empty path or a file
            // that does not exist.
            if (!BackupDatabaseConfig.Instance.UseGZip) return;

            if (string.IsNullOrEmpty(path)) return;

            if (!File.Exists(path)) return;

            // Get the stream of the source file.
            FileStream inFile = File.OpenRead(path);

            // The output sits beside the source with .gz appended, so X.bak becomes X.bak.gz, and
            // the source file is kept.
            FileStream outFile = File.Create(path + ".gz");
            // The backup file is copied in small blocks, so it does not have to fit in memory.
            byte[] buffer = new byte[4096];
            int read;

            // Disposing the GZipStream at the end of this block writes the remaining compressed
            // data and the gzip footer.
            using (GZipStream compressionStream = new GZipStream(outFile, CompressionMode.Compress))
            {
                // Copy the source file into 
                // the compression stream.
                Console.WriteLine("Compressing {0} to {1}.",
                   inFile.Name, outFile.Name, false);

                // Read returns 0 only at end of file, which ends the copy.
                while ((read = inFile.Read(buffer, 0, buffer.Length)) > 0)
                {
                    compressionStream.Write(buffer, 0, read);
                }

            }

            inFile.Close();
            outFile.Close();
        }

        public static void UncompressFileGZip(string path)
        {
            FileStream inFile = File.OpenRead(path);
            // The output name appends .txt to the compressed file's full name.
            FileStream outFile = File.Create(path + ".txt");
            byte[] buffer = new byte[4096];
            int read;

            using (GZipStream decompressionStream = new GZipStream(inFile, CompressionMode.Decompress, false))
            {
                Console.WriteLine("Decompressing {0} to {1}.", inFile.Name, outFile.Name);
                while ((read = decompressionStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    outFile.Write(buffer, 0, read);
                }
            }

            inFile.Close();
            outFile.Close();
        }

        public static void CompressFile7Zip(string path)
        {
            if (!BackupDatabaseConfig.Instance.Use7Zip) return;

            if (string.IsNullOrEmpty(path)) return;

            if (!File.Exists(path)) return;

            SevenZip.Compression.LZMA.Encoder enc = new SevenZip.Compression.LZMA.Encoder();

            //Set the source and target
            //Source is the actual file contents
            using (FileStream srcFileStream = new FileStream(path, FileMode.Open))
            {
                // The target holds a bare LZMA stream with the header written below, under a .7z
                // extension.
                using (FileStream tgtFileStream = new FileStream(path + ".7z", FileMode.Create))
                {
                    //The .lzma header comes first: the coder properties, then the source size in 8 bytes
                    enc.WriteCoderProperties(tgtFileStream);
                    // Little-endian: byte i is the length shifted right by 8*i, so a 258-byte
                    // source writes 02 01 00 00 00 00 00 00.
                    for (int i = 0; i < 8; i++) tgtFileStream.WriteByte((byte)(srcFileStream.Length >> (8 * i)));

                    //This line starts the actual compression process
                    enc.Code(srcFileStream, tgtFileStream, -1, -1, null);

                    //This ensures that everything is written to the target file.
                    tgtFileStream.Flush();
                }
            }
        }

        public static void UncompressFile7Zip(string path)
        {
            
        }

        /// <summary>
        /// Shared between Backup and the two callbacks, which compress and prune whatever path it
        /// holds when they run.
        /// </summary>
        public static string sFile = string.Empty;
        #endregion
        #region Backup
        /// <summary>
        /// Sao luu DB
        /// </summary>
        public static void Backup()
        {
            try
            {
                if (BackupDatabaseConfig.Instance.RunSQLCommand)
                {
                    // The name is DatabaseName plus a timestamp to the second, so two backups in
                    // the same second get the same path.
                    sFile = Path.Combine(BackupDatabaseConfig.Instance.PathSaveBackupFile, string.Format("{0}_{1}.bak", BackupDatabaseConfig.Instance.DatabaseName, DateTime.Now.ToString("yyyyMMdd_HHmmss")));
                    if (BackupDatabaseConfig.Instance.ShowPathBeforeBackup) System.Windows.MessageBox.Show(string.Format("Chuẩn bị lưu dữ phòng DB {0} tới file {1}", BackupDatabaseConfig.Instance.DatabaseName, sFile));

                    // Database name and target path are passed as parameters rather than joined
                    // into the SQL text.
                    var sqlcmd = "BACKUP DATABASE @databaseName TO DISK = @backupFile";

                    var mConnection = new SqlConnection(DataConfigurations.SQLServerAddress);
                    mConnection.Open();

                    var cmd = new SqlCommand(sqlcmd, mConnection);
                    cmd.Parameters.AddWithValue("@databaseName", BackupDatabaseConfig.Instance.DatabaseName);
                    cmd.Parameters.AddWithValue("@backupFile", sFile);
                    cmd.ExecuteNonQuery();
                    mConnection.Close();
                    // Compression and pruning start only after ExecuteNonQuery returns, so they
                    // work on the finished .bak.
                    CompressFileGZip(sFile);
                    CompressFile7Zip(sFile);
                    DeleteOldFile();
                }
                else
                {
                    // The backup continues in connectionHelper_DoWhenFinish, which the helper
                    // raises when its connection attempt ends.
                    var connectionHelper = new ConnectionHelper(BackupDatabaseConfig.Instance.ServerName, BackupDatabaseConfig.Instance.UserName, BackupDatabaseConfig.Instance.Password, true);
                    connectionHelper.DoWhenFinish += new ConnectionHelper.DoWhenFinishHanler(connectionHelper_DoWhenFinish);
                    connectionHelper.Connect();
                }

            }
            catch (Exception ex)
            {
                // A failure is shown in a message box and is not rethrown, so the engine loop goes
                // on to its next cycle.
                System.Windows.MessageBox.Show("Có lỗi khi sao lưu dữ liệu. " + ex.Message);
            }
        }

        /// <summary>
        /// Each type keeps a larger count: with NumberOffFileWillBeRemain at 2, it keeps 2 .bak, 10
        /// .gz and 20 .7z files.
        /// </summary>
        private static void DeleteOldFile()
        {
            // Xoa file bak
            DeleteOldFile("*.bak",   BackupDatabaseConfig.Instance.NumberOffFileWillBeRemain);
            // Xoa file gz
            DeleteOldFile("*.gz",   BackupDatabaseConfig.Instance.NumberOffFileWillBeRemain * 5);
            // Xoa file 7z
            DeleteOldFile("*.7z",   BackupDatabaseConfig.Instance.NumberOffFileWillBeRemain * 10);
            
        }

        private static void DeleteOldFile(string filter, int remain)
        {
            var directoryInfo = new DirectoryInfo(BackupDatabaseConfig.Instance.PathSaveBackupFile);
            // Sorting newest first puts the files to keep at the front.
            var allFiles = directoryInfo.GetFiles(filter).OrderByDescending(d => d.LastWriteTime).ToArray();
            int fileIndex = 0;
            foreach (var file in allFiles)
            {
                // Every file from index remain onward is deleted; with remain 3 and five .bak
                // files, the two oldest go, and a remain of 0 or less deletes them all.
                if (fileIndex >= remain)
                {
                    File.Delete(file.FullName);
                }
                fileIndex++;
            }
        }

        static void connectionHelper_DoWhenFinish(BDManager.Helpers.ConnectionHelper sender, bool bResult, string sErrorMessage, Server sqlSever)
        {
            // With no server object, no backup is made and no file is compressed or pruned.
            if (sqlSever == null)
            {
                System.Windows.MessageBox.Show("Không kết nối được Server");
                return;
            }
            // Rebuilds sFile the same way as the direct route, so bk_DoWhenFinish compresses this
            // exact file.
            sFile = Path.Combine(BackupDatabaseConfig.Instance.PathSaveBackupFile, string.Format("{0}_{1}.bak", BackupDatabaseConfig.Instance.DatabaseName, DateTime.Now.ToString("yyyyMMdd_HHmmss")));
            if (BackupDatabaseConfig.Instance.ShowPathBeforeBackup) System.Windows.MessageBox.Show(string.Format("Chuẩn bị lưu dữ phòng DB {0} tới file {1}", BackupDatabaseConfig.Instance.DatabaseName, sFile));
            var bk = new BDManager.Helpers.BackupHelper(sqlSever, BackupDatabaseConfig.Instance.DatabaseName, sFile);
            bk.DoWhenFinish += new BackupHelper.DoWhenFinishHanler(bk_DoWhenFinish);
            bk.Backup();
        }

        static void bk_DoWhenFinish(BackupHelper sender, BackupInfoEventArgs arg)
        {
            // On failure the new file is neither compressed nor used for pruning.
            if (!arg.bResult)
            {
                System.Windows.MessageBox.Show("Luu du phong co loi. " + arg.sErrorMessage);
            }
            else
            {
                CompressFileGZip(sFile);
                CompressFile7Zip(sFile);
                DeleteOldFile();
            }
        }
        #endregion
    }
}
