/*
 * State cells for null, valid and invalid validation, plus the three edit modes: stand-by, new and
 * edit.
 */
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    public interface IValidator_CellList : ICellList
    {
        ICell Null { get; }

        ICell Valid { get; }

        ICell InValid { get; }
    }

    public enum StateModify
    {
        StandBy,
        New,
        Edit
    }
}
