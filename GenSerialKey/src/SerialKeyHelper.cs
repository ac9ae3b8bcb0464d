/*
 * Reads, checks and writes a licence record of type Serial, kept serialized in a binary file
 * beside the executable. IsValid reads that file together with the current disk and processor IDs
 * and today's date, and passes them to GetRefusal; if GetRefusal returns a reason, IsValid shows
 * it in a message box. GetSerial returns the stored record, or a new Serial when it has none.
 * SaveKey builds a record for the current machine, sets its key with GenKey and writes it to the
 * same file the checks read.
 */
using System;
using System.Windows;
using System.Linq;
using System.IO;
using Utilities.SerializerHelper;
using Utilities.ValueType;

using Utilities.SysInfo;

using Utilities.FileFolder;
namespace GenSerialKey
{
    public class SerialKeyHelper
    {

        /// <summary>
        /// The one file path shared by every read and write here.
        /// </summary>
        private static string PathSerial { get { return Path.Combine(FilePathHelper.ExeDirectory ,"skBrariTor.exe"); } }

        public static bool IsValid()
        {
            // Today is passed as midnight via Date, which governs the date-range check in
            // GetRefusal.
            string sRefusal = GetRefusal(FileBinaryHelper.ReadFile_Bytes(PathSerial), HDDInfo.HDDNumID, CPUInfo.CPUNumID, DateTime.Now.Date);
            if (sRefusal != null)
            {
                MessageBox.Show(sRefusal);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Why the key file's content does not let the program run on the machine with these disk
        /// and processor keys on that day, or null when it does.
        /// </summary>
        public static string GetRefusal(byte[] Key, string hddKey, string cpuKey, DateTime today)
        {
            Serial instance;
            // The checks run in a fixed order and the first failure decides the message: empty
            // data, undeserializable data, disk mismatch, processor mismatch, then dates.
            if (Key == null || Key.Length == 0)
            {
                return "Chương trình chưa đăng ký hoạc file đăng ký đã bị xóa \n Xin liên hệ với chúng tôi để nhận mã chương trình mới (Xem menu giới thiệu chương trình)";
            }
            instance = SerializerHelper.Deserialize<Serial>(Key);
            if (instance == null)
            {
                return "Chương trình chưa đăng ký hoạc file đăng ký đã bị xóa \n Xin liên hệ với chúng tôi để nhận mã chương trình mới (Xem menu giới thiệu chương trình)";
            }
            if (instance.HDDKey != hddKey)
            {
                return "Chúng tôi thành thật xin lỗi vì hiện tượng này \n Có lẽ bạn vừa thay ổ cứng mới.Xin liên hệ với chúng tôi để nhận mã chương trình mới (Xem menu giới thiệu chương trình)";
            }
            if (instance.CPUKey != cpuKey)
            {
                return "Chúng tôi thành thật xin lỗi vì hiện tượng này \n Có lẽ bạn vừa thay bộ xử lí mới.Xin liên hệ với chúng tôi để nhận mã chương trình mới (Xem menu giới thiệu chương trình)";
            }

            // Both bounds are inclusive. With FromDate at 10:00 on the 5th, a today of the 5th at
            // midnight is earlier, so the record is refused until the 6th.
            if (instance.FromDate > today || instance.ToDate < today)
            {
                return "Chương trình có vấn đề \n .Xin liên hệ với chúng tôi (Xem menu giới thiệu chương trình)";
            }
            return null;
        }

        public static Serial GetSerial()
        {
            var Key = FileBinaryHelper.ReadFile_Bytes(PathSerial);
            // A missing file or undeserializable data gives a new Serial rather than null.
            if (Key == null || Key.Length == 0)
            {
                return new Serial();
            }
            var ins = SerializerHelper.Deserialize<Serial>(Key);
            return ins == null ? new Serial() : ins;
        }

        internal static bool SaveKey(string user, DateTime from, DateTime to)
        {
            // An empty user name stops here, before anything is written.
            if (string.IsNullOrEmpty(user))
            {
                MessageBox.Show("Please Enter UserName", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            // The disk and processor IDs come from the machine running this code, so the saved
            // file only passes GetRefusal on that machine.
            Serial instane = new Serial()
            {
                UserName = user,
                FromDate = from,
                ToDate = to,
                CPUKey = CPUInfo.CPUNumID,
                HDDKey = HDDInfo.HDDNumID
            };

            instane.SerialKey = GenKey(instane);

            GenKey(instane);

            FileBinaryHelper.WriteFile(PathSerial, SerializerHelper.Serialize(instane));
            return true;
        }

        /// <summary>
        /// Writes the record as given; SerialKey is not recomputed.
        /// </summary>
        internal static void SaveKey(Serial Instance)
        {
            FileBinaryHelper.WriteFile(PathSerial, SerializerHelper.Serialize(Instance));
        }

        internal static string GenKey(Serial Instance)
        {
            int i = 1;
            string sKey = "";
            // Each field goes through StringHelper.Scroll with a second argument of 1 to 5 in
            // field order, and the results are folded left with StringHelper.Merge.
            sKey = StringHelper.Scroll(Instance.FromDate.ToString("ssyyyyddMMyymmhhmm"), i++);
            sKey = StringHelper.Merge(sKey, StringHelper.Scroll(Instance.UserName, i++));
            sKey = StringHelper.Merge(sKey, StringHelper.Scroll(Instance.CPUKey, i++));
            sKey = StringHelper.Merge(sKey, StringHelper.Scroll(Instance.ToDate.ToString("ssyyydddmmyyMMhhMM"), i++));
            sKey = StringHelper.Merge(sKey, StringHelper.Scroll(Instance.HDDKey, i++));

            return sKey;
        }



    }
}
