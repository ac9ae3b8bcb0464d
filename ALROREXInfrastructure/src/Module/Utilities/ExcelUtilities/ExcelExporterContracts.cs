/*
 * Excel export contracts: an exporter exposes its zone description and exports an untyped entity
 * list, returning a bool. The auto-load variant adds a template file name and a LoadConfig step.
 */
using System.Collections;
using ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities
{
    public enum AutoFixColumnsEnum
    {
        None,
        Zone,
        Worksheet,
        Workbook
    }

    public interface IExcelExporter
    {
        IZoneInfo Zone { get; }

        bool Export(IList entities);
    }

    public interface IAutoLoadConfigExcelExporter : IExcelExporter
    {
        string TemplateFileName { get; set; }

        void LoadConfig();
    }
}
