using System.Diagnostics;
using ALROREX.Infrastructure.Interface.LogicalState;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// The standard cells of a view: activating one runs the matching action of the view.
    /// </summary>
    public interface IALROREX_UserControl_CellList : ICellList
    {
        ICell LoadData { get; }
        ICell SaveData { get; }
        ICell Refresh { get; }
        ICell Undo { get; }
        ICell Redo { get; }
        ICell Close { get; }
    }

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them.
    /// </summary>
    [DebuggerStepThrough]
    public class ALROREX_UserControl_Cells_Holder : CellsHolder<IALROREX_UserControl_CellList>, IALROREX_UserControl_CellList
    {
        private bool Disposed;

        public ICell LoadData { get; private set; }
        public ICell SaveData { get; private set; }
        public ICell Refresh { get; private set; }
        public ICell Undo { get; private set; }
        public ICell Redo { get; private set; }
        public ICell Close { get; private set; }

        /// <summary>
        /// Creates the six standard cells and registers each one in _CellsList, in the same order
        /// as the interface lists them.
        /// </summary>
        public ALROREX_UserControl_Cells_Holder(IPolar Owner)
            : base(Owner)
        {
            LoadData = new Cell(this, false, null, null, true) { Name = "LoadData" };
            SaveData = new Cell(this, false, null, null, true) { Name = "SaveData" };
            Refresh = new Cell(this, false, null, null, true) { Name = "Refresh" };
            Undo = new Cell(this, false, null, null, true) { Name = "Undo" };
            Redo = new Cell(this, false, null, null, true) { Name = "Redo" };
            Close = new Cell(this, false, null, null, true) { Name = "Close" };

            _CellsList.Add(LoadData);
            _CellsList.Add(SaveData);
            _CellsList.Add(Refresh);
            _CellsList.Add(Undo);
            _CellsList.Add(Redo);
            _CellsList.Add(Close);
        }

        public override string NameSeed
        {
            get { return "FU~Cells"; }
        }

        public override void Dispose()
        {
            // The flag makes Dispose run only once. A second call, including one made while
            // disposing, does nothing.
            if (!Disposed)
            {
                Disposed = true;
                // The six cells are disposed before base.Dispose runs.
                LoadData.Dispose();
                SaveData.Dispose();
                Refresh.Dispose();
                Undo.Dispose();
                Redo.Dispose();
                Close.Dispose();
                base.Dispose();
            }
        }
    }

    /// <summary>
    /// The action item cells run by the standard cells of a view.
    /// </summary>
    [DebuggerStepThrough]
    public class ALROREX_UserControl_ActionItemCells_Holder
    {
        public readonly ActionItemCell LoadData;
        public readonly ActionItemCell SaveData;
        public readonly ActionItemCell Refresh;
        public readonly ActionItemCell Undo;
        public readonly ActionItemCell Redo;
        public readonly ActionItemCell Close;

        /// <summary>
        /// Cells must hold all six cells. Each action item cell is paired with the cell of the same
        /// name and gets the same Owner and Parent.
        /// </summary>
        public ALROREX_UserControl_ActionItemCells_Holder(object Owner, ALROREX_UserControl Parent, IALROREX_UserControl_CellList Cells)
        {
            LoadData = new ActionItemCell(Owner, Parent, Cells.LoadData) { Name = "LoadData" };
            SaveData = new ActionItemCell(Owner, Parent, Cells.SaveData) { Name = "SaveData" };
            Refresh = new ActionItemCell(Owner, Parent, Cells.Refresh) { Name = "Refresh" };
            Undo = new ActionItemCell(Owner, Parent, Cells.Undo) { Name = "Undo" };
            Redo = new ActionItemCell(Owner, Parent, Cells.Redo) { Name = "Redo" };
            Close = new ActionItemCell(Owner, Parent, Cells.Close) { Name = "Close" };
        }
    }

    /// <summary>
    /// The polar unit of a view: its standard cells and the action item cells they run.
    /// </summary>
    [DebuggerStepThrough]
    public class ALROREX_UserControl_PolarUnit : Multipolar<ALROREX_UserControl_Cells_Holder, IALROREX_UserControl_CellList>
    {
        public ALROREX_UserControl_PolarUnit(ALROREX_UserControl Owner)
            : base(Owner)
        {
            // _Cells_Holder is assigned before Cells is read on the next line.
            _Cells_Holder = new ALROREX_UserControl_Cells_Holder(this);
            ActionItemCells_Holder = new ALROREX_UserControl_ActionItemCells_Holder(this, Owner, Cells);
        }

        public override string NameSeed
        {
            get { return "FU~Polar"; }
        }

        public ALROREX_UserControl_ActionItemCells_Holder ActionItemCells_Holder { get; private set; }
    }

    /// <summary>
    /// How a view is shown.
    /// </summary>
    [DebuggerStepThrough]
    public class ALROREX_UserControl_Info
    {
        public ALROREX_UserControl_Info(ALROREX_UserControl Owner)
        {
            this.Owner = Owner;
        }

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public ALROREX_UserControl Owner { get; private set; }

        /// <summary>
        /// The smart part info the view was last shown with, or null.
        /// </summary>
        public ISmartPartInfo SmartPartInfo { get; set; }
    }
}
