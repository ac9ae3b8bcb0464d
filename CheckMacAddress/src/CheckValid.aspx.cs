/*
 * Looks up the MAC request value in a line-per-record text file at the site root and shows the
 * first matching record, HTML-encoded, in the label. If no line matches, it shows a new record
 * built from the KeyToUser markers and appends that record to the file. The file is created empty
 * when it is missing. Any exception's message is shown in the label instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.IO;

namespace CheckMacAddress
{
    public partial class CheckValid : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                var pcCode = Request["MAC"];
                // An absent or empty MAC clears the label and does not touch the file.
                if (string.IsNullOrEmpty(pcCode))
                {
                    LabelResult.Text = "";
                    return;
                }

                var httpUrlDataFile = Server.MapPath("~/mac.txt");

                // Creating the empty file first means ReadAllLines returns an empty array instead
                // of throwing.
                if (!File.Exists(httpUrlDataFile))
                {
                    var fs = new FileStream(httpUrlDataFile, FileMode.CreateNew);
                    fs.Dispose();
                }

                var allLine = System.IO.File.ReadAllLines(httpUrlDataFile);
                if (allLine != null)
                {
                    foreach (var s in allLine)
                    {
                        // This is a prefix match after the markers are stripped. For example, a
                        // stored line for AB12 also matches a query of AB.
                        if (s.Replace(KeyToUser.KeyStart, "").Replace(KeyToUser.KeyEnd, "").StartsWith(pcCode))
                        {
                            LabelResult.Text = HttpUtility.HtmlEncode(s);
                            return;
                        }
                    }
                }

                var info = string.Format("{0}{1}***Để trống{2}{3}", KeyToUser.KeyStart, pcCode, KeyToUser.OK, KeyToUser.KeyEnd);
                LabelResult.Text = HttpUtility.HtmlEncode(info);

                // The existing lines plus the new record are rewritten as the whole file.
                var temp = new string[allLine.Length + 1];
                for (var i = 0; i < allLine.Length; i++)
                {
                    temp[i] = allLine[i];
                }

                temp[temp.Length - 1] = info;

                File.WriteAllLines(httpUrlDataFile, temp);
            }
            catch (Exception ex)
            {
                LabelResult.Text = HttpUtility.HtmlEncode(ex.Message);
            }
        }
    }
    public class KeyToUser
    {
        public const string KeyStart = "***StartVMCode***";
        public const string KeyEnd = "***EndVMCode***";
        public const string Warning = "***Warning***";
        public const string Stop = "***Stop***";
        public const string OK = "***OK***";
        public const string Mesage = "***Message***";

        /// <summary>
        /// Each read builds a new array.
        /// </summary>
        public static string[] Keys
        {
            get { return new[] { Warning, Stop, OK, Mesage }; }
        }
    }
}
