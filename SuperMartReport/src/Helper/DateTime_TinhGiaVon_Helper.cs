using System;
using PagingFilter.Filter;
using SuperMartConfig;

namespace SuperMartReport.Helper
{
    /// <summary>
    /// The date range over which the profit reports compute the cost price (giá vốn). It defaults
    /// to the current calendar year given by ReportConfig.
    /// </summary>
    public static class DateTime_TinhGiaVon_Helper
    {
        public static void SetDefault4Control_Date_GiaVon(DateFilterControl control)
        {
            control.FromValue = ReportConfig.GetFromDate_TinhGiaVon_MacDinh();
            control.ToValue = ReportConfig.GetToDate_TinhGiaVon_MacDinh();
            control.FilterType = DateFilterType.Range;
        }

        /// <summary>
        /// An empty From date falls back to the default start of the cost range.
        /// </summary>
        public static DateTime GetFromDate_GiaVon(DateFilterControl control)
        {
            return control.FromValue ?? ReportConfig.GetFromDate_TinhGiaVon_MacDinh();
        }

        /// <summary>
        /// An empty To date falls back to the default end of the cost range.
        /// </summary>
        public static DateTime GetToDate_GiaVon(DateFilterControl control)
        {
            return control.ToValue ?? ReportConfig.GetToDate_TinhGiaVon_MacDinh();
        }
    }
}
