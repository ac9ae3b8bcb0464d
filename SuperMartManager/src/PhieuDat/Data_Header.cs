/*
 * Plain field holder for a bill header: company details, title, bill number and date, customer
 * details and a note, with no logic.
 */
namespace SuperMartManager.PhieuDat
{
    using System;

    public class Data_Header
    {
        public string CompanyName;
        public string Address;
        public string TaxCode;
        public string Phone;
        public string Fax;
        public string Title;
        public string BillNo;
        public DateTime DateBill;
        public string TitleCusName;
        public string Customer;
        public string CusAddress;

        public string TitleNote;
        public string Note;
    }
}
