/*
 * Paging navigator contracts in three matching sets: action cells on a parent user control, the
 * actions run for them, and the state cells of a cell list. Standby has a cell in the holder and
 * in the cell list but no action.
 */
using System;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Module.Utilities.PageNavigator2
{
    public interface IPaging_ActionItemCells_Holder
    {
        ALROREX_UserControl Parent { get; }

        ActionItemCell Standby { get; }

        ActionItemCell First { get; }

        ActionItemCell Pre { get; }

        ActionItemCell Next { get; }

        ActionItemCell Last { get; }

        ActionItemCell Goto { get; }

        ActionItemCell Refresh { get; }
    }

    public interface IPaging_Actions_Holder
    {
        Action<ActionItemCell> Action_First { get; }

        Action<ActionItemCell> Action_Pre { get; }

        Action<ActionItemCell> Action_Next { get; }

        Action<ActionItemCell> Action_Last { get; }

        Action<ActionItemCell> Action_Goto { get; }

        Action<ActionItemCell> Action_Refresh { get; }

        /// <summary>
        /// Only First, Pre, Next and Last get a can-predicate; Goto and Refresh have none.
        /// </summary>
        Func<bool> Func_CanFirst { get; }

        Func<bool> Func_CanPre { get; }

        Func<bool> Func_CanNext { get; }

        Func<bool> Func_CanLast { get; }
    }

    public interface IPaging_CellList : ICellList
    {
        ICell Standby { get; }

        ICell First { get; }

        ICell Pre { get; }

        ICell Next { get; }

        ICell Last { get; }

        ICell Goto { get; }

        ICell Refresh { get; }
    }
}
