using System;

namespace SuperMartReport.Header
{
    /// <summary>
    /// Values for the company header subreport (CrystalReport_Header_Portrait.rpt) printed above
    /// each report: the company block, the report title and the date range caption.
    /// </summary>
    public class Data_Header
    {
        public string CompanyName;
        public string Address;
        public string TaxCode;
        public string Phone;
        public string Fax;
        public string Title;
        public string DateHeader;
        public byte[] CompanyLogo;
    }
}
