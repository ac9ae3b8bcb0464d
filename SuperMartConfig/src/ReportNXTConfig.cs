using System;
using System.Windows;
using System.Windows.Controls;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

namespace SuperMartConfig
{
    [DataContract]
    public class ReportNXTConfig
    {
        [DataMember]
        public bool IsDisplayPrice { get; set; }
        [DataMember]
        public bool IsNotShowGiaVon { get; set; }
        [DataMember]
        public bool IsNotShowGrpMaterial { get; set; }
        /// <summary>
        /// Derived from IsShowSerialNumber and has only an empty private setter, so a value that
        /// comes in for it is not kept on this object.
        /// </summary>
        [Obsolete("Bo di")]
        [DataMember]
        public bool IsNotShowSerialNumber { get { return !IsShowSerialNumber; } private set { } }
        /// <summary>
        /// Serialized data should set this member; the negated one above just mirrors it.
        /// </summary>
        [DataMember]
        public bool IsShowSerialNumber { get; set; }
    }
}
