using System;
using System.Text;
using System.Net;
using System.Windows.Forms;
using CheckMacAddress;

namespace CheckMAC
{
    public static class Checker
    {
        #region Methods

        /// <summary>
        /// Check MAC Address
        /// </summary>
        /// <param name="mac">MAC Address</param>
        public static string Check(string mac)
        {
            if (string.IsNullOrEmpty(mac))
                return string.Empty; 

            WebClient client = new WebClient();
            UTF8Encoding utf8 = new UTF8Encoding();
            string sData = "";
            try
            {
                byte[] data = client.DownloadData("http://licensing.example/CheckMac/CheckValid.aspx?mac=" + mac);
                sData = utf8.GetString(data);
            }
            catch (WebException webEx)
            {
                Console.Write(webEx.ToString());
            }
            // Get Value
            String sStart  = "***StartZenriLio***";
            String sEnd    = "***EndZenriLio***";

            int iStart = sData.IndexOf(sStart);
            int iEnd   = sData.IndexOf(sEnd);
            if (iStart >= 0 && iEnd >= 0 && iEnd > iStart)
            {
                iStart += sStart.Length;
                String sOutput = sData.Substring(iStart, (iEnd - iStart)).Replace(mac, "");
                string[] keys = KeyToUser.Keys;
                for (int i = 0; i < keys.Length; i++)
                {
                    string key = keys[i];
                    string sMsg = sOutput.Replace(key, "");
                    if (sMsg != sOutput)
                    {
                        sMsg = sMsg.Replace("***", "");
                        MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                        switch (key)
                        {
                            case "***OK***":
                                return string.Empty;
                            case "***Stop***":
                                icon = MessageBoxIcon.Hand;
                                break;
                            case "***Warning***":
                                icon = MessageBoxIcon.Warning;
                                break;
                            case "***Message***":
                                break;
                        }

                        System.Windows.Forms.MessageBox.Show(sMsg, "ZenriLio", System.Windows.Forms.MessageBoxButtons.OK, icon);
                        return key;
                    }
                    }
                }
            return string.Empty;
            }
        #endregion
    }
}
