using System;
using ElvaDex.ExcelInfos;

namespace ElvaDex
{
    /// <summary>
    /// 导出Excel配置信息
    /// </summary>
    [Serializable]
    public class ExcelExporterConfig
    {
        /// <summary>
        /// Font is created here so it is never null on a new config, and its Size starts at
        /// FontConfig.DefaultSize.
        /// </summary>
        public ExcelExporterConfig()
        {
            Font = new FontConfig();
        }

        /// <summary>
        /// 字体相关配置 设置该属性：根据设置值调整Excel文档内容字体大小；不设置：与Excel文档内容字体大小保持一致
        /// </summary>
        public FontConfig Font
        {
            get;
            set;
        }

        /// <summary>
        /// 分页符行数 默认为0，不设置分页符
        /// </summary>
        public int BreakPages
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 字体配置信息
    /// </summary>
    [Serializable]
    public class FontConfig
    {
        #region Constructors
        public FontConfig()
        {
            // DefaultSize is a mutable static, so changing it affects only FontConfig objects
            // created afterwards.
            Size = DefaultSize;
        }
        #endregion

        /// <summary>
        /// 默认值
        /// </summary>
        public static double DefaultSize = 9.0;

        /// <summary>
        /// 字体大小（数值） 默认为DefaultSize
        /// </summary>
        public double Size
        {
            get;
            set;
        }
    }
}
