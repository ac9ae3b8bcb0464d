/*
 * Holds the application's SQL Server connection string and loads it lazily from a file beside the
 * executable. Reading SQLServerAddress triggers SetDataConectionConfig, which reads
 * ConfigPathFile, decodes it with Dencrypt and keeps the result only if Connection can open it.
 * Encrypt writes the matching format: EncryptBegin, then the XORed text, then EncryptEnd.
 */
using System;
using System.Text;

namespace DBMLHelper
{
    public class DataConfigurations
    {
        #region Property

        private static string _SQLServerAddress = string.Empty;

        public static string SQLServerAddress
        {
            get
            {
                // An empty cache means the string was never loaded or the last load failed, so
                // each read retries. Assigning an empty value through the setter forces a reload.
                if (string.IsNullOrEmpty(_SQLServerAddress))
                {
                    SetDataConectionConfig();
                }
                return _SQLServerAddress;
            }
            set { _SQLServerAddress = value; }
        }

        internal static string ConfigPathFile
        {
            get{
                return AppDomain.CurrentDomain.BaseDirectory + "/ConfigData.dat";
            }
        }

        private static void SetDataConectionConfig()
        {
            Boolean IsExitPath = true;

            string ConnectString = string.Empty;

            if (!System.IO.File.Exists(ConfigPathFile))
            {
                IsExitPath = false;
            }
            else
            {
                #region

                // Any read error is swallowed and leaves ConnectString empty, so the check below
                // treats it like an empty file.
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(
                                                            ConfigPathFile,
                                                            System.IO.FileMode.Open,
                                                            System.IO.FileAccess.Read,
                                                            System.IO.FileShare.ReadWrite))
                    {
                        using (System.IO.TextReader reader = new System.IO.StreamReader(fs))
                        {
                            ConnectString = reader.ReadToEnd();
                            reader.Close();
                        }

                        fs.Close();
                    }
                }
                catch
                { }
                #endregion



                if (!string.IsNullOrEmpty(ConnectString.Trim())) 
                {
                    // The file holds the encoded form. It is decoded here only to test the
                    // connection, and decoded again below to be stored.
                    if (!Connection(Dencrypt(ConnectString)))
                    {
                        IsExitPath = false;   
                    }
                }
                else
                {
                    IsExitPath = false;
                }
            }

            if (IsExitPath)
            {
                _SQLServerAddress = Dencrypt(ConnectString);
            }
            else
            {
                // On a foreground thread the modal ConfigSystem dialog is shown, then the method
                // calls itself to re-read the file, repeating while the check fails. A background
                // thread gets only a message box, and the cache stays empty.
                if (!System.Threading.Thread.CurrentThread.IsBackground)
                {
                    View.ConfigSystem frm = new View.ConfigSystem();
                    frm.ShowDialog();
                    SetDataConectionConfig();
                }
                else
                {
                    System.Windows.MessageBox.Show("Bạn chưa cấu hình Database");
                }
            }




        }

        public static Boolean Connection(string SqlString)
        {
            return Connection(SqlString, false);
        }

        /// <summary>
        /// Tests whether the server can be reached: returns true when Open succeeds and false on
        /// any exception. The message is shown only when aRaiseExeption is true.
        /// </summary>
        public static Boolean Connection(string SqlString, Boolean aRaiseExeption)
        {
            System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(SqlString);
            try
            {
                sqlConnection.Open();
                return true;
            }
            catch (Exception ex)
            {
                if (aRaiseExeption)
                    System.Windows.MessageBox.Show(ex.Message);
                return false;
            }
        }

        #endregion

        #region "Mã hóa - Dencrypt"

        internal static string EncryptBegin = "AlphaMarker";

        internal static string EncryptEnd = "OmegaMarker";

        internal static string EncryptText = "1234567890";

        internal static string Encrypt(string sText)
        {

            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(sText));

            var textLength = sText.Length;
            var keyLength = EncryptText.Length;

            StringBuilder result = new StringBuilder();

            for (int i = 0; i < textLength; i++)
            {
                // mỗi ký tự ở text được encode với key tương ứng theo thuật toán hàm XOR


                char tch = sText[i];
                // The key repeats every keyLength characters, so with the 10-character
                // EncryptText, index 12 uses key character 2.
                char pch = EncryptText[i % keyLength];

                // XOR undoes itself, so Dencrypt runs this same loop: 'A' (65) XOR '1' (49) gives
                // 112, and 112 XOR 49 gives 65 again.
                char ch = (char)((int)tch ^ (int)pch);
                result.Append(ch);
            }

            return EncryptBegin + result.ToString() + EncryptEnd;

        }

        internal static string Dencrypt(string sText)
        {
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(sText));

            var keyLength = EncryptText.Length;

            var beginIndex = sText.IndexOf(EncryptBegin);
            // The prefix is assumed to sit at index 0. For "AlphaMarker" + X + "OmegaMarker",
            // endIndex is 11 + X.Length, so the Substring below keeps exactly X. If the suffix is
            // missing, endIndex is -1 and Substring throws.
            var endIndex = sText.LastIndexOf(EncryptEnd);

            // lấy lại chuỗi gốc
            sText = sText.Substring(EncryptBegin.Length, endIndex - EncryptBegin.Length);

            var textLength = sText.Length;

            StringBuilder result = new StringBuilder();

            for (int i = 0; i < textLength; i++)
            {
                //mỗi ký tự ở text được decode với key tương ứng theo thuật toán hàm XOR
                char tch = sText[i];
                char pch = EncryptText[i % keyLength];

                char ch = (char)((int)tch ^ (int)pch);
                result.Append(ch);
            }


            return result.ToString();
        }

        #endregion



    }
}
