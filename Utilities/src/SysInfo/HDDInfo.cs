/*
 * Reads a disk serial number through WMI and caches it. HDDNumID queries Win32_PhysicalMedia while
 * the cached value is empty and keeps the first non-empty SerialNumber found across the devices.
 * Errors are swallowed, so a failed or empty lookup returns an empty string and is tried again on
 * the next read.
 */
using System;
using System.Linq;
using System.Management;

namespace Utilities.SysInfo
{
    public static class HDDInfo
    {
        #region Members

        public static string HDDNumID
        {
            get
            {
                if (_HDDNumID == string.Empty) GetHDDNum_1();
                return _HDDNumID;
            }
        }
        static String _HDDNumID = string.Empty;

        #endregion

        static void GetHDDNum_1()
        {
            ManagementObjectSearcher search = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
            try
            {
                foreach (ManagementObject device in search.Get())
                {
                    // A device with no properties ends the whole search, not just the check of
                    // this device.
                    if (device.Properties.Count <= 0)
                    {
                        Console.Write("No Information Available");
                        return;
                    }
                    else
                    {
                        foreach (PropertyData pd in device.Properties)
                        {
                            if (pd.Name == "SerialNumber")
                            {
                                _HDDNumID = pd.Value == null ? string.Empty : pd.Value.ToString();
                                if (!string.IsNullOrEmpty(_HDDNumID)) return;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
