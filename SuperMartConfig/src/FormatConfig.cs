using System.Windows;
using System.Runtime.Serialization;

namespace SuperMartConfig
{
    /// <summary>
    /// Only the [DataMember] properties are serialized.
    /// </summary>
    [DataContract]
    public class FormatConfig
    {
        /// <summary>
        /// Vị trí của TextBox nắm giữ dữ liệu là tiền
        /// </summary>
        [DataMember]
        public HorizontalAlignment TextBox_Content_Currency { get; set; }
        /// <summary>
        /// Vị trí của TextBox nắm giữ dữ liệu là số lượng
        /// </summary>
        [DataMember]
        public HorizontalAlignment TextBox_Content_Quantity { get; set; }
    }
}
