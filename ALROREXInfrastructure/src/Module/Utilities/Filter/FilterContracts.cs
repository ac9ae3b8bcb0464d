/*
 * Filter contracts. A filter control compares itself with another object, adds its condition to a
 * PageFilterInfo or to an LLBLGen table request, clears, and reports input validity and read-only
 * state. IFilterLogic keeps fixed and extra expression lists and combines them separately or
 * together. The holders expose the Filter and Clear action cells, their actions, and the standby,
 * filter and clear state cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public interface IFilterControl
    {
        bool IsTheSame(object objCompare);

        bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen);

        bool AddFilter(PageFilterInfo page);

        bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2;

        void ClearFilter();

        bool IsInputValid { get; }

        bool IsReadOnly { get; set; }
    }

    public interface IFilterListControl : IFilterControl
    {
        void SetItemSource(IEnumerable source);
    }

    public interface IFilterLogic
    {
        List<Expression> FilterFixeds { get; }

        List<Expression> FilterExts { get; }

        void CombineFilter();

        void CombineFilterFixed();

        void CombineFilterExt();

        void ClearFilter();

        void ClearUI();

        /// <summary>
        /// Dispose is declared here directly, not by inheriting IDisposable, so a using statement
        /// cannot be applied through this interface.
        /// </summary>
        void Dispose();
    }

    public interface IFilter_ActionItemCells_Holder
    {
        ALROREX_UserControl Parent { get; }

        ActionItemCell Filter { get; }

        ActionItemCell Clear { get; }
    }

    public interface IFilter_Actions_Holder
    {
        Action<ActionItemCell> Action_Filter { get; }

        Action<ActionItemCell> Action_Clear { get; }
    }

    public interface IFilter_CellList : ICellList
    {
        ICell Standby { get; }

        ICell Filter { get; }

        ICell Clear { get; }
    }
}
