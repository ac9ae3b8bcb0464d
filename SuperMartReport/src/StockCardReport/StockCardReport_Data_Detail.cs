/*
 * A field-only record with no methods: one stock movement's user, date, entry number, note and
 * stock name, plus each quantity kept both as a number and as a string.
 */
using System;
 
namespace SuperMartReport.StockCardReport
{
    public class StockCardReport_Data_Detail
    {

        public string UserName;
        public DateTime EntDate;
        public string EntNumber;
        public double QuanInventory;
        public string SQuanInventory;
        public double QuanIn;
        public string SQuanIn;
        public double QuanOut;
        public string SQuanOut;
        public string Note;
        public string StockName;
    }
}
