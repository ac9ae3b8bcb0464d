/*
 * Fills a cell from a shared parameter dictionary by ParameterName, giving the same value for
 * every entity.
 */
using System.Collections;
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 参数单元格
    /// </summary>
    public class ParameterCellInfo : DataCellInfo
    {
        /// <summary>
        /// The protected constructors leave Parameters unset, so a derived class must assign it
        /// before GetValue runs.
        /// </summary>
        protected ParameterCellInfo()
        { }

        protected ParameterCellInfo(int relativeRowIndex, int columnIndex)
            : base(relativeRowIndex, columnIndex)
        { }

        public ParameterCellInfo(int relativeRowIndex, int columnIndex, Dictionary<string, object> parameters) 
            : base(relativeRowIndex, columnIndex)
        {
            Parameters = parameters;
        }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// 参数集合
        /// </summary>
        public Dictionary<string, object> Parameters { get; protected set; }

        public override object GetValue(IList entities, object entity)
        {
            object value = null;
            // A name absent from Parameters yields null rather than an exception. A null
            // ParameterName makes the dictionary throw ArgumentNullException.
            if (Parameters.TryGetValue(ParameterName, out value))
            {
                value = Parameters[ParameterName];
            }
            return value;
        }
    }
}
