namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities
{
    /// <summary>
    /// 对Excel导出时的配置文件类
    /// 有了这个配置，可以方面的把配置都集中起来
    /// </summary>
    /// <remarks>
    /// 对于许多原来写在代码中的配置，放到这里进行集中
    /// 看上去有些浪费，但扩展的时候方便
    /// </remarks>
    [System.Serializable()]
    public  class ExcelExporterConfig
    {
        public ExcelExporterConfig()
        {
            // Font is created here, so a default-constructed config never has a null Font.
            Font = new FontConfig();
        }
        /// <summary>
        /// 导出后对单元格的格式配置
        /// </summary>
        public FontConfig Font { set; get; }

        /// <summary>
        /// 对用于存储大量纸张，如标签等的数目控制，如果放得的总数大大于度值则在关键字处换页。
        /// </summary>
        public int BreakPages { set; get; }

    }
    [System.Serializable()]
    /// <summary>
    /// 对Excel字体的配置
    /// </summary>
    public class FontConfig
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public FontConfig()
        {
            // Each new FontConfig copies the current static default, so changing DefaultSize later
            // affects only instances created afterwards.
            Size = DefaultSize;
        }
        
        public double Size { set; get; }

        /// <summary>
        /// This is a mutable static shared by the whole process, starting at 9.
        /// </summary>
        public static double DefaultSize = 9;
    }

}
