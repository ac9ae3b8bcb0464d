/*
 * Tracks which one of a set of cells is active. A single handler is added to every cell: it
 * records the new active cell and keeps the previous one, and it locks the cells while a change is
 * being verified. Verification sets the lock, and a completed or rejected change clears it.
 * Reading ActiveCell or starting another change while the lock is set throws.
 */
using System;

namespace ALROREX.Infrastructure.Interface.LogicalState
{
  [System.Diagnostics.DebuggerStepThrough]
  public abstract class Bipolar<T, T_Interface> : Multipolar<T, T_Interface>, IBipolar
    where T : BipolarCellsHolder, T_Interface where T_Interface : class, ICellList
  {
    private const string ErrorMsg = "Error in Bipolar:";

    ICell _ActiveCell;
    public ICell ActiveCell
    {
      get
      {
        if (CellsLocked)
          throw new Exception(ErrorMsg + "Accessing ActiveCell when CellsLocked is 'true'.");
        return _ActiveCell;
      }
    }

    public override string NameSeed
    {
      get { return "B<" + typeof(T).Name + ">"; }
    }

    public Bipolar(object Owner)
      : base(Owner)
    {
      // One handler instance is shared by all cells, so every cell reads and writes the same lock
      // and active-cell fields.
      CellHandlerBlockSlim handler = new CellHandlerBlockSlim(
        this,
        null,
        ipOnStateChanged,
        ipOnStateChangingVerification,
        ipOnStateCannotBeChanged,
        false,
        true);
      handler.Name = "MainHandler";
      foreach (ICell cell in CellsList)
        cell.AddHandler(handler);
    }

    private PostStateChanged ipOnStateChanged(ICell C, CellPath Sender)
    {
      // The old value is saved before being overwritten: if A is active and B becomes active,
      // LastActiveCell is A and ActiveCell is B.
      LastActiveCell = _ActiveCell;
      _ActiveCell = C;
      CellsLocked = false;
      return null;
    }
    private bool ipOnStateChangingVerification(ICell C, bool State, CellPath Sender)
    {
      if (CellsLocked)
        throw new Exception(ErrorMsg + "Changing a Cell while CellsLocked is 'true'.");
      CellsLocked = true;
      return true;
    }
    private void ipOnStateCannotBeChanged(ICell C, bool State, CellPath Sender)
    {
      CellsLocked = false;
    }

    public ICell LastActiveCell { get; private set; }
    public bool CellsLocked { get; private set; }

    bool Disposed = false;

    public override void Dispose()
    {
        if (!Disposed)
        {
            Cells_Holder.Dispose();
            Disposed = true;
            base.Dispose();
        }
    }
  }
}
