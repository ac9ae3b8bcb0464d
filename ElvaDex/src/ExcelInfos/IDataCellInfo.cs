/*
 * A data cell computes a value from the entity list and the current entity; the generic form adds
 * a typed overload and still carries the untyped one.
 */
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections;

namespace ElvaDex.ExcelInfos
{
    public interface IDataCellInfo<TEntity> : IDataCellInfo where TEntity:class
    {
        object GetValue(IList<TEntity> entities, TEntity entity);
    }

    public interface IDataCellInfo : ICellInfo
    {
        object GetValue(IList entities, Object entity);
    }
}
