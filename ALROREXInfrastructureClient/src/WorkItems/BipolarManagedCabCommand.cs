using System.Collections.Generic;
using ALROREX.Infrastructure.Interface.LogicalState;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;

namespace ALROREX.Infrastructure.Client.WorkItems
{
    /// <summary>
    /// Keeps a CAB command of a WorkItem enabled or disabled by a cell: the command is enabled while
    /// Cells.Enabled is active. Constraints and handlers added to Cells.Enabled decide whether it
    /// may be active; ReEvaluate asks them again. IsEnabled false keeps the command off whatever
    /// the cell's conditions say.
    /// </summary>
    public class BipolarManagedCabCommand : NamedObject
    {
        public class CommandCells
        {
            public readonly BindableCell Enabled;

            internal CommandCells(object Owner)
            {
                Enabled = new BindableCell(Owner) { Name = "Enabled" };
            }
        }

        public readonly CommandCells Cells;
        public readonly string CommandName;
        private readonly Command command;
        private bool _IsEnabled = true;

        public BipolarManagedCabCommand(object Owner, WorkItem workItem, string commandName)
            : base(Owner)
        {
            CommandName = commandName;
            command = workItem.Commands[commandName];
            Cells = new CommandCells(this);
            // Checked only when the cell is to become active.
            Cells.Enabled.AddHandler(new CellHandlerBlockSlim(this, (C, B, SenderLog) => _IsEnabled, null, null, null));
            // Follows both changes of the cell.
            Cells.Enabled.AddHandler(new CellHandlerBlockSlim(this, null, (C, SenderLog) => { UpdateCommandStatus(); return null; }, null, null, true, null));
            UpdateCommandStatus();
        }

        public override string NameSeed
        {
            get { return "MCC<" + CommandName + ">"; }
        }

        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set
            {
                _IsEnabled = value;
                ReEvaluate();
            }
        }

        public void ReEvaluate()
        {
            Cells.Enabled.ReEvaluate();
            UpdateCommandStatus();
        }

        private void UpdateCommandStatus()
        {
            // A command switched off and made unavailable by its owner stays unavailable.
            if (!_IsEnabled && command.Status == CommandStatus.Unavailable)
                return;
            command.Status = Cells.Enabled.IsActive ? CommandStatus.Enabled : CommandStatus.Disabled;
        }
    }

    /// <summary>
    /// A group of managed commands re-evaluated together, e.g. after a login or logout.
    /// </summary>
    public class BipolarManagedCabCommandLinker
    {
        private readonly object Owner;
        private readonly List<BipolarManagedCabCommand> commands = new List<BipolarManagedCabCommand>();

        public BipolarManagedCabCommandLinker(object Owner)
        {
            this.Owner = Owner;
        }

        public BipolarManagedCabCommandLinker Add_ManagedCabCommand(params BipolarManagedCabCommand[] ManagedCabCommands)
        {
            commands.AddRange(ManagedCabCommands);
            return this;
        }

        public void ReEvaluate()
        {
            foreach (BipolarManagedCabCommand command in commands)
                command.ReEvaluate();
        }
    }
}
