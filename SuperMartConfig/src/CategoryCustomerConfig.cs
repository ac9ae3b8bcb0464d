/*
 * Holds one serializable flag for the customer category. Its property is the [DataMember], so
 * DataContractSerializer reads and writes that value, while the backing field defaults to false.
 */
using System.Runtime.Serialization;
namespace SuperMartConfig
{
    [DataContract]
    public class CategoryCustomerConfig
    {
        #region ShowButtonSetCustomer2Sale
        bool showButtonSetCustomer2Sale;
        [DataMember]
        public bool ShowButtonSetCustomer2Sale
        {
            set { showButtonSetCustomer2Sale = value; }
            get { return showButtonSetCustomer2Sale; }
        }
        #endregion ShowButtonSetCustomer2Sale
    }
}
