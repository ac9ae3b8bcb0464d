/*
 * A multi-config reader builds a data cell from a format string and its element strings, and keeps
 * a list of single-config readers that each build a cell from one key text.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public interface IMultiConfigDataReader
    {
        IZoneInfo Zone
        { get; }

        IDataCellInfo CreateContainer(int row, int column, string stringFormat, string[] elements);

        IList<ISingleConfigDataReader> ConfigReaders
        { get; }
    }

    /// <summary>
    /// Zone repeats IExcelReader.Zone with the same type, so one property can satisfy both.
    /// </summary>
    public interface ISingleConfigDataReader : IExcelReader
    {
        /// <summary>
        /// 单个配置读取器关联的配置对象
        /// </summary>
        IZoneInfo Zone { get; }

        /// <summary>
        /// 创建指定单元格的配置信息
        /// </summary>
        IDataCellInfo CreateContainer(int row, int column, string keyText);
    }
}
