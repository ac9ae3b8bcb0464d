/*
 * A field-only record with no methods, holding a person's id, code and name, opening and closing
 * debit and credit amounts, and one entry's date, number, debit and credit amounts and note.
 */
using SuperMartShared.SharedData;
using System;
using ElvaDex;

namespace SuperMartReport.CustomerDetail
{
    public class Data_Detail
    {
        public long PersonId;
        public string PersonCode;
        public string PersonName;
        public decimal StartDebit;
        public decimal StartCredit;
        public DateTime EntDate;
        public string EntNum;
        public decimal DebitMoney;
        public decimal CreditMoney;
        public string Note;
        public decimal EndDebit;
        public decimal EndCredit;
    }
}
