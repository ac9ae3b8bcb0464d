// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>
    /// Workspaces by name; a name this WorkItem lacks is looked up in its parents.
    /// </summary>
    public class WorkspaceCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<string, IWorkspace> workspaces = new Dictionary<string, IWorkspace>();

        internal WorkspaceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public void Add(IWorkspace workspace, string name)
        {
            workspaces.Add(name, workspace);
        }

        public IWorkspace this[string name]
        {
            get
            {
                IWorkspace workspace;
                for (WorkItem w = owner; w != null; w = w.Parent)
                    if (w.Workspaces.workspaces.TryGetValue(name, out workspace))
                        return workspace;
                throw new KeyNotFoundException("No workspace named '" + name + "' in the WorkItem.");
            }
        }
    }
}
