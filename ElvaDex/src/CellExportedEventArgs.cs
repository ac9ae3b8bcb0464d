using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using ElvaDex.ExcelInfos;
using System.Collections;

namespace ElvaDex
{
    /// <summary>
    /// Carries the state of one cell as it is exported: sheet and range positions, the zone, the
    /// entity list, the current entity and the value about to be written.
    /// </summary>
    public class CellExportedEventArgs : EventArgs
    {
        /// <summary>
        /// 当前正在读取单元格在Excel中的行码(RowIndex)
        /// </summary>
        public int RowIndex
        { get; internal set; }

        /// <summary>
        /// 当前正在读取单元格在Excel中的列码(ColumnIndex)
        /// </summary>
        public int ColumnIndex
        { get; internal set; }

        /// <summary>
        /// 当前正在读取单元格在方法参数Excel文档区域中的行码(RowIndex)
        /// </summary>
        public int RowIndexInUsedRange
        { get; internal set; }

        /// <summary>
        /// 当前正在读取单元格在方法参数Excel文档区域中的列码(ColumnIndex)
        /// </summary>
        public int ColumnIndexUsedInRange
        { get; internal set; }

        /// <summary>
        /// 当前正在访问的Excel表
        /// </summary>
        public Excel.Worksheet ActiveSheet
        { get; internal set; }
        /// <summary>
        /// 当前Excel表的已使用区域
        /// </summary>
        public Excel.Range UsedRange
        {
            // UsedRange is read from ActiveSheet on every access, so it throws if ActiveSheet is
            // null and reflects any cells already written.
            get
            {
                return ActiveSheet.UsedRange;
            }
        }

        /// <summary>
        /// 当前读取的配置行解析的配置项
        /// </summary>
        public IZoneInfo Zone { get; internal set; }

        /// <summary>
        /// 导出的实体集合
        /// </summary>
        public IList Entities { get; internal set; }

        /// <summary>
        /// 获取或设置单元格填充数据之前的值
        /// </summary>
        public object[,] Values { get; internal set; }

        /// <summary>
        /// 当前正在被遍历的单元格
        /// </summary>
        public ICellInfo Cell { get; internal set; }

        /// <summary>
        /// 当前导出的实体
        /// </summary>
        public object Entity { get; internal set; }

        /// <summary>
        /// 即将导出的值
        /// </summary>
        public object Value { get; internal set; }
    }
}
