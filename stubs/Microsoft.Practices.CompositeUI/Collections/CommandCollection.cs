// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.Commands;

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>
    /// Commands by name; asking for a name that has none yet creates it.
    /// </summary>
    public class CommandCollection
    {
        private readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        internal CommandCollection()
        {
        }

        public Command this[string name]
        {
            get
            {
                lock (commands)
                {
                    Command command;
                    if (!commands.TryGetValue(name, out command))
                    {
                        command = new Command();
                        commands.Add(name, command);
                    }
                    return command;
                }
            }
        }
    }
}
