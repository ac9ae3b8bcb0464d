using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows;
using System.Xml.Serialization;

namespace SuperMartConfig
{
    /// <summary>
    /// Settings for exporting supplier orders to a text file; each member is persisted through the
    /// data contract.
    /// </summary>
    [DataContract]
    public class Order2SupplierConfig
    {
        [DataMember]
        public bool ExportToTextFile_HasButton { get; set; }
        /// <summary>
        /// Stored as given; nothing here checks that the format string is well formed before it is
        /// used.
        /// </summary>
        [DataMember]
        public string ExportToTextFile_StringFormat { get; set; }
        /// <summary>
        /// Cat bo ky tu dac biet khi trich xuat thong tin field de xuat ra file text
        /// </summary>
        [DataMember]
        public bool ExportToTextFile_RemoveSpecialChar_WhenGetField { get; set; }
        /// <summary>
        /// Xu ly ky tu [,],",:,_ ... khi trich xuat thong tin field de xuat ra file text
        /// Vi du: sparator = "|" => int G = Getfield("|")
        /// </summary>
        [DataMember]
        public string ExportToTextFile_SpecialChars_WhenGetField { get; set; }
    }
}
