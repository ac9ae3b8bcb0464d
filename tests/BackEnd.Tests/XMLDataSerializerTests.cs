using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using XMLDataSerializer;
using Xunit;

namespace BackEnd.Tests
{
    public class XMLDataSerializerTests : IDisposable
    {
        [DataContract]
        public class Setting
        {
            /// <summary>
            /// The private field carries the DataMember, so Port is serialized through the field,
            /// not the property.
            /// </summary>
            [DataMember] private int _Port;
            public int Port { get { return _Port; } set { _Port = value; } }
            [DataMember] public string Name { get; set; }
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own directory.
        /// Dispose removes it with everything in it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "xmldata_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The directory is created only on the first call to PathOf.
        /// </summary>
        string PathOf(string name) { Directory.CreateDirectory(dir); return Path.Combine(dir, name); }
        public void Dispose() { if (Directory.Exists(dir)) Directory.Delete(dir, true); }

        [Fact]
        public void EntitySavedIsReadBack()
        {
            string path = PathOf("config.data");

            Assert.True(XMLData<Setting>.SaveEntity(path, new Setting { Port = 3, Name = "COM" }));
            Setting read = XMLData<Setting>.GetEntity(path);

            Assert.Equal(3, read.Port);
            Assert.Equal("COM", read.Name);
        }

        [Fact]
        public void EntitiesSavedAreReadBackInOrder()
        {
            string path = PathOf("list.sms");

            Assert.True(XMLData<Setting>.SaveAllEntities(path, new Setting { Name = "a" }, new Setting { Name = "b" }));
            Setting[] read = XMLData<Setting>.GetAllEntities(path);

            Assert.Equal(new[] { "a", "b" }, Array.ConvertAll(read, s => s.Name));
        }

        [Fact]
        public void SavingOverALongerFileLeavesNoOldBytes()
        {
            string path = PathOf("config.data");
            XMLData<Setting>.SaveEntity(path, new Setting { Name = new string('x', 500) });

            // The shorter save must cut the file. Bytes left over from the longer one would break
            // the XML.
            XMLData<Setting>.SaveEntity(path, new Setting { Name = "short" });

            Assert.Equal("short", XMLData<Setting>.GetEntity(path).Name);
        }

        [Fact]
        public void BytesAfterTheClosingTagAreLeftOutWhenItIsGiven()
        {
            string path = PathOf("config.data");
            XMLData<Setting>.SaveEntity(path, new Setting { Port = 9 });
            // The appended bytes act as leftovers after the root element's closing tag.
            File.AppendAllText(path, "\0\0ing>trailing");
            byte[] closing = Encoding.UTF8.GetBytes("</XMLDataSerializerTests.Setting>");

            // Without the closing tag, the trailing bytes make the read fail, so null comes back.
            // With it, everything after the tag is dropped.
            Assert.Null(XMLData<Setting>.GetEntity(path));
            Assert.Equal(9, XMLData<Setting>.GetEntity(path, closing).Port);
        }

        [Fact]
        public void MissingEmptyOrDamagedFilesGiveNull()
        {
            Assert.Null(XMLData<Setting>.GetEntity(PathOf("missing.data")));
            Assert.Null(XMLData<Setting>.GetAllEntities(PathOf("missing.data")));
            string empty = PathOf("empty.data");
            File.WriteAllText(empty, "");
            Assert.Null(XMLData<Setting>.GetEntity(empty));
            string damaged = PathOf("damaged.data");
            // A cut-off element gives null from both readers instead of throwing.
            File.WriteAllText(damaged, "<Setting><Na");
            Assert.Null(XMLData<Setting>.GetEntity(damaged));
            Assert.Null(XMLData<Setting>.GetAllEntities(damaged));
        }

        [Fact]
        public void SavingWhereNoFileCanBeWrittenGivesFalse()
        {
            // Missing folders are not created. The save returns false instead of throwing.
            Assert.False(XMLData<Setting>.SaveEntity(Path.Combine(dir, "no", "such", "dir", "x.data"), new Setting()));
        }
    }
}
