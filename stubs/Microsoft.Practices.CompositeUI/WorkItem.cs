// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.Collections;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// A container of items, smart parts, child WorkItems, services and workspaces. Objects put
    /// into it are built up: their [CreateNew] and [ServiceDependency] members are filled and
    /// their [CommandHandler] and [EventSubscription] methods are wired; removing an object
    /// unwires it. Services and workspaces are looked up through the parent WorkItems; commands
    /// and event topics are shared by the whole tree of WorkItems.
    /// </summary>
    public class WorkItem
    {
        private WorkItem parent;
        private CommandCollection commands;
        private EventTopicCollection eventTopics;
        private readonly Dictionary<object, List<Action>> teardowns = new Dictionary<object, List<Action>>(ReferenceComparer.Instance);

        public WorkItem()
        {
            Items = new ManagedObjectCollection<object>(this);
            SmartParts = new ManagedObjectCollection<object>(this);
            WorkItems = new ManagedObjectCollection<WorkItem>(this);
            Services = new ServiceCollection(this);
            Workspaces = new WorkspaceCollection(this);
        }

        public ManagedObjectCollection<object> Items { get; private set; }

        public ManagedObjectCollection<object> SmartParts { get; private set; }

        public ManagedObjectCollection<WorkItem> WorkItems { get; private set; }

        public ServiceCollection Services { get; private set; }

        public WorkspaceCollection Workspaces { get; private set; }

        public CommandCollection Commands
        {
            get
            {
                WorkItem root = Root;
                if (root.commands == null)
                    root.commands = new CommandCollection();
                return root.commands;
            }
        }

        public EventTopicCollection EventTopics
        {
            get
            {
                WorkItem root = Root;
                if (root.eventTopics == null)
                    root.eventTopics = new EventTopicCollection();
                return root.eventTopics;
            }
        }

        internal WorkItem Parent
        {
            get { return parent; }
        }

        private WorkItem Root
        {
            get
            {
                WorkItem w = this;
                while (w.parent != null)
                    w = w.parent;
                return w;
            }
        }

        /// <summary>
        /// Called once the WorkItem has been added to its parent and built up.
        /// </summary>
        protected virtual void OnBuiltUp(string id)
        {
        }

        /// <summary>
        /// Builds up an object being added to one of this WorkItem's collections.
        /// </summary>
        internal void Attach(object item, string id)
        {
            WorkItem child = item as WorkItem;
            if (child != null)
            {
                child.parent = this;
                Builder.BuildUp(child, child);
                child.OnBuiltUp(id);
            }
            else
                Builder.BuildUp(item, this);
        }

        internal void AddTeardown(object item, Action teardown)
        {
            List<Action> list;
            if (!teardowns.TryGetValue(item, out list))
            {
                list = new List<Action>();
                teardowns.Add(item, list);
            }
            list.Add(teardown);
        }

        /// <summary>
        /// Unwires the command handlers and event subscriptions of an object removed from this
        /// WorkItem.
        /// </summary>
        internal void Detach(object item)
        {
            List<Action> list;
            WorkItem owner = item is WorkItem ? (WorkItem)item : this;
            if (owner.teardowns.TryGetValue(item, out list))
            {
                owner.teardowns.Remove(item);
                foreach (Action teardown in list)
                    teardown();
            }
            if (item is WorkItem)
                ((WorkItem)item).parent = null;
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
