/*
 * Plain row type with public fields for a per-serial-number stock card: item, serial, user, entry
 * date and number, quantities in and out each beside a string field, a note and the stock name. It
 * holds no logic.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using Microsoft.Win32;
using PagingFilter;
using PagingFilter.Filter;
using Shared.ControlLocker;
using SuperMartConfig;
using WelviNix;
using WelviNix.Data;
using SuperMartPos;
using SuperMartReport.DatasFromDB;
using SuperMartReport.IOStockDetail;
using SuperMartShared;
using SuperMartShared.Constants;
using SuperMartShared.Data4Controls;
using SuperMartShared.DatatCache;
using ThreadHelper;
using ValueTypeShared;
using Viewer;
using ReportShared.Ultilities;

namespace SuperMartReport.StockCard4SerialNumberReport
{
    public class StockCard4SerialNumberData
    {
        public string ItemName;

        public string SerialNumber;

        public string UserName;

        public DateTime EntDate;

        public string EntNumber;

        /// <summary>
        /// QuanIn and QuanOut are doubles, so fractional quantities fit.
        /// </summary>
        public double QuanIn;

        public string SQuanIn;

        public double QuanOut;

        public string SQuanOut;

        public string Note;

        public string StockName;
    }
}
