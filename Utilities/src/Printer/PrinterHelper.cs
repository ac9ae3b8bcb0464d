/*
 * Reports the default and installed printer names through System.Drawing.Printing. Exceptions are
 * written to debug output and replaced by an empty string or null. Two further private methods
 * query the WMI Win32_Printer class and are marked Obsolete. The public properties go only through
 * the Drawing methods.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
using System.Diagnostics;
using System.Collections;

namespace Utilities.Printer
{
    public class PrinterHelper
    {
        /// <summary>
        /// Sử dụng hàm Drawing
        /// </summary>
        public static string DefaultPrinterName
        {
            get
            {
                // The inner method already turns a PrinterName failure into an empty string. This
                // catch also covers the PrinterSettings constructor.
                string sValue = null;
                try
                {
                    sValue = GetDefaultPrinterName_UseDrawing();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                    sValue = string.Empty;
                }
                Debug.WriteLine(sValue);
                return sValue;
            }
        }

        private static string GetDefaultPrinterName_UseDrawing()
        {
            string sValue = null;
            // A new PrinterSettings starts out set to the default printer, so its PrinterName is
            // the default name.
            System.Drawing.Printing.PrinterSettings pk = new System.Drawing.Printing.PrinterSettings();

            try
            {
                sValue = pk.PrinterName;
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.Message);
                sValue = string.Empty;
            }
            finally
            {
                // This only clears the local reference; the object is released by garbage
                // collection.
                pk = null;
            }
            return sValue;
        }

        /// <summary>
        /// Hàm này ko trả về được gì và làm treo máy
        /// </summary>
        /// <returns></returns>
        [Obsolete("@AnNV: Hàm này ko trả về được gì và làm treo máy")]
        private static string GetDefaultPrinterName_UseManagerment()
        {
            //Using Printer Mgmt from System.Management library
            try
            {
                string sName = string.Empty;
                String strQry = "SELECT * FROM Win32_Printer";
                ObjectQuery objQry = new ObjectQuery(strQry);
                ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(objQry);
                ManagementObjectCollection objValues = objSearcher.Get();
                foreach (ManagementObject objVal in objValues)
                {
                    PropertyDataCollection pr = objVal.Properties;
                    // Every printer is scanned, so if more than one reports Default as true, the
                    // last one wins.
                    if ((bool)objVal["Default"] == true)
                    {
                        sName = Utilities.ValueType.StringHelper.EnsureStringNotNull(objVal["Name"]);
                        System.Diagnostics.Debug.WriteLine(objVal["Name"]);
                        System.Diagnostics.Debug.WriteLine(objVal["Location"]);
                    }
                }
                return sName;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sử dụng hàm Drawing
        /// </summary>
        public static IEnumerable<string> AllInstalledPrinterName
        {
            get
            {
                // Callers get null on failure, and an empty sequence when no printers are
                // installed.
                IEnumerable<string> aaName = null;
                try
                {
                    aaName = GetAllInstalledPrinterName_Drawing();
                }
                catch(Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                    aaName = null;
                }
                return aaName;
            }
        }
        private static IEnumerable<string> GetAllInstalledPrinterName_Drawing()
        {
            try
            {
                // InstalledPrinters is fetched inside this try, but Cast is deferred, so the
                // conversion to strings runs only when the caller enumerates.
                return System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>();
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Hàm này ko trả về được gì và làm treo máy
        /// </summary>
        /// <returns></returns>
        [Obsolete("@AnNV: Hàm này ko trả về được gì và làm treo máy")]
        private static IEnumerable<string> GetAllInstalledPrinterName_Management()
        {
            try
            {
                string printerName = "YourPrinterName";
                // In WQL, LIKE '%x' matches names that end with the value of printerName.
                string queryString = string.Format("SELECT * from Win32_Printer WHERE Name LIKE '%{0}'", printerName);
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(queryString);
                ManagementObjectCollection coll = searcher.Get();
                var result = new List<string>();

                foreach (ManagementObject printer in coll)
                {
                    foreach (PropertyData property in printer.Properties)
                    {
                        // This collects the name of each WMI property of the matched printers, not
                        // printer names, and writes each name and value to debug output.
                        result.Add(property.Name);
                        Debug.WriteLine(String.Format("{0}: {1}", property.Name, property.Value));
                    }
                }

                return result.Cast<string>();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
