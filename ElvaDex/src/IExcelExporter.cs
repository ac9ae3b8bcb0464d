/*
 * An exporter exposes its zone and exports an untyped entity list, reporting the outcome as a
 * bool; AutoFixColumnsEnum names the scopes None, Zone, Worksheet and Workbook.
 */
using System.Collections;
using System.Collections.Generic;
using ElvaDex.ExcelInfos;

namespace ElvaDex
{
    /// <summary>
    /// 自动填充字段定义
    /// </summary>
    public enum AutoFixColumnsEnum
    {
        None,
        Zone,
        Worksheet,
        Workbook,
    }

    /// <summary>
    /// Excel导出 器
    /// </summary>
    public interface IExcelExporter
    {
        IZoneInfo Zone { get; }
        bool Export(IList entities);
    }
}
