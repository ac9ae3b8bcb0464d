/*
 * Describes how a worksheet maps to entities. A zone holds a fixed part, a repeat part, an action
 * part and a parameter dictionary. Each part holds cells placed by row and column. Data cells
 * compute a value from the whole entity list and the current entity, while action cells act on the
 * sheet's used Range. Readers check a keyword and create a cell container at a row and column.
 * Multi readers collect child readers for composite layouts.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities.ExcelInfos
{
    public enum FieldTypeEnum
    {
        Text,
        Formula
    }

    public interface ICellInfo
    {
        int RelativeRowIndex { get; set; }

        int ColumnIndex { get; set; }
    }

    public interface IActionCellInfo : ICellInfo
    {
        /// <summary>
        /// Gets the used Range, the whole entity list and the current entity, so an action can
        /// depend on the other entities as well as its own.
        /// </summary>
        void Action(Range usedRange, IList entities, object entity);

        int Revision { get; }
    }

    public interface IActionPartInfo
    {
        IList<IActionCellInfo> Cells { get; }
    }

    public interface IExcelReader
    {
        IZoneInfo Zone { get; }

        bool CheckKeyword(string keyText);
    }

    public interface IActionReader : IExcelReader
    {
        IActionCellInfo CreateContainer(int row, int column, string keyText);
    }

    public interface IChildActionReader
    {
        bool IsChild { get; set; }
    }

    public interface IPartInfo
    {
        IList<IDataCellInfo> Cells { get; }
    }

    public interface ICompositePartInfo : IPartInfo
    {
        IList<IZoneInfo> Children { get; }
    }

    public interface IDataCellInfo : ICellInfo
    {
        /// <summary>
        /// Both the full list and one entity are passed, so a value may depend on the list as well
        /// as on the entity itself.
        /// </summary>
        object GetValue(IList entities, object entity);
    }

    public interface IDataCellInfo<TEntity> : IDataCellInfo where TEntity : class
    {
        /// <summary>
        /// Typed overload beside the untyped GetValue inherited from IDataCellInfo; an implementer
        /// must supply both.
        /// </summary>
        object GetValue(IList<TEntity> entities, TEntity entity);
    }

    public interface IMultiActionInfo : IActionCellInfo
    {
        IList<IActionCellInfo> ChildrenActionCellInfo { get; }
    }

    public interface IMultiActionReader : IActionReader
    {
        /// <summary>
        /// new hides the inherited CreateContainer with the same signature, so with explicit
        /// implementations a call through IMultiActionReader and one through IActionReader can
        /// reach different code.
        /// </summary>
        new IActionCellInfo CreateContainer(int row, int column, string keyText);

        IList<IActionReader> Children { get; }
    }

    public interface IMultiConfigDataReader
    {
        IZoneInfo Zone { get; }

        /// <summary>
        /// Unlike the single readers, it takes a format string and an array of elements instead of
        /// one key text.
        /// </summary>
        IDataCellInfo CreateContainer(int row, int column, string stringFormat, string[] elements);

        IList<ISingleConfigDataReader> ConfigReaders { get; }
    }

    public interface ISingleConfigDataReader : IExcelReader
    {
        /// <summary>
        /// new redeclares Zone from IExcelReader; an implementer may expose different zones through
        /// the two interfaces.
        /// </summary>
        new IZoneInfo Zone { get; }

        IDataCellInfo CreateContainer(int row, int column, string keyText);
    }

    public interface IZoneInfo
    {
        IPartInfo FixedPart { get; }

        IPartInfo RepeatPart { get; }

        /// <summary>
        /// The dictionary is exposed get-only, so callers add or change entries instead of
        /// replacing it.
        /// </summary>
        Dictionary<string, object> Parameters { get; }

        IActionPartInfo ActionPart { get; }
    }
}
