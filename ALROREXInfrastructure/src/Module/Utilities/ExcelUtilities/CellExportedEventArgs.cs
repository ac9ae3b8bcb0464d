using System;
using System.Collections;
using Microsoft.Office.Interop.Excel;
using ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos;
using System.Diagnostics;


namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities
{
    /// <summary>
    /// Excel导出单元格时的事件派生类
    /// </summary>
    public class CellExportedEventArgs : EventArgs
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public CellExportedEventArgs()
        {

        }

        #region 公共字段
        /// <summary>
        /// 行的下标
        /// </summary>
        public int RowIndex { get; internal set; }
        /// <summary>
        /// 列的下标
        /// </summary>
        public int ColumnIndex { get; internal set; }
        /// <summary>
        /// 引用所在的行的下标，从上左右左上开始为0
        /// </summary>
        public int RowIndexInUsedRange{ get; internal set;}
        /// <summary>
        /// 引用所在的列的下标，从上左右左上开始为0
        /// </summary>
        public int ColumnIndexUsedInRange { get; internal set; }

        /// <summary>
        /// 正在操作中的工作表
        /// </summary>
        /// <remarks>
        /// 事件处理函数需要调用工作簿(Workbook)接口时，
        /// 可以通过此属性来获得自此工作簿，继而调用工作簿，从而规避多Excel关联时不确定性的影响
        /// </remarks>
        public Worksheet ActiveSheet { get; internal set; }

        /// <summary>
        /// 启爆引用区域，通过这两个属性来获得正在导出的工作表的引用区域，
        /// 由<see cref="ActiveSheet"/>属性得到。事件应尽量使用此来操作Excel工作簿
        /// 而<see cref="ExcelExporter"/>类的<see cref="ExcelExporter.ExcelApplication"/>属性仅限在时间处理函数中，没有使用它的理由
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range UsedRange 
        {
            get 
            {
                // ActiveSheet must be set before UsedRange is read, otherwise the next line
                // throws.
                Debug.Assert(ActiveSheet != null);
                // This is not cached. Every read asks Excel for the sheet's used range again, so
                // it reflects cells written since the last read.
                return ActiveSheet.UsedRange;
            }
        }

        /// <summary>
        /// 对于大批量导出的Excel可以采用分Zone的方式进行，
        /// 通过相关配置，每导满一页纸，就记录一次，则前后两次有不同的情况
        /// </summary>
        public IZoneInfo Zone { get; internal set; }

        /// <summary>
        /// 要导出的实体集合
        /// </summary>
        public IList Entities { get; internal set; }

        /// <summary>
        /// 此区域中单元格对应的运算结果(没有公式)的值引用，
        /// 可以通过此值来判断除用户出来如何结果不渲染
        /// </summary>
        public object[,] Values { get; internal set; }

        /// <summary>
        /// 正在导出的单元格的信息
        /// </summary>
        public ICellInfo Cell { get; internal set; }
        /// <summary>
        /// 当前对象
        /// </summary>
        /// <remarks>
        /// 可以在事件处理函数设置此字段，替换原来的值
        /// </remarks>
        public object Entity { get; internal set; }

 
        /// <summary>
        /// 写入的值
        /// </summary>
        /// <remarks>
        /// 可以在事件处理函数设置此字段，替换原来的值
        /// </remarks>
        public object Value { get; internal set; }

        



        #endregion
    }
}
