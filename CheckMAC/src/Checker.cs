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
        /// Address of the check page: appSettings "CheckMacUrl" when the program's config sets it,
        /// else the address below.
        /// </summary>
        public static string CheckUrl = System.Configuration.ConfigurationManager.AppSettings["CheckMacUrl"]
            ?? "http://licensing.example/CheckMac/CheckValid.aspx";

        /// <summary>
        /// Check MAC Address
        /// </summary>
        /// <param name="mac">MAC Address</param>
        public static string Check(string mac)
        {
            if (string.IsNullOrEmpty(mac))
                return string.Empty; 

            string sMsg;
            string key = Ask(mac, out sMsg);
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            switch (key)
            {
                case "":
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

        /// <summary>
        /// Asks the page at CheckUrl about mac and reads its answer (see ReadAnswer). A page that
        /// cannot be reached gives an empty answer.
        /// </summary>
        public static string Ask(string mac, out string sMsg)
        {
            WebClient client = new WebClient();
            UTF8Encoding utf8 = new UTF8Encoding();
            string sData = "";
            try
            {
                byte[] data = client.DownloadData(CheckUrl + "?mac=" + Uri.EscapeDataString(mac));
                sData = utf8.GetString(data);
            }
            catch (WebException webEx)
            {
                Console.Write(webEx.ToString());
            }
            return ReadAnswer(WebUtility.HtmlDecode(sData), mac, out sMsg);
        }

        /// <summary>
        /// The answer stands between KeyToUser.KeyStart and KeyToUser.KeyEnd. Returns the first of
        /// KeyToUser.Keys found in it, or empty when there is none; sMsg is the rest of the answer
        /// without the MAC and the stars.
        /// </summary>
        public static string ReadAnswer(string sData, string mac, out string sMsg)
        {
            sMsg = string.Empty;
            // Get Value
            String sStart  = KeyToUser.KeyStart;
            String sEnd    = KeyToUser.KeyEnd;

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
                    string sRest = sOutput.Replace(key, "");
                    if (sRest != sOutput)
                    {
                        sMsg = sRest.Replace("***", "");
                        return key;
                    }
                }
            }
            return string.Empty;
        }
        #endregion
    }
}
