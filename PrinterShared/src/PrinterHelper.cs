/*
 * Reads the default printer's name and the names of all installed printers through
 * System.Drawing.Printing. Any exception becomes an empty string or null instead of reaching the
 * caller. Each public property calls a private Drawing-based helper and wraps that call in a
 * second try/catch. Two WMI-based alternatives query Win32_Printer, but they are marked obsolete
 * and nothing in this class calls them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Drawing.Printing;
using ValueTypeShared;

namespace PrinterShared
{
    public class PrinterHelper
    {

        #region LẤY TÊN MÁY IN MẶC ĐỊNH CỦA MÁY

        /// <summary>
        /// On failure this gives an empty string instead of throwing, so callers should test for ""
        /// as well as for a missing name.
        /// </summary>
        public static string DefaultPrinterName
        {
            get
            {
                string printerName = null;
                try
                {
                    printerName = GetDefaultPrinterName_UseDrawing();
                }
                catch (Exception exx)
                {
                    printerName = "";
                }
                return printerName;
            }
        }

        private static string GetDefaultPrinterName_UseDrawing()
        {
            string printerName = null;
            // A newly constructed PrinterSettings starts out set to the system default printer, so
            // its PrinterName is the default printer's name.
            System.Drawing.Printing.PrinterSettings sets = new System.Drawing.Printing.PrinterSettings();
            try
            {
                printerName = sets.PrinterName;
            }
            catch (Exception exx)
            {
                printerName = "";
            }
            finally
            {
                sets = null;
            }

            return printerName;
        }

        [Obsolete("@JalveLia: Hàm này ko trả về được gì và làm treo máy")]
        private static string GetDefaultPrinterName_UseManagerment()
        {
            try
            {
                string printerName = string.Empty;
                string query = "SELECT * FROM Win32_Printer";

                ObjectQuery oquery = new ObjectQuery(query);
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(oquery);
                ManagementObjectCollection printers = searcher.Get();

                foreach (ManagementObject printer in printers)
                {
                    PropertyDataCollection properties = printer.Properties;

                    // The WMI Default property is cast straight to bool. If several printers were
                    // flagged, the last one in the loop would win, since the loop keeps
                    // overwriting printerName.
                    if ((bool)printer["Default"])
                    {
                        printerName = StringHelper.EnsureStringNotNull(printer["Name"]);

                    }
                }
                return printerName;
            }
            catch (Exception eee)
            {
                return string.Empty;
            }
        }

        #endregion

        #region LẤY TÊN TẤT CẢ CÁC MÁY IN ĐÃ ĐƯỢC CÀI ĐẶT


        /// <summary>
        /// Unlike DefaultPrinterName, failure here is reported as null rather than as an empty
        /// sequence, so callers must null-check before enumerating.
        /// </summary>
        public static IEnumerable<string> AllInstalledPrinterName
        {
            get
            {
                IEnumerable<string> installedPrinters = null;
                try
                {
                    installedPrinters = GetAllInstalledPrinterName_Drawing();

                }
                catch (Exception exx)
                {
                    installedPrinters = null;
                }
                return installedPrinters;
            }
        }

        private static IEnumerable<string> GetAllInstalledPrinterName_Drawing()
        {
            try
            {
                // Cast<string> is deferred, so this catch covers only reading InstalledPrinters.
                // Anything thrown later while the caller enumerates is outside both try blocks.
                return PrinterSettings.InstalledPrinters.Cast<string>();
            }
            catch (Exception e)
            {
                return null;
            }

        }

        [Obsolete("@JalveLia: Hàm này ko trả về được gì và làm treo máy")]
        private static IEnumerable<string> GetAllInstalledPrinterName_Management()
        {
            try
            {
                var s = "YourPrinterName";

                // The pattern '%{0}' matches printer names that end with the value of s.
                string query = string.Format("SELECT * from Win32_Printer WHERE Name LIKE '%{0}'", s);
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
                ManagementObjectCollection coll = searcher.Get();

                List<string> printerList = new List<string>();
                foreach (ManagementObject printer in coll)
                {
                    foreach (PropertyData property in printer.Properties)
                    {
                        // Each property's name is added, not its value, so the list collects the
                        // WMI property names of every matching printer.
                        printerList.Add($"{property.Name}");
                    }
                }

                return printerList.Cast<string>();
            }
            catch (Exception e)
            {
                return null;
            }

        }




        #endregion


    }
}
