/*
 * Data contract holding four text-file export settings; only members marked DataMember are read or
 * written by a DataContractSerializer.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Utilities;
using FileFolder;
using XMLDataSerializer;

namespace SuperMartConfig
{
    [DataContract]
    public class Order2SupplierConfig
    {
        [DataMember]
        public bool ExportToTextFile_HasButton { get; set; }
        /// <summary>
        /// Stored as a plain string, and nothing here checks its format.
        /// </summary>
        [DataMember]
        public string ExportToTextFile_StringFormat { get; set; }
        [DataMember]
        public bool ExportToTextFile_RemoveSpecialChar_WhenGetField { get; set; }
        [DataMember]
        public string ExportToTextFile_SpecialChars_WhenGetField { get; set; }
    }
}
