/*
 * An exporter that also carries a settable template file name and a parameterless LoadConfig
 * method.
 */
namespace ElvaDex
{
    /// <summary>
    /// 支持自动加载配置的Excel导出器
    /// </summary>
    public interface IAutoLoadConfigExcelExporter : IExcelExporter
    {
        string TemplateFileName { get; set; }
        void LoadConfig();
    }
}
