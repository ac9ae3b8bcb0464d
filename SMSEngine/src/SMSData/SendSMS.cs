/*
 * Models an outgoing SMS as a DataContract record, with static helpers that build records from
 * recipient lists, join numbers into a ';'-separated string, and store batches as XML files in an
 * output folder. CreateNew turns a body and recipients into unsent records stamped with the
 * current time. SaveToOutput writes one batch to one file under PathDirectory_Output, and
 * GetAllFromOutput reads each file found there back into a single array.
 */
using FileFolder;
using System;
using XMLDataSerializer;
using System.Runtime.Serialization;
using System.Linq;
using System.Collections.Generic;

namespace SMSEngine.SMSData
{
    /// <summary>
    /// Tin nhắn dùng để gửi
    /// </summary>
    [DataContract]
    public class SendSMS
    {
        private string to;
        /// <summary>
        /// Số để gửi
        /// </summary>
        [DataMember]
        public string To
        {
            get { return to; }
            set { to = value; }
        }
        private string body;
        /// <summary>
        /// Nội dung tin nhắn
        /// </summary>
        [DataMember]
        public string Body
        {
            get { return body; }
            set { body = value; }
        }
        private DateTime atDateTime;
        /// <summary>
        /// Thời gian tạo
        /// </summary>
        [DataMember]
        public DateTime AtDateTime
        {
            get { return atDateTime; }
            set { atDateTime = value; }
        }

        /// <summary>
        /// CreateNew sets this to false on every record it builds.
        /// </summary>
        private bool sent;
        /// <summary>
        /// Đã gửi chưa
        /// </summary>
        [DataMember]
        public bool Sent
        {
            get { return sent; }
            set { sent = value; }
        }

        #region Static Method
        /// <summary>
        /// Tạo 1 array danh sách tin nhắn
        /// </summary>
        /// <param name="sToComplex">; is split tokken</param>
        public static SendSMS[] CreateNew(string body, string sToComplex)
        {
            // Empty segments from ";;" or a trailing ';' are dropped later in the array overload,
            // so "0912;;0987;" yields two records.
            string[] sTos = sToComplex.Split(';');
            if (sTos == null)
                return null;

            return CreateNew(body, sTos);
        }

        /// <summary>
        /// Tạo 1 array danh sách tin nhắn
        /// </summary>
        public static SendSMS[] CreateNew(string body, string[] sTos)
        {
            List<SendSMS> lResult = new List<SendSMS>();

            foreach (string item in sTos)
            {
                string phone = item.Trim();
                // The body is trimmed for every kept recipient, so body must not be null.
                if (phone.Length == 0)
                    continue;

                //is not phone
                if (phone.ToCharArray().Any(c => !char.IsNumber(c)))
                    continue;

                lResult.Add(new SendSMS() { To = item.Trim(), AtDateTime = DateTime.Now, Body = body.Trim(), Sent = false });
            }
            return lResult.ToArray();
        }

        public static string ConvertFromArray(string[] ss)
        {
            if (ss == null)
                return string.Empty;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Each kept item gets a leading ';' and the ends are trimmed last, so {"0912 ", "",
            // "0987"} becomes ";0912;0987" and then "0912;0987".
            foreach (string item in ss)
            {
                if (!string.IsNullOrEmpty(item))
                    sb.AppendFormat(";{0}", item.Trim());
            }

            return sb.ToString().Trim(';',' ');
        }

        public static string PathDirectory_Output
        {
            get
            {
                // The folder is ensured on every read, so callers always get an existing
                // directory.
                FolderHelper.EnsureExistFolder(AppInfo.AppDirectory + "SMS/Ouput/");
                return AppInfo.AppDirectory + "SMS/Ouput/";
            }
        }

        /// <summary>
        /// Save sms to output
        /// </summary>
        public static bool SaveToOutput(params SendSMS[] sms)
        {
            // Each call writes a separate file named from the current local time.
            string file = PathDirectory_Output + DateTime.Now.ToString("yyyyMMdd HHmmsss tt") + ".sms";
            return XMLData<SendSMS>.SaveAllEntities(file, sms);
        }

        /// <summary>
        /// Lấy all sms trong output
        /// </summary>
        public static SendSMS[] GetAllFromOutput()
        {
            List<SendSMS> rs = new List<SendSMS>();

            System.IO.FileInfo[] files = FolderHelper.GetAllFile(PathDirectory_Output);
            if (files != null && files.Length > 0)
            {
                foreach (System.IO.FileInfo file in files)
                {
                    // A file that yields null adds nothing, and with no files the result is an
                    // empty array rather than null.
                    SendSMS[] allSMS = XMLData<SendSMS>.GetAllEntities(file.FullName);
                    if (allSMS != null)
                        rs.AddRange(allSMS);
                }
            }

            return rs.ToArray();
        }
        #endregion
    }
}
