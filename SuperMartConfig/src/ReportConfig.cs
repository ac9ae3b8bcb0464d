/*
 * Holds data-contract report settings and supplies the default cost-price calculation range, which
 * is the current local calendar year. The range runs from the first of January to the thirty-first
 * of December.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace SuperMartConfig
{
    [DataContract]
    public class ReportConfig
    {
        [DataMember]
        public eBanSiBanLe BanSiBanLePriority { get; set; }
        [DataMember]
        public bool UseSerialNumber { get; set; }
        [DataMember]
        public bool IsShowCommission { get; set; }
        [DataMember]
        public bool IsGroupItem4Sale { get; set; }

        public static DateTime GetFromDate_TinhGiaVon_MacDinh()
        {
            return new DateTime(DateTime.Now.Year, 1, 1);
        }
        public static DateTime GetToDate_TinhGiaVon_MacDinh()
        {
            // The end value is midnight at the start of the thirty-first of December, not the end
            // of that day.
            return new DateTime(DateTime.Now.Year, 12, 31);
        }
    }
}
