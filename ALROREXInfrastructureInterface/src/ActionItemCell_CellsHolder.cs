using System.Diagnostics;
using System.Linq;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// The cells of an ActionItemCell.
    /// </summary>
    public interface IActionItemCell_CellList : ICellList
    {
        ICell Preparing { get; }
        ICell Running { get; }
        ICell Finished { get; }
        ICell Standby { get; }
        ICell ExceptionThrown { get; }
    }

    /// <summary>
    /// The steps of an ActionItemCell's run: Preparing, Running, Finished and Standby follow each
    /// other, one active at a time; ExceptionThrown is pulsed when the run fails.
    /// </summary>
    [DebuggerStepThrough]
    public class ActionItemCell_CellsHolder : CellsHolder<IActionItemCell_CellList>, IActionItemCell_CellList
    {
        private bool Disposed;

        public ICell Preparing { get; private set; }
        public ICell Running { get; private set; }
        public ICell Finished { get; private set; }
        public ICell Standby { get; private set; }
        public ICell ExceptionThrown { get; private set; }

        public ActionItemCell_CellsHolder(IPolar Owner)
            : base(Owner)
        {
            Preparing = new Cell(this, false, null, null, true) { Name = "Preparing" };
            Running = new Cell(this, false, null, null, true) { Name = "Running" };
            Finished = new Cell(this, false, null, null, true) { Name = "Finished" };
            Standby = new Cell(this, false, null, null, true) { Name = "Standby" };
            ExceptionThrown = new Cell(this, false, null, null, true) { Name = "ExceptionThrown" };

            _CellsList.Add(Preparing);
            _CellsList.Add(Running);
            _CellsList.Add(Finished);
            _CellsList.Add(Standby);
            _CellsList.Add(ExceptionThrown);

            new CellsExclusiveConstraint(this, true, false).AddCells(Preparing, Running, Finished, Standby);
        }

        /// <summary>
        /// The step the run is at (Preparing, Running, Finished or Standby), or null.
        /// </summary>
        public ICell ActiveCell
        {
            get { return new[] { Preparing, Running, Finished, Standby }.FirstOrDefault(c => c.State); }
        }

        public override string NameSeed
        {
            get { return "AIC~Cells"; }
        }

        public override void Dispose()
        {
            if (!Disposed)
            {
                Disposed = true;
                Preparing.Dispose();
                Running.Dispose();
                Finished.Dispose();
                Standby.Dispose();
                ExceptionThrown.Dispose();
                base.Dispose();
            }
        }
    }
}
