using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using ALROREX.Infrastructure.Interface.LogicalState;
using ALROREX.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// A node of the access control list: its access cell is active while access is granted.
    /// </summary>
    public class AclNode
    {
        public readonly ICell access;

        public AclNode()
        {
            access = new Cell(this, false) { Name = "access" };
        }
    }

    /// <summary>
    /// What the elements of a navigation tree are built with: the WorkItem whose commands they
    /// run and the folder of their icons.
    /// </summary>
    public class NDBBuilderContext
    {
        public NDBBuilderContext(WorkItem WorkItem, string IconPath)
        {
            this.WorkItem = WorkItem;
            this.IconPath = IconPath;
        }

        public WorkItem WorkItem { get; private set; }
        public string IconPath { get; private set; }
    }

    /// <summary>
    /// An element of a navigation tree: a command (node) or a folder of elements. Its fields are
    /// filled from the NDBElementAttribute of the member that holds it.
    /// </summary>
    public abstract class NDBElement : NamedObject
    {
        public string Title;
        public string Command;
        public string Icon;
        internal string _Name;

        protected NDBElement()
            : base(null)
        {
        }

        public override string NameSeed
        {
            get { return _Name ?? GetType().Name; }
        }

        public NDBFolder ParentFolder { get; internal set; }
        public NDBBuilderContext Context { get; private set; }

        /// <summary>The navigation element shown for it, once built.</summary>
        public FrameworkElement UIElement { get; protected set; }

        protected IUserInterfaceService UIService
        {
            get { return Context.WorkItem == null ? null : Context.WorkItem.Services.Get<IUserInterfaceService>(); }
        }

        protected string IconUri
        {
            get { return Icon == null || Context.IconPath == null ? Icon : Path.Combine(Context.IconPath, Icon); }
        }

        internal virtual void LowInitialize(NDBBuilderContext context)
        {
            Context = context;
            if (_Name != null)
                Name = _Name;
            if (Title == null)
                Title = _Name;
        }

        internal abstract void HighInitialize();

        internal abstract void ReEvaluate();
    }

    /// <summary>
    /// A command of a navigation tree. It is shown while the cells it Requires are active and its
    /// command is enabled while the cells it EnabledRequires are active.
    /// </summary>
    public class NDBNode : NDBElement
    {
        public readonly BindableCell Visible;
        public readonly BindableCell Enabled;

        public NDBNode()
        {
            Visible = new BindableCell(this) { Name = "Visible" };
            Enabled = new BindableCell(this) { Name = "Enabled" };
        }

        public NDBNode Require(params ICell[] cells)
        {
            Visible.RequireCells(cells);
            return this;
        }

        public NDBNode EnabledRequires(params ICell[] cells)
        {
            Enabled.RequireCells(cells);
            return this;
        }

        internal override void HighInitialize()
        {
            if (Command != null && Context.WorkItem != null)
            {
                Command command = Context.WorkItem.Commands[Command];
                Enabled.AddOnStateChanged((C, P) =>
                {
                    command.Status = C.State ? CommandStatus.Enabled : CommandStatus.Disabled;
                    return null;
                });
            }
            IUserInterfaceService ui = UIService;
            if (ui != null && Command != null)
            {
                UIElement = ui.CreateNavigationCommand(Context.WorkItem, IconUri, Title, Command);
                new CellVisibilityLink(this).AddCondition(false, Visible, true).AddUIElements(UIElement);
            }
        }

        internal override void ReEvaluate()
        {
            Visible.ReEvaluate();
            Enabled.ReEvaluate();
        }
    }

    /// <summary>
    /// Re-evaluates every cell of a navigation folder and of the elements in it.
    /// </summary>
    public class ManagedCabFolder
    {
        private readonly NDBFolder folder;

        internal ManagedCabFolder(NDBFolder folder)
        {
            this.folder = folder;
        }

        public void ReEvaluate()
        {
            folder.ReEvaluate();
        }
    }

    /// <summary>
    /// A folder of a navigation tree: its public fields and properties of element types are its
    /// elements (created when left null). Cells required before it is built are kept and passed to
    /// its elements once they exist.
    /// </summary>
    public class NDBFolder : NDBElement
    {
        public List<NDBElement> ElementList;
        public readonly Dictionary<string, NDBNode> Nodes = new Dictionary<string, NDBNode>();
        public readonly Dictionary<string, NDBFolder> Folders = new Dictionary<string, NDBFolder>();
        public readonly List<ICell> listRequiredCells = new List<ICell>();
        public readonly List<ICell> listEnabledRequiredCells = new List<ICell>();

        public NDBFolder()
        {
            ManagedCabFolder = new ManagedCabFolder(this);
        }

        public ManagedCabFolder ManagedCabFolder { get; private set; }

        internal override void LowInitialize(NDBBuilderContext context)
        {
            base.LowInitialize(context);
            ElementList = new List<NDBElement>();
            const BindingFlags members = BindingFlags.Public | BindingFlags.Instance;
            foreach (MemberInfo member in GetType().GetFields(members).Cast<MemberInfo>().Concat(GetType().GetProperties(members)))
            {
                FieldInfo field = member as FieldInfo;
                PropertyInfo property = member as PropertyInfo;
                Type type = field != null ? field.FieldType : property.PropertyType;
                if (!typeof(NDBElement).IsAssignableFrom(type) || type.IsAbstract || (property != null && property.GetIndexParameters().Length > 0))
                    continue;
                NDBElement element = (NDBElement)(field != null ? field.GetValue(this) : property.GetValue(this, null));
                if (element == null)
                {
                    element = (NDBElement)Activator.CreateInstance(type);
                    if (field != null)
                        field.SetValue(this, element);
                    else if (property.CanWrite)
                        property.SetValue(this, element, null);
                }
                element._Name = member.Name;
                element.ParentFolder = this;
                foreach (NDBElementAttribute attribute in member.GetCustomAttributes(typeof(NDBElementAttribute), true))
                    attribute.Apply(element);
                ElementList.Add(element);
                if (element is NDBNode)
                    Nodes[member.Name] = (NDBNode)element;
                else if (element is NDBFolder)
                    Folders[member.Name] = (NDBFolder)element;
                element.LowInitialize(context);
            }
            this.RecursivelyRequires(listRequiredCells.ToArray());
            this.RecursivelyEnabledRequires(listEnabledRequiredCells.ToArray());
        }

        internal override void HighInitialize()
        {
            foreach (NDBElement element in ElementList)
                element.HighInitialize();
            IUserInterfaceService ui = UIService;
            if (ui == null)
                return;
            FrameworkElement[] children = ElementList.Select(e => e.UIElement).Where(e => e != null).ToArray();
            UIElement = ParentFolder == null
                ? ui.CreateRootNavigationCommandStack(children)
                : ui.CreateNavigationCommandExpander(Context.WorkItem, IconUri, Title, Command, children);
        }

        internal override void ReEvaluate()
        {
            if (ElementList != null)
                foreach (NDBElement element in ElementList)
                    element.ReEvaluate();
        }
    }
}
