/*
 * Reads the processor ID through a WMI query on Win32_Processor and returns the first non-empty
 * ProcessorId found. The property runs a fresh query on every read. Any exception is swallowed
 * and, like finding no ID, yields an empty string.
 */
using System;
using System.Management; 
namespace Utilities.SysInfo
{
public static class CPUInfo
{
    
    public static string CPUNumID { get {return GetCPUNumID_1(); } }
    
    private static string GetCPUNumID_1()
    {
        var searcher = new ManagementObjectSearcher("select * from Win32_Processor");
 
        try
        {
            foreach (ManagementObject quObj in searcher.Get())
            {
                // An instance reporting no properties ends the search at once, writing a message
                // to the console.
                if (quObj.Properties.Count <= 0)
                {
                    Console.Write("No Information Available");
                    return "";
                }
 
                foreach (PropertyData item in quObj.Properties)
                {
                    string tagName = "";
                    if (item.Name == "ProcessorId")
                    {
                        tagName = item.Value == null ? string.Empty : item.Value.ToString();
                        if (!string.IsNullOrEmpty(tagName)) return tagName;
                    }
                }
            }
        }
        catch
        {
        }
 return "";
    }
}
}
