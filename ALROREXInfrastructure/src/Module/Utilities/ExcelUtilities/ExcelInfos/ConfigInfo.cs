/*
 * A data holder pairing a name with a ConfigTypeEnum. The type defaults to Field unless the caller
 * sets it.
 */
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Client.Common;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;



namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
    public class ConfigInfo
    {
        public enum ConfigTypeEnum
        {
            Field,
            Parameter,

            /// <summary>
            /// Should be in first column
            /// </summary>
            AutoNumber,
            Constant,
        }

        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        ConfigTypeEnum cctype;
        public ConfigTypeEnum ConfigType
        {
            get { return cctype; }
            set { cctype = value; }
        }

        public ConfigInfo()
        {
            ConfigType = ConfigTypeEnum.Field;
        }
        /// <summary>
        /// The chained parameterless constructor first sets Field, and then the given type
        /// overwrites it.
        /// </summary>
        public ConfigInfo(string name, ConfigTypeEnum exportType)
            : this()
        {
            Name = name;
            ConfigType = exportType;
        }
    }
}
