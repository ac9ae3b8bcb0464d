using System;
using System.IO;
using System.Linq;
using FileFolder;
using Xunit;

namespace BackEnd.Tests
{
    public class FileFolderTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own folder, which Dispose removes along with everything in it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "FileFolderTests_" + Guid.NewGuid().ToString("N"));

        public FileFolderTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void BinaryFilesRoundTripBytesAndChars()
        {
            string bytesPath = Path.Combine(dir, "data.bin");
            // A byte above 127 checks that values come back unchanged.
            Assert.True(FileBinaryHelper.WriteFile(bytesPath, new byte[] { 1, 2, 250 }));
            Assert.Equal(new byte[] { 1, 2, 250 }, FileBinaryHelper.ReadFile_Bytes(bytesPath));
            // A missing file gives null instead of throwing.
            Assert.Null(FileBinaryHelper.ReadFile_Bytes(Path.Combine(dir, "missing.bin")));

            string charsPath = Path.Combine(dir, "data.txt");
            // Non-ASCII characters must come back as written, so writing and reading must agree on
            // the encoding.
            Assert.True(FileBinaryHelper.WriteFile(charsPath, "Hà Nội".ToCharArray()));
            Assert.Equal("Hà Nội", new string(FileBinaryHelper.ReadFile_Chars(charsPath)));
        }

        [Fact]
        public void BinaryWriteReplacesTheOldContentAndReadSharesAnOpenFile()
        {
            string bytesPath = Path.Combine(dir, "data.bin");
            Assert.True(FileBinaryHelper.WriteFile(bytesPath, new byte[] { 1, 2, 3, 4 }));
            // A shorter write must truncate: only the single byte remains, none of the old four.
            Assert.True(FileBinaryHelper.WriteFile(bytesPath, new byte[] { 9 }));
            Assert.Equal(new byte[] { 9 }, FileBinaryHelper.ReadFile_Bytes(bytesPath));

            string charsPath = Path.Combine(dir, "data.txt");
            Assert.True(FileBinaryHelper.WriteFile(charsPath, "Hà Nội".ToCharArray()));
            // Another stream holds the file open for reading. The helper's read must still succeed
            // alongside it.
            using (new FileStream(charsPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal("Hà Nội", new string(FileBinaryHelper.ReadFile_Chars(charsPath)));
        }

        [Fact]
        public void TextFilesKeepTheirLines()
        {
            string path = Path.Combine(dir, "lines.txt");
            Assert.True(FileTextHelper.WriteFile_String_AllLine(path, new[] { "dòng một", "dòng hai" }));
            Assert.Equal(new[] { "dòng một", "dòng hai" }, FileTextHelper.ReadFile_String_AllLine(path));
            // Every line, including the last, ends with Environment.NewLine.
            Assert.Equal("dòng một" + Environment.NewLine + "dòng hai" + Environment.NewLine, FileTextHelper.ReadFile_String_AllFile(path));

            Assert.True(FileTextHelper.WriteFile_String_FisrtLine(path, "server=may1"));
            Assert.Equal("server=may1", FileTextHelper.ReadFile_String_FisrtLine(path));
            // The first-line reader returns null for a missing file.
            Assert.Null(FileTextHelper.ReadFile_String_FisrtLine(Path.Combine(dir, "missing.txt")));
        }

        [Fact]
        public void EnsureExistFolderCreatesNestedFoldersAndGetAllFileListsTopLevelFiles()
        {
            string nested = Path.Combine(dir, "a", "b");
            FolderHelper.EnsureExistFolder(nested);
            Assert.True(Directory.Exists(nested));

            File.WriteAllText(Path.Combine(dir, "a", "top.txt"), "x");
            File.WriteAllText(Path.Combine(nested, "deep.txt"), "y");
            // Only files directly in the folder are listed. deep.txt sits in a subfolder and is
            // left out, and folder b is not a file.
            Assert.Equal(new[] { "top.txt" }, FolderHelper.GetAllFile(Path.Combine(dir, "a")).Select(f => f.Name).ToArray());
        }
    }
}
