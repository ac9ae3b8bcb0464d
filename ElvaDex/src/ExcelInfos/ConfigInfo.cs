using System.Linq.Expressions;

namespace ElvaDex.ExcelInfos
{
    public class ConfigInfo
    {
        /// <summary>
        /// 初始导出方式
        /// </summary>
        public ConfigInfo()
        {
            // The parameterless constructor defaults ConfigType to Field; the two-argument
            // constructor then overwrites it with exportType.
            ConfigType = ConfigTypeEnum.Field;
        }

        /// <summary>
        /// 配置信息
        /// </summary>
        /// <param name="name">字段名</param>
        /// <param name="exportType">导出类型</param>
        public ConfigInfo(string name, ConfigTypeEnum exportType) : this()
        {
            Name = name;
            ConfigType = exportType;
        }

        /// <summary>
        /// 字段名Key
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 配置类型
        /// </summary>
        public ConfigTypeEnum ConfigType
        {
            get;
            set;
        }

        /// <summary>
        /// 导出类型
        /// </summary>
        public enum ConfigTypeEnum
        {
            /// <summary>
            /// 字段
            /// </summary>
            Field,

            /// <summary>
            /// 参数
            /// </summary>
            Parameter,

            /// <summary>
            /// 自动编号
            /// </summary>
            AutoNumber,

            /// <summary>
            /// 常量
            /// </summary>
            Constant,
        }
    }
}
