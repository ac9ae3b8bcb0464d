/*
 * Runs a WPF screen for granting verbs on ACL nodes to roles. Picking a domain asks the presenter
 * for that domain's node tree, and the public Show_ methods take the fetched domains, verbs, roles
 * and nodes and fill the controls. Selecting a node rebuilds the role list's columns so there is
 * one three-state checkbox column per verb supported in that node's subtree. Checkbox clicks are
 * recorded in per-node/verb converter objects cached in ListACLNodeIsGrantingVerbForRole, and they
 * move the presenter's save/cancel unit into Edit. After a grant result is shown, ReloadData drops
 * the cache and refetches, while LastNodeIdFocus lets the previously selected node be reselected.
 */
namespace ALROREX.Infrastructure.Client

{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using ClientServerLib.ACL2.ServiceEntities;
    using Interface;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using ALROREX.Infrastructure.Module.Utilities;
    using ALROREX.Infrastructure.Module.Utilities.CommandBinding;
    using ALROREX.Infrastructure.Module.Utilities.Dependency;
    using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
    using Utilities;
    using Utilities.Converters;
    using Utilities.MessageBoxHelper;

    #endregion //usings

    [SmartPart]
    public partial class ACL_PermissionManagerment : ALROREX_UserControl
    {
        /// <summary>
        /// Setting the presenter also points its View back at this control, so each holds the
        /// other; the property has no getter.
        /// </summary>
        [CreateNew]
        public ACL_PermissionManagermentPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public override IPresenter Untyped_Presenter
        {
            get { return _presenter; }
            // Any presenter of another type makes this cast throw InvalidCastException.
            set { _presenter = (ACL_PermissionManagermentPresenter) value; }
        }

        private ACL_PermissionManagermentPresenter _presenter;
        /// <summary>
        /// Bound as the DataContext of the filter panel; its RoleName and Description are read by
        /// Filer_Fill_Roles.
        /// </summary>
        private RoleEntity roleFilter = new RoleEntity();
        /// <summary>
        /// Sentinel added only to the granting combo; DomainId 0 means roles of every domain pass
        /// the filter.
        /// </summary>
        private DomainEntity domainAll = new DomainEntity() {DomainId = 0, DomainName = "All Domain"};
        /// <summary>
        /// Zero until the first build, then the number of columns declared in XAML; later builds
        /// remove every column past this count before adding verb columns.
        /// </summary>
        private int NodeOfDomain_NumOfColumn = 0;
        private int DomainGranting_NumOfColumn = 0;
        /// <summary>
        /// Unfiltered roles from the last Show_Roles; while null the role list gets a null source.
        /// </summary>
        private RoleEntity[] RoleEntities_Original = null;
        internal AllowDenyEntity[] AllowDenyEntities_Original = null;
        /// <summary>
        /// Node id remembered across tree rebuilds so the same node can be reselected.
        /// </summary>
        private int? LastNodeIdFocus = null;

        /// <summary>
        /// One converter per node/verb pair, reused when columns are rebuilt so pending checkbox
        /// choices are kept until ReloadData clears the list.
        /// </summary>
        internal List<ACLNodeIsGrantingVerbForRole> ListACLNodeIsGrantingVerbForRole =
            new List<ACLNodeIsGrantingVerbForRole>();

        public ACL_PermissionManagerment()
        {
            InitializeComponent();
        }

        public override void OnLoaded(object sender, RoutedEventArgs e)
        {
            SetupPagingFiler_Roles();

            base.OnLoaded(sender, e);
        }

        public override void OnShowup(object sender, RoutedEventArgs e)
        {
            base.OnShowup(sender, e);
        }

        internal void LoadDataFirst()
        {
            this._presenter.GetDomains().Run();
            this._presenter.GetVerbs().Run();
            this._presenter.GetRoles().Run();
        }

        /// <summary>
        /// Clearing the cache first discards unsaved grants, so the reloaded checkboxes start from
        /// fresh converters.
        /// </summary>
        internal void ReloadData()
        {
            this.ListACLNodeIsGrantingVerbForRole.Clear();
            this._presenter.GetRoles().Run();
            GetData_CurrentDomain();
        }

        /// <summary>
        /// Both filter buttons are enabled only while no action items are running.
        /// </summary>
        private void SetupPagingFiler_Roles()
        {
            this.UILocker_PagingFilter.DataContext = roleFilter;

            CommandBindingHelper.AssignCondition(
                this, Button_Filter,
                (s, e) => Filer_Fill_Roles(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning));

            CommandBindingHelper.AssignCondition(
                this, Button_Clear,
                (s, e) => Filter_Clear_Roles(),
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning));
        }

        /// <summary>
        /// The role source comes from the granting combo; with no domain selected the list stays
        /// empty.
        /// </summary>
        private void Filer_Fill_Roles()
        {
            DomainEntity domain = (DomainEntity) ComboBox_Domain_Granting.SelectedItem;

            ListView_Granting.ItemsSource = null;
            if (domain != null)
            {
                // Auto-grant roles never appear. Text matching uses case-sensitive Contains, so
                // filter "Adm" matches "Admin" but not "admin".
                ListView_Granting.ItemsSource = RoleEntities_Original == null
                    ? null
                    : from r in RoleEntities_Original
                    where
                        domain != null && !r.IsAutoGrantPermission
                        && (domain.DomainId == 0 || r.DomainId == domain.DomainId)
                        && (string.IsNullOrEmpty(roleFilter.RoleName) || r.RoleName.Contains(roleFilter.RoleName))
                        && (string.IsNullOrEmpty(roleFilter.Description) || r.Description.Contains(roleFilter.Description))
                    select r;
            }
        }

        private void Filter_Clear_Roles()
        {
            // The DataContext is reset to null and back so the bound fields re-read the emptied
            // values even without change notification.
            roleFilter.Description = string.Empty;
            roleFilter.RoleName = string.Empty;
            this.UILocker_PagingFilter.DataContext = null;
            this.UILocker_PagingFilter.DataContext = roleFilter;

            Filer_Fill_Roles();
        }

        #region Domain/Nodes/Granting Permission


        public void Show_Roles(RoleEntity[] roleEntities)
        {
            this.RoleEntities_Original = roleEntities;
            
            // Role names are registered for id lookups and an allow/deny snapshot is cloned before
            // the list is refilled.
            ACLRoleIdToName_2.AddRoleEntities(roleEntities, true);
            this.AllowDenyEntities_Original = ACLRoleIdToName_2.CloneAllowDenyEntities(roleEntities);
            Filer_Fill_Roles();
        }

        public void Show_Domains(DomainEntity[] DomainEntities)
        {
            ACLDomainIdToName_2.Domains = DomainEntities;
            ComboBox_Domain.ItemsSource = DomainEntities;
            if (DomainEntities != null)
            {
                // Selects the root domain, or nothing when no domain is flagged IsRoot.
                DomainEntity domainRoot = DomainEntities.FirstOrDefault(d => d.IsRoot);
                ComboBox_Domain.SelectedItem = domainRoot;
            }

            // The granting combo gets the same domain instances plus "All Domain" at the end; a
            // null array leaves only "All Domain".
            var items = new List<DomainEntity>();
            if (DomainEntities != null) items.AddRange(DomainEntities);
            items.Add(domainAll);

            ComboBox_Domain_Granting.ItemsSource = items;
        }

        #region Nodes and its childs

        public void Show_NodeAndItsChilds(int nDomainId, NodeEntity nodeEntity)
        {
            #region Build Grid column header

            GridViewColumnCollection gvcc = (GridViewColumnCollection) ListView_NodeOfDomain.FindResource("gvcc");
            int n1stColumn = gvcc.Count;
            // Example: with 2 XAML columns and 3 verb columns from the last build, the loop
            // removes the 3 verb columns before adding new ones.
            if (NodeOfDomain_NumOfColumn == 0) NodeOfDomain_NumOfColumn = n1stColumn;
            else while (gvcc.Count > NodeOfDomain_NumOfColumn) gvcc.RemoveAt(gvcc.Count - 1);

            // Distinct keeps first-seen order: root verbs [1,2] and child verbs [2,3] give columns
            // 1, 2, 3.
            int[] LatestVerbIds = this.GetRecursiveNodes(nodeEntity).Distinct().ToArray();
            foreach (int nVerbId in LatestVerbIds)
            {
                gvcc.Add(new GridViewColumn()
                {
                    Header = ACLVerbIdToName.VerbIdToName(nVerbId),
                    CellTemplate = GetDataTemplateNodeInfoGranting(nDomainId, nVerbId)
                });
            }

            #endregion

            // Captured before the source is replaced, because the selection change that follows
            // runs the handler that overwrites LastNodeIdFocus.
            int? tmp = LastNodeIdFocus;
            ListView_NodeOfDomain.ItemsSource = new NodeEntity[] {nodeEntity};

            this.ListView_NodeOfDomain.ExpandAll();

            // The tree is flattened, a root-to-target path is built, and the containers are walked
            // along it to reselect the remembered node.
            if (tmp.HasValue && nodeEntity != null)
            {
                var allchilds = this.GetAllChildNode(nodeEntity);
                var nodes = this.GetNodePath(allchilds, tmp.Value);
                this.ListView_NodeOfDomain_SetFocus(ListView_NodeOfDomain, nodes, 0);
            }
        }

        /// <summary>
        /// Pre-order flattening that includes the node itself.
        /// </summary>
        private NodeEntity[] GetAllChildNode(NodeEntity node)
        {
            var list = new List<NodeEntity>();
            list.Add(node);
            if (node.ChildNodes != null)
            {
                foreach (var n in node.ChildNodes)
                {
                    list.AddRange(GetAllChildNode(n));
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Follows ParentNodeId up through the given nodes and prepends each ancestor. Example:
        /// node 7 with parent 3, whose parent is null, gives [3,7]. An unknown target gives an
        /// empty path, and an ancestor missing from nodes ends the path at the last one found.
        /// </summary>
        private NodeEntity[] GetNodePath(NodeEntity[] nodes, int nNodeId)
        {
            if (nodes == null) return null;

            List<NodeEntity> nodesPath = new List<NodeEntity>();


            NodeEntity node = nodes.FirstOrDefault(n => n.NodeId == nNodeId);
            if (node == null) return nodesPath.ToArray();
            else
            {
                nodesPath.Insert(0, node);
                if (node.ParentNodeId != null)
                {
                    nodesPath.InsertRange(0, GetNodePath(nodes, node.ParentNodeId.Value));
                }

                return nodesPath.ToArray();
            }
        }

        /// <summary>
        /// Expands each container along the path and selects the last one. If a container cannot be
        /// found the walk stops silently. If the parent's containers are not generated yet, it
        /// waits for StatusChanged and retries at the same index.
        /// </summary>
        private void ListView_NodeOfDomain_SetFocus(ItemsControl parent, NodeEntity[] nodesPath, int index)
        {
            if (nodesPath == null || nodesPath.Length == 0) return;

            if (parent.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                TreeViewItem item = (TreeViewItem) parent.ItemContainerGenerator.ContainerFromItem(nodesPath[index]);
                if (item != null && index + 1 == nodesPath.Length)
                {
                    item.IsSelected = true;
                    return;
                }

                if (item != null)
                {
                    item.IsExpanded = true;
                    ListView_NodeOfDomain_SetFocus(item, nodesPath, ++index);
                }

                return;
            }

            // Declared before assignment so the handler can unsubscribe itself once containers
            // exist.
            EventHandler selectWhenReadyMethod = null;
            selectWhenReadyMethod = delegate(object ds, EventArgs de)
            {
                if (parent.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
                {
                    parent.ItemContainerGenerator.StatusChanged -= selectWhenReadyMethod;
                    this.ListView_NodeOfDomain_SetFocus(parent, nodesPath, index);
                }
            };

            parent.ItemContainerGenerator.StatusChanged -= selectWhenReadyMethod;
            parent.ItemContainerGenerator.StatusChanged += selectWhenReadyMethod;
        }

        #endregion Nodes and its childs

        /// <summary>
        /// Each cell shows the converter's text for the row's NodeId in this domain and verb; the
        /// tooltip uses the same converter with "\n" as parameter.
        /// </summary>
        private DataTemplate GetDataTemplateNodeInfoGranting(int nDomainId, int nVerbId)
        {
            FrameworkElementFactory textElement = new FrameworkElementFactory(typeof (TextBlock));
            textElement.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            ACLNodeToGrantingPermission converter = new ACLNodeToGrantingPermission(nDomainId, nVerbId);
            textElement.SetBinding(TextBlock.TextProperty,
                new Binding("NodeId")
                {
                    Converter = converter,
                });
            textElement
                .SetBinding(FrameworkElement.ToolTipProperty,
                    new Binding("NodeId")
                    {
                        Converter = converter,
                        ConverterParameter = "\n",
                    });
            return new System.Windows.DataTemplate() {VisualTree = textElement};
        }

        /// <summary>
        /// Collects SupportVerbIds of the node and all descendants, duplicates included; a null
        /// root yields no verbs and so no verb columns.
        /// </summary>
        private int[] GetRecursiveNodes(NodeEntity NodeRoot)
        {
            var ListNodeAndItsVerbs = new List<int>();
            if (NodeRoot == null) return ListNodeAndItsVerbs.ToArray();

            ListNodeAndItsVerbs.AddRange(NodeRoot.SupportVerbIds);

            if (NodeRoot.ChildNodes != null)
            foreach (var node in NodeRoot.ChildNodes)
            {
                ListNodeAndItsVerbs.AddRange(GetRecursiveNodes(node));
            }

            return ListNodeAndItsVerbs.ToArray();
        }

        public void Show_Verbs(VerbEntity[] verbEntities)
        {
            ACLVerbIdToName.Verbs = verbEntities;
        }


        /// <summary>
        /// Error texts from update and remove are trimmed and joined with no separator before being
        /// shown, then everything is reloaded.
        /// </summary>
        public void Show_GrantingPermission(bool[] Result_Update, string[] Error_Update, bool[] Result_Remove, string[] Error_Remove)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string sme in Error_Update) { sb.Append(!string.IsNullOrEmpty(sme)?sme.Trim():string.Empty); }
            foreach (string sme in Error_Remove) { sb.Append(!string.IsNullOrEmpty(sme)?sme.Trim():string.Empty); }
            string se = sb.ToString();

            Utilities.MessageBoxHelper.ACLMessage.ShowAssign("ACL granting",se);
            
            ReloadData();
        }

        /// <summary>
        /// Trims columns back to the XAML baseline the same way as the node grid. For a null node
        /// no verbs are found, so only the base columns remain and node.NodeId is never read.
        /// </summary>
        private void InitListGrantingPermisionForNode(NodeEntity node)
        {
            GridViewColumnCollection Collection_RKD = ((GridView)ListView_Granting.View).Columns;
            if (DomainGranting_NumOfColumn == 0) DomainGranting_NumOfColumn = Collection_RKD.Count;
            else while (Collection_RKD.Count > DomainGranting_NumOfColumn) Collection_RKD.RemoveAt(Collection_RKD.Count - 1);

            int[] LatestVerbIds = this.GetRecursiveNodes(node).Distinct().ToArray();
            foreach (int nVerbId in LatestVerbIds)
            {
                Collection_RKD.Add(new GridViewColumn()
                {
                    Header = ACLVerbIdToName.VerbIdToName(nVerbId),
                    CellTemplate = GetDataTemplateForGrantingPermission(node.NodeId, nVerbId)
                });
            }
        }

        private DataTemplate GetDataTemplateForGrantingPermission(int nNodeId, int nVerbId)
        {
            #region binding 1

            // One-way binding: the checkbox shows the converter's value for the row's RoleId, and
            // clicks are written back through SetNewGranting instead.
            Binding binding1 = new Binding("RoleId") {Mode = BindingMode.OneWay};
            // the converter is designed to check the config data <checkbox and GrantingPermission> and the CLR roleid
            ACLNodeIsGrantingVerbForRole converter = this.ListACLNodeIsGrantingVerbForRole.FirstOrDefault(
                c => c.NodeId == nNodeId && c.VerbId == nVerbId);
            if (converter == null)
            {
                converter = new ACLNodeIsGrantingVerbForRole(nNodeId, nVerbId);
                ListACLNodeIsGrantingVerbForRole.Add(converter);
            }

            binding1.Converter = converter;

            #endregion

            #region combin

            FrameworkElementFactory checkBox = new FrameworkElementFactory(typeof (CheckBox));
            checkBox.SetBinding(ToggleButton.IsCheckedProperty, binding1);
            // The converter is kept in Tag so the click command can reach it from the checkbox.
            checkBox.SetValue(FrameworkElement.TagProperty, converter);

            // Three states let IsChecked be null, and that value is passed on to SetNewGranting as
            // it is.
            checkBox.SetValue(ToggleButton.IsThreeStateProperty, true);

            #region Events

            checkBox.AddHandler(CheckBox.LoadedEvent, new RoutedEventHandler(CheckBox_GrantingPermission_Loaded));

            #endregion

            #endregion

            DataTemplate template = new DataTemplate();
            template.VisualTree = checkBox;

            return template;
        }

        /// <summary>
        /// Attaches a command to each checkbox when it loads. Execute finds the row's RoleEntity
        /// through the enclosing ListViewItem's DataContext, records the grant and enters Edit. The
        /// command is enabled only when already in Edit or when Edit can be entered, and no actions
        /// are running.
        /// </summary>
        private void CheckBox_GrantingPermission_Loaded(object sender, RoutedEventArgs e)
        {
            var checkbox = (CheckBox) sender;

            CommandBindingHelper.AssignCondition(
                checkbox,
                checkbox,
                executed: (o, exe) =>
                {
                    var current_checkbox = (CheckBox) o;

                    var binding = (ACLNodeIsGrantingVerbForRole) current_checkbox.Tag;
                    ListViewItem item = (ListViewItem) DependencyHelper.GetAncestorByType(current_checkbox,
                        typeof (ListViewItem));
                    RoleEntity roleEntity = (RoleEntity) item.DataContext;

                    Debug.Assert(binding != null && roleEntity != null);

                    binding.SetNewGranting(roleEntity.RoleId, current_checkbox.IsChecked);
                    ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_ACLPermission);
                },

                canExecuted: (o, exe) =>
                {
                    var current_checkbox = (CheckBox) o;

                    CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                        exe,
                        true,
                        (this._presenter.SaveCancel_ACLPermission.StateController.IsInState(StateEnum_SaveCancel.Edit)
                         || ACLStateUnit.CanEnterState(this._presenter.SaveCancel_ACLPermission,
                             StateEnum_SaveCancel.Edit))
                        && !HasActionItemsRunning);
                });
        }

        #endregion Domain/Nodes/Granting Permission

        #region Status Control Logic

        private DomainEntity ComboBox_Domain_SeletedDomain
        {
            get { return (DomainEntity) ComboBox_Domain.SelectedItem; }
        }

        #endregion

        #region Events

        private void ComboBox_Domain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GetData_CurrentDomain();
        }

        /// <summary>
        /// A null domain clears the tree. Otherwise the nodes are requested using both the domain
        /// id and its root node id.
        /// </summary>
        private void GetData_CurrentDomain()
        {
            DomainEntity domain = (DomainEntity) ComboBox_Domain.SelectedItem;
            if (domain == null) this.Show_NodeAndItsChilds(0, null);
            else _presenter.GetNodeAndItsChilds(domain.DomainId, domain.DomainNodeId).Run();

            // Mirroring the choice into the granting combo works because that combo holds the same
            // instances; its own handler then refilters the roles.
            ComboBox_Domain_Granting.SelectedItem = domain;
        }

        private void ListView_NodeOfDomain_SelectedItemChanged(object sender,
            RoutedPropertyChangedEventArgs<object> e)
        {
            NodeEntity node = (NodeEntity) ListView_NodeOfDomain.SelectedItem;
            // Remembers the selection, or null when it is cleared, so a reload can restore it; the
            // grant columns are then rebuilt for this node.
            LastNodeIdFocus = node == null ? (int?) null : node.NodeId;
            this.InitListGrantingPermisionForNode(node);
        }

        private void ComboBox_Domain_Granting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.Filer_Fill_Roles();
        }

        #endregion Events
    }
}
