/*
 * Reads and updates connection settings in ProfileCatalog.xml at the application's site of origin.
 * Both methods check that the file exists on disk, then load it through the pack URI, and select
 * the first element whose local name matches.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Linq;

namespace ALROREX.Infrastructure.Module.Utilities.ReadFileXML
{
    public static class XMLConfigurationInfo
    {
        static string ProfileCatalogPath = "pack://siteoforigin:,,,/ProfileCatalog.xml";
        static public ConfigurationInformation GetConfigurationInfo(string tagName)
        {
            ConfigurationInformation ConfigInfo = null;

            Uri XUri = new Uri(ProfileCatalogPath);

            // For this URI AbsolutePath is "/ProfileCatalog.xml", so removing every slash gives
            // "ProfileCatalog.xml", which File.Exists resolves against the current working
            // directory.
            string filePath = XUri.AbsolutePath.Replace("/", "");

            if (File.Exists(filePath))
            {
                using (Stream stream = System.Windows.Application.GetRemoteStream(XUri).Stream)
                {
                    StreamReader xmlReader = new StreamReader(stream);

                    XDocument doc = XDocument.Load(xmlReader);

                    // The match compares only LocalName, so namespace prefixes are ignored, and
                    // FirstOrDefault takes the first match in document order.
                    var result = from n in doc.Descendants()
                                 where n.Name.LocalName == tagName
                                 select n;
                    XElement itemData = result.FirstOrDefault();
                    if (itemData != null)
                    {
                        // If a matching element lacks Address or Port, Attribute returns null and
                        // reading Value throws NullReferenceException; MaxIdleTime is left at its
                        // default.
                        ConfigInfo = new ConfigurationInformation
                        {
                            Address = itemData.Attribute("Address").Value,
                            Port = itemData.Attribute("Port").Value
                        };
                    }

                    xmlReader.Close();
                    stream.Close();
                }
            }
            // Returns null when the file is missing or no element has the requested name.
            return ConfigInfo;
        }

        static public bool SetClientConfiguration(ConfigurationInformation info)
        {
            bool Result = false;
            Uri XUri = new Uri(ProfileCatalogPath);

            string filePath = XUri.AbsolutePath.Replace("/", "");

            if (!File.Exists(filePath))
                Result = false;
            else
            {
                using (Stream stream = System.Windows.Application.GetRemoteStream(XUri).Stream)
                {
                    StreamReader xmlReader = new StreamReader(stream);

                    XDocument doc = XDocument.Load(xmlReader);
                    // The reader and stream are closed before the save below, so the file is no
                    // longer open for reading when it is rewritten.
                    xmlReader.Close();
                    stream.Close();
                    // This always targets the ClientConfig element, whatever name was passed to
                    // GetConfigurationInfo.
                    var result = from n in doc.Descendants()
                                 where n.Name.LocalName == "ClientConfig"
                                 select n;
                    XElement itemData = result.FirstOrDefault();
                    if (itemData != null)
                    {
                        itemData.SetAttributeValue("Address", info.Address);
                        itemData.SetAttributeValue("Port", info.Port);

                        // The whole document is written back to the relative path, not through the
                        // pack URI; a missing file or element returns false without writing.
                        doc.Save(filePath);

                        Result = true;
                    }
                    else
                        Result = false;
                }
            }
            return Result;
        }
    }
}
