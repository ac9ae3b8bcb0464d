// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;

namespace Microsoft.Practices.CompositeUI.Commands
{
    public enum CommandStatus
    {
        Enabled,
        Disabled,
        Unavailable,
    }

    /// <summary>
    /// A named command of a WorkItem tree. Executing it calls its handlers, the methods marked
    /// [CommandHandler] with its name, unless its status is other than Enabled.
    /// </summary>
    public class Command
    {
        private CommandStatus status = CommandStatus.Enabled;

        internal Command()
        {
        }

        public event EventHandler ExecuteAction;

        public CommandStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public void Execute()
        {
            if (status != CommandStatus.Enabled)
                return;
            EventHandler handlers = ExecuteAction;
            if (handlers != null)
                handlers(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Marks a method (object sender, EventArgs e) that handles the named command of the WorkItem
    /// the object is added to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }
}
