/*
 * Public string fields hold a company's and a customer's contact and tax details; each stays null
 * until assigned.
 */
namespace SuperMartManager.PhieuGiaoHang
{
    public class Data
    {
        public string CompanyName;
        public string Address;
        public string TaxCode;
        public string Phone;
        public string Fax;

        public string Customer;
        public string CusAddress;
        public string CusTaxCode;
        public string CusPhone;
        public string CusFax;
    }
}
