using System;
using System.IO;
using System.Xml.Linq;

namespace BDManager.Ultilities
{
    /// <summary>
    /// Đọc cấu hình của BDManager từ file BDManagerConfig.xml cạnh chương trình:
    /// &lt;BDManager&gt;&lt;SevenZipApp_Path/&gt;&lt;RestoreFolderTemp_Path/&gt;&lt;/BDManager&gt;.
    /// Thiếu file hay thiếu mục thì dùng giá trị mặc định.
    /// </summary>
    public static class ReadXMLConfig
    {
        private static string ConfigFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BDManagerConfig.xml"); }
        }

        /// <summary>
        /// Đường dẫn chương trình nén 7z dòng lệnh; mặc định là 7z.exe cạnh chương trình.
        /// </summary>
        public static string Get_SevenZipApp_Path()
        {
            return Read("SevenZipApp_Path", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "7z.exe"));
        }

        /// <summary>
        /// Thư mục tạm để giải nén file sao lưu trước khi phục hồi; mặc định nằm trong thư mục tạm
        /// của hệ thống.
        /// </summary>
        public static string Get_RestoreFolderTemp_Path()
        {
            return Read("RestoreFolderTemp_Path", Path.Combine(Path.GetTempPath(), "BDManager_Restore"));
        }

        private static string Read(string sName, string sDefault)
        {
            if (!File.Exists(ConfigFilePath)) return sDefault;
            XElement element = XDocument.Load(ConfigFilePath).Root.Element(sName);
            if (element == null || string.IsNullOrEmpty(element.Value.Trim())) return sDefault;
            return element.Value.Trim();
        }
    }
}
