using System;

namespace SuperMartManager.PhieuThuChi
{
    /// <summary>
    /// Fields of a printed receipt or payment voucher: the company block, the voucher and its
    /// partner, the amount in figures and in words, and the accounts.
    /// </summary>
    public class Data
    {
        public string CompanyName;
        public string Address;
        public string TaxCode;
        public string Phone;
        public string Fax;
        public string Title;
        public string EntNumber;
        public DateTime EntDate;
        public string SupCusName;
        public string SupCusAddress;
        public string Content;
        public decimal Money;
        public string MoneyByChar;
        public string Debit;
        public string Credit;
        public string Note;
    }
}
