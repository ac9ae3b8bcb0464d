/*
 * Widens a report date range to whole days.
 */
using System;
using System.Linq;

namespace SuperMartReport.Helper
{
    public static class DateTime_Helper
    {
        public static DateTime RefreshDate_4Report_FromDate(DateTime from)
        {
            return from.Date;
        }


        public static DateTime RefreshDate_4Report_ToDate(DateTime to)
        {
            // Next midnight minus one second, so any time becomes 23:59:59 that same day.
            return to.Date.AddDays(1D).AddSeconds(-1D);
        }
    }
}
