/*
 * Manages access-control roles in a WPF view: it lists roles per domain, edits a role's member
 * users and member roles, and edits the role's ACL verb permissions on a node tree and its DACL
 * table and field grants. The presenter pushes server data in through the public Show_* methods.
 * The view keeps working copies, filters them in memory and moves the presenter's save/cancel
 * state units into edit status when a checkbox or remove command changes something. OnLoaded must
 * wire the UI before LoadDataFirst starts the presenter fetches. After any insert, update or
 * grant, nRoleIdWillFocus makes the next role refill select the same role again.
 */
using ALROREX.Infrastructure.Client.Utilities;
using ALROREX.Infrastructure.Client.Utilities.Constants;
using ALROREX.Infrastructure.Client.Utilities.Converters;
using ALROREX.Infrastructure.Client.Utilities.MessageBoxHelper;
using ALROREX.Infrastructure.ClientServerLib.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module.Utilities;
using ALROREX.Infrastructure.Module.Utilities.CommandBinding;
using ALROREX.Infrastructure.Module.Utilities.Controls;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
using ALROREX.Infrastructure.Module.Utilities.Validation;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// Interaction logic for ACLRoleManagement.xaml
    /// </summary>
    [SmartPart]
    public partial class ACL_RoleManagement_2 : ALROREX_UserControl
    {
        /// <summary>
        /// Holds the presenter assigned through the Presenter setter; every data request and every
        /// save/cancel state unit used below is reached through this reference.
        /// </summary>
        private ACL_RoleManagement_2Presenter _presenter = null;
        /// <summary>
        /// The ObjectBuilder CreateNew attribute makes the container build a fresh presenter and
        /// inject it through this setter.
        /// </summary>
        [CreateNew]
        public ACL_RoleManagement_2Presenter Presenter
        {
            set
            {
                this._presenter = value;
                // Links the presenter back to this view so it can call the Show_* methods; a
                // presenter set any other way would have no view to report to.
                this._presenter.View = this;
            }
        }
        /// <summary>
        /// The setter stores the cast reference and does not set View, unlike Presenter; an object
        /// of another presenter type throws InvalidCastException here.
        /// </summary>
        public override IPresenter Untyped_Presenter { get { return this._presenter; } set { this._presenter = (ACL_RoleManagement_2Presenter)value; } }
        /// <summary>
        /// Created on first use in SetupValidator, so it stays null until OnLoaded has run outside
        /// the designer.
        /// </summary>
        public Validator validator = null;

        #region Verbs
        /// <summary>
        /// Filled by Show_Verbs and read by ListView_Choose_VerbsOfNode_Display to turn a node's
        /// supported verb ids into VerbEntity rows for display.
        /// </summary>
        private VerbEntity[] Verbs = null;
        #endregion
        public ACL_RoleManagement_2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wires the filters, commands, lockers and validator once the control is loaded. It does
        /// not fetch data; LoadDataFirst does that.
        /// </summary>
        public override void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);

            // The designer has no injected presenter, so the setup below would fail there.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) { return; }

            this.SetupPagingFiler_Roles();
            // Adds the role-name box to UILocker_Detail's exclusion list so the detail locker
            // leaves it alone.
            this.UILocker_Detail.ExcludeObjects.Add(this.TextBox_RoleName);
            this.ListView_Roles.ShowSeletecdItemWhenResize();
            this.SetupUI_ChildUser();
            this.SetupUI_ChildRole();
            this.SetupUI_ACLPermission();
            this.SetupUI_DACLPermission();
            this.SetupValidator();

        }

        public override void OnShowup(object sender, System.Windows.RoutedEventArgs e)
        {
            base.OnShowup(sender, e);
        }

        public override void OnUnloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            base.OnUnloaded(sender, e);
        }

        /// <summary>
        /// Asks the presenter for domains, users, roles and verbs in that order, then refills the
        /// role list. Filer_Fill_Roles reads ComboBox_Domain; while no domain is selected it only
        /// clears the role lookup through Show_Roles(null).
        /// </summary>
        internal void LoadDataFirst()
        {
            _presenter.GetDomains().Run();
            _presenter.GetUsers().Run();
            _presenter.GetRoles().Run();
            _presenter.GetVerbs().Run();
            this.Filer_Fill_Roles();
        }
        #region Validation
        /// <summary>
        /// Creates the validator only if none exists, so calling this again adds the required rules
        /// to the same instance.
        /// </summary>
        private void SetupValidator()
        {
            if (validator == null)
            { this.validator = new Validator(this); }

            this.validator.AddRequiredValidator(this.TextBox_RoleName, this.TextBox_Description);
        }
        #endregion
        #region Domains
        /// <summary>
        /// Feeds every domain combo and the domain lookup. The child-role chooser and
        /// ACLDomainIdToName_2 get a copy with domainAll appended at the end. For example, three
        /// server domains give a four-entry list whose last entry has id 0. The main, ACL and DACL
        /// combos get the server array without it.
        /// </summary>
        public void Show_Domains(DomainEntity[] DomainEntities)
        {
            List<DomainEntity> temp = new List<DomainEntity>();
            if (DomainEntities != null) temp.AddRange(DomainEntities);
            temp.Add(this.domainAll);

            this.ComboBox_Domain.ItemsSource = DomainEntities;
            if (DomainEntities != null)
            {
                // Preselects the first root domain; if none is flagged IsRoot the selection
                // becomes null, and the role list then stays unfilled.
                DomainEntity domain = DomainEntities.FirstOrDefault(d => d.IsRoot);
                this.ComboBox_Domain.SelectedItem = domain;
            }

            this.ComboBox_Domain_Choose_ChildUser.ItemsSource = temp;
            this.ComboBox_Domain_ACLPermission.ItemsSource = DomainEntities;
            this.ComboBox_Domain_DACLPermision.ItemsSource = DomainEntities;

            ACLDomainIdToName_2.Domains = temp.ToArray();
        }
        #endregion
        #region Roles
        /// <summary>
        /// Id of the role to reselect after the next refill; 0 means no id, which makes
        /// Show_RolesOfDomain fall back to nIndexOfRoleWillFocus.
        /// </summary>
        private int nRoleIdWillFocus = 0;
        /// <summary>
        /// Fallback row index for the role list; Show_RolesOfDomain clamps it into range before
        /// using it.
        /// </summary>
        internal int nIndexOfRoleWillFocus = 0;
        /// <summary>
        /// Sentinel with DomainId 0 meaning all domains. Filer_Fill_Roles sends it as a null domain
        /// id, and Filer_Fill_ChooseChildRoles treats 0 as no domain filter.
        /// </summary>
        private DomainEntity domainAll = new DomainEntity() { DomainId = 0, DomainName = "All Domain" };
        /// <summary>
        /// Bound to the paging filter panel and sent with every GetRolesOfDomain request, so the
        /// typed name and description narrow the server query.
        /// </summary>
        private RoleEntity roleFilter = new RoleEntity();
        /// <summary>
        /// Direct cast, so an item in ComboBox_Domain that is not a DomainEntity throws here.
        /// </summary>
        private DomainEntity ComboBox_Domain_SeletedDomain { get { return (DomainEntity)this.ComboBox_Domain.SelectedItem; } }

        /// <summary>
        /// Refetches roles for the new domain, then updates the domain column and sets the other
        /// combos. Those combos raise their own SelectionChanged, which reloads the ACL node tree
        /// and the DACL tables.
        /// </summary>
        private void ComboBox_Domain_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.ComboBox_Domain_RefreshItem();
            DomainEntity domain = this.ComboBox_Domain_SeletedDomain;

            if (domain != null && domain.DomainId > 0)
            {
                // With one specific domain chosen every row shares that domain, so the domain
                // column is collapsed to zero width.
                Column_DomainOfRole.Width = 0;
            }
            else
            {
                // Width NaN means auto-size. Assigning the current width first makes the NaN
                // assignment a real property change, so the column measures its content again even
                // when it was already NaN.
                Column_DomainOfRole.Width  = Column_DomainOfRole.ActualWidth;
                Column_DomainOfRole.Width = double.NaN;
            }
            // The child-role chooser goes back to All Domain while the ACL and DACL combos follow
            // the main domain; passing null to them also clears their selection.
            this.ComboBox_Domain_Choose_ChildUser.SelectedItem = domainAll;
            this.ComboBox_Domain_ACLPermission.SelectedItem = domain;
            this.ComboBox_Domain_DACLPermision.SelectedItem = domain;
        }

        private void ComboBox_Domain_RefreshItem()
        {
            this.Filer_Fill_Roles();
        }

        /// <summary>
        /// Binds the role filter panel to roleFilter and wires Filter and Clear; both buttons are
        /// enabled only while HasActionItemsRunning is false.
        /// </summary>
        private void SetupPagingFiler_Roles()
        {
            this.UILocker_PagingFilter.DataContext = this.roleFilter;

            CommandBindingHelper.AssignCondition(this,
                    this.Button_Filter, (i, e) => this.Filer_Fill_Roles(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                            e, true,
                            !HasActionItemsRunning));

            CommandBindingHelper.AssignCondition(this,
                    this.Button_Clear, (i, e) => this.Filter_Clear_Roles(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                    e, true,
                    !HasActionItemsRunning));
        }

        /// <summary>
        /// With no domain selected, only the role lookup is cleared. Otherwise the presenter query
        /// runs with the selected DomainId, or null for the All Domain sentinel, plus the current
        /// roleFilter.
        /// </summary>
        private void Filer_Fill_Roles()
        {
            DomainEntity domain = (DomainEntity)this.ComboBox_Domain.SelectedItem;
            if (domain == null) Show_Roles(null);
            else _presenter.GetRolesOfDomain(domain.DomainId == 0 ? (int?)null : domain.DomainId, this.roleFilter).Run();
        }

        /// <summary>
        /// Blanks the name and description, then resets the panel's DataContext to null and back so
        /// every bound box re-reads the cleared values before the list is refetched.
        /// </summary>
        private void Filter_Clear_Roles()
        {
            this.roleFilter.Description = string.Empty;
            this.roleFilter.RoleName = string.Empty;
            this.UILocker_PagingFilter.DataContext = null;
            this.UILocker_PagingFilter.DataContext = roleFilter;
            Filer_Fill_Roles();
        }
        /// <summary>
        /// Replaces only the role lookup, not ListView_Roles. Filer_Fill_ChooseChildRoles builds
        /// its candidate list from this lookup.
        /// </summary>
        public void Show_Roles(RoleEntity[] roleEntities)
        {
            ACLRoleIdToName_2.Roles = roleEntities;
        }

        /// <summary>
        /// Rebinds the role list and restores the selection. It first looks for nRoleIdWillFocus
        /// and otherwise uses the clamped index. For example, with no id, index 5 and three rows,
        /// the index becomes 2 and the third row is selected. With zero rows it becomes -1, which
        /// leaves nothing selected; the next call lifts it back to 0 before use.
        /// </summary>
        public void Show_RolesOfDomain(int DomainId, RoleEntity[] roleEntities)
        {
            // Resetting to null first forces the list to rebuild even when the same array instance
            // comes back.
            this.ListView_Roles.ItemsSource = null;
            this.ListView_Roles.ItemsSource = roleEntities;
            if (roleEntities != null)
            {
                // Clearing the selection first means the null test below only reflects whether the
                // id lookup found a match.
                this.ListView_Roles.SelectedItem = null;
                if (this.nRoleIdWillFocus > 0) this.ListView_Roles.SelectedItem = roleEntities.FirstOrDefault(u => u.RoleId == this.nRoleIdWillFocus);
                if (this.nRoleIdWillFocus <= 0 || this.ListView_Roles.SelectedItem == null)
                {
                    if (this.nIndexOfRoleWillFocus < 0) this.nIndexOfRoleWillFocus = 0;
                    if (!(this.ListView_Roles.Items.Count > this.nIndexOfRoleWillFocus)) this.nIndexOfRoleWillFocus = this.ListView_Roles.Items.Count - 1;
                    this.ListView_Roles.SelectedIndex = this.nIndexOfRoleWillFocus;
                }

                if (this.ListView_Roles.SelectedItem != null) this.ListView_Roles.ScrollIntoView(this.ListView_Roles.SelectedItem);
            }

            // Merges the loaded roles into the shared role lookup, then rebuilds the child-role
            // candidates so newly loaded roles can be chosen.
            ACLRoleIdToName_2.AddRoleEntities(roleEntities, false);
            this.Filer_Fill_ChooseChildRoles();
        }

        /// <summary>
        /// Loads one role into the detail grid and every tab while UILocker_Master is locked. The
        /// member id arrays are copied with ToList, so chooser edits change only the working lists
        /// and not RoleEntity. A non-null role must have non-null ChildUserIds and ChildRoleIds, or
        /// ToList throws.
        /// </summary>
        public void Show_Role(RoleEntity RoleEntity)
        {
            this.UILocker_Master.Locked = true;
            this.Grid_Detail.DataContext = RoleEntity;
            this.ChildUsersOfRole.ChildUsersOfRole = RoleEntity == null ? null : RoleEntity.ChildUserIds.ToList();
            this.ChildRolesOfRole.ChildRolesOfRole = RoleEntity == null ? null : RoleEntity.ChildRoleIds.ToList();

            // Both child refreshes rebind their lists and refilter the choosers, so the checkbox
            // converters re-read the new working lists.
            this.Refresh_ChildUsers();
            this.Refresh_ChildRoles();
            // Rebuilds the role-specific ACL converters before the node tree is shown, then points
            // the DACL converters at the role's id.
            this.Refresh_ACLPermission(RoleEntity);
            this.Refresh_DACLPermission(RoleEntity);
            this.UILocker_Master.Locked = false;
        }

        /// <summary>
        /// Reports the result, drops the role from the lookup only when the delete succeeded, and
        /// refetches. nRoleIdWillFocus is left as it was, so a deleted id finds no row and the
        /// clamped index decides the selection.
        /// </summary>
        public void Show_DeleteRole(int nRoleID, bool bResult, string sError)
        {
            ACLMessage.ShowDelete("Role", sError);
            if (bResult) ACLRoleIdToName_2.RemoveRoleEntities(new int[] { nRoleID });
            this.Filer_Fill_Roles();
        }

        /// <summary>
        /// A null new id becomes 0, so the refill falls back to the previous row index instead of
        /// selecting the inserted role.
        /// </summary>
        public void Show_InsertRole(int? nResult, string sError)
        {
            ACLMessage.ShowInsert("Role", sError);
            nRoleIdWillFocus = nResult == null ? 0 : nResult.Value;
            this.Filer_Fill_Roles();
        }

        public void Show_Updaterole(int RoleId, bool bResult, string sError)
        {
            ACLMessage.ShowUpdate("Role", sError);
            this.nRoleIdWillFocus = RoleId;
            this.Filer_Fill_Roles();
        }

        /// <summary>
        /// Joins the trimmed update and remove errors with no separator and shows them in one
        /// message. Each array and every string in it must be non-null, because Trim is called on
        /// each element. The role is then refetched and reselected by id.
        /// </summary>
        public void Show_ACL_GrantingPermission(int RoleId, bool[] Result_Update, string[] Error_Update, bool[] Result_Remove, string[] Error_Remove)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (string s in Error_Update) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());
            foreach (string s in Error_Remove) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());

            string sErrors = sb.ToString();
            if (sErrors.Length >= 2) sErrors.Substring(1).Trim();
            ACLMessage.ShowAssign("ACL granting", sErrors);
            this.nRoleIdWillFocus = RoleId;
            this.Filer_Fill_Roles();
        }

        /// <summary>
        /// Like the ACL result handler, but the cached tables are cleared first. Reselecting the
        /// DACL domain then finds nothing cached and asks the presenter for fresh tables.
        /// </summary>
        public void Show_DACL_GrantingPermission_Table(int RoleId, bool[] Result_Update, string[] Error_Update, bool[] Result_Remove, string[] Error_Remove)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (string s in Error_Update) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());
            foreach (string s in Error_Remove) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());

            string sErrors = sb.ToString();
            if (sErrors.Length >= 2) sErrors.Substring(1).Trim();
            ACLMessage.ShowAssign("DACL granting", sErrors);
            this.nRoleIdWillFocus = RoleId;
            // Must run before RefreshUI_FromDB_DACLPermission; otherwise the cached tables would
            // satisfy the domain check and no reload would be requested.
            DACL_Permission_ClearCaching();
            RefreshUI_FromDB_DACLPermission();
            this.Filer_Fill_Roles();
        }

        /// <summary>
        /// Field grants show their errors and reselect the role the same way, but the table cache
        /// is kept.
        /// </summary>
        public void Show_DACL_GrantingPermission_Field(int RoleId, bool[] Result_Update, string[] Error_Update, bool[] Result_Remove, string[] Error_Remove)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (string s in Error_Update) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());
            foreach (string s in Error_Remove) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());

            string sErrors = sb.ToString();
            if (sErrors.Length >= 2) sErrors.Substring(1).Trim();

            ACLMessage.ShowAssign("Field granting", sErrors);
            this.nRoleIdWillFocus = RoleId;
            this.Filer_Fill_Roles();
        }
        #endregion

        #region ChildUsers
        /// <summary>
        /// Replaces only the user lookup; Filer_Fill_ChooseChildUsers reads its candidates from it.
        /// </summary>
        public void Show_Users(UserEntity[] userEntities)
        {
            ACLUserIdToName_2.Users = userEntities;
        }

        /// <summary>
        /// Joins the trimmed error strings with no separator; every entry must be non-null. The
        /// role is then refetched and reselected by id.
        /// </summary>
        public void Show_UpdateChildUsersOfRole(int RoleId, List<bool> arrResult, List<string> arrError)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (string s in arrError) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());

            string sErrors = sb.ToString();
            if (sErrors.Length >= 2) sErrors.Substring(1).Trim();

            ACLMessage.ShowAssign("Assign User to Role", sErrors);
            this.nRoleIdWillFocus = RoleId;
            this.Filer_Fill_Roles();
        }

        public void Show_UpdateChildRolesOfRole(int RoleId, List<bool> arrResult, List<string> arrError)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (string s in arrError) sb.Append(string.IsNullOrEmpty(s.Trim()) ? string.Empty : s.Trim());

            string sErrors = sb.ToString();
            if (sErrors.Length >= 2) sErrors.Substring(1).Trim();

            ACLMessage.ShowAssign("Assign Role to Role", sErrors);
            this.nRoleIdWillFocus = RoleId;
            this.Filer_Fill_Roles();
        }
        #endregion

        #region Verbs
        /// <summary>
        /// Stores the verbs both in the shared id-to-name lookup and locally for the verb list of
        /// the selected node.
        /// </summary>
        public void Show_Verbs(VerbEntity[] verbEntities)
        {
            ACLVerbIdToName.Verbs = verbEntities;
            this.Verbs = verbEntities;
        }
        #endregion


        #region ChildUsers
        /// <summary>
        /// Binds the user chooser's filter panel and wires Filter, Clear and Remove. The assignment
        /// panel is excluded from UILocker_ChildUsers.
        /// </summary>
        private void SetupUI_ChildUser()
        {
            this.Expander_Paging_Filter_ChooseChildUser.DataContext = this.ChildUserOfRoleFilter;

            CommandBindingHelper.AssignCondition(this,
                this.Button_ChooseUsersOfRole_Filter, (i, e) => this.Filer_Fill_ChooseChildUsers(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                        e, true,
                        !HasActionItemsRunning));

            CommandBindingHelper.AssignCondition(this,
                this.Button_ChooseUsersOfRole_Clear, (i, e) => this.Filer_Clear_ChooseChildUsers(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                        e, true,
                        !HasActionItemsRunning));
            //Command Remove ChildUsers
            CommandBindingHelper.AssignCondition(this,
                this.Button_ChildUsers_Remove, this.ExecutedCommand_ChildUsers_Remove, this.CanExecuteCommand_ChildUsers_Remove);

            this.UILocker_ChildUsers.ExcludeObjects.Add(this.PanelMain_ChildUsersAssignment);
        }

        /// <summary>
        /// Remove ChildUser from role
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_ChildUsers_Remove(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            IEnumerable<int> values = this.ListView_ChildUsers.SelectedItems.Cast<int>();
            if (values == null) return;
            foreach (int value in values.ToArray()) this.ChildUsersOfRole.ChildUsersOfRole.Remove(value);
            this.Refresh_ChildUsers();
            // Moves the member-user save/cancel unit into edit status so the change can later be
            // saved or cancelled.
            ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_ChildUsersOfRole);
        }

        /// <summary>
        /// Remove is available only when a member is selected, the member-user save/cancel unit
        /// exists and is in or can enter Edit, and no action item is running.
        /// </summary>
        public void CanExecuteCommand_ChildUsers_Remove(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                this._presenter.SaveCancel_ChildUsersOfRole != null &&
                this.ListView_ChildUsers.SelectedItem != null &&
                (this._presenter.SaveCancel_ChildUsersOfRole.StateController.State == StateEnum_NewEditDeleteSave.Edit
                || this._presenter.SaveCancel_ChildUsersOfRole.StateController.CanEnterState(StateEnum_NewEditDeleteSave.Edit)) &&
                !base.HasActionItemsRunning);
        }

        /// <summary>
        /// Filters the user lookup in memory. Name, domain name, email and description use
        /// case-sensitive substring matching, and an empty filter field matches anything. Disabled
        /// must match exactly, so with the default false only enabled users appear. For example,
        /// filter UserName "an" keeps "Dan" but not "ANNA". A user whose text field is null throws
        /// when that filter field is set.
        /// </summary>
        private void Filer_Fill_ChooseChildUsers()
        {
            this.ListView_Choose_ChildUser.ItemsSource = null;
            this.ListView_Choose_ChildUser.ItemsSource = ACLUserIdToName_2.Users == null ? null : ACLUserIdToName_2.Users.Where(
                u =>
                    (string.IsNullOrEmpty(this.ChildUserOfRoleFilter.UserName) || u.UserName.Contains(this.ChildUserOfRoleFilter.UserName))
                    && (string.IsNullOrEmpty(this.ChildUserOfRoleFilter.DomainUserName) || u.DomainUserName.Contains(this.ChildUserOfRoleFilter.DomainUserName))
                    && (string.IsNullOrEmpty(this.ChildUserOfRoleFilter.Email) || u.Email.Contains(this.ChildUserOfRoleFilter.Email))
                    && (string.IsNullOrEmpty(this.ChildUserOfRoleFilter.Description) || u.Description.Contains(this.ChildUserOfRoleFilter.Description))
                    && u.Disabled == this.ChildUserOfRoleFilter.Disabled);
        }

        /// <summary>
        /// Resets every user filter field, including Disabled back to false, rebinds the panel so
        /// the boxes show the cleared values, and refilters.
        /// </summary>
        private void Filer_Clear_ChooseChildUsers()
        {
            this.ChildUserOfRoleFilter.Description = string.Empty;
            this.ChildUserOfRoleFilter.UserName = string.Empty;
            this.ChildUserOfRoleFilter.DomainUserName = string.Empty;
            this.ChildUserOfRoleFilter.Email = string.Empty;
            this.ChildUserOfRoleFilter.Disabled = false;

            this.Expander_Paging_Filter_ChooseChildUser.DataContext = null;
            this.Expander_Paging_Filter_ChooseChildUser.DataContext = this.ChildUserOfRoleFilter;
            Filer_Fill_ChooseChildUsers();
        }

        /// <summary>
        /// Filter values typed into the user chooser panel; it is only read in memory and never
        /// sent to the presenter.
        /// </summary>
        private UserEntity ChildUserOfRoleFilter = new UserEntity();

        /// <summary>
        /// Working list of member user ids for the selected role. The same object is the IsChecked
        /// converter for the chooser checkboxes, so whether a box is ticked depends on this list.
        /// </summary>
        internal IsChildUsersOfRole ChildUsersOfRole { get { return this._usersOfRole; } } private IsChildUsersOfRole _usersOfRole = new IsChildUsersOfRole();
        /// <summary>
        /// Shared by all chooser user checkboxes as both binding source and converter for
        /// IsEnabled. Condition4true decides the value, and RefreshStatus is used to re-evaluate
        /// it.
        /// </summary>
        private ACLCheckBoxIsEnable ACLCheckBoxIsEnable_UserOfRole = new ACLCheckBoxIsEnable();

        /// <summary>
        /// Runs for each user checkbox as it loads in the chooser template, wiring its bindings and
        /// click behaviour.
        /// </summary>
        private void CheckBox_Choose_UserOfRole_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_UserOfRole(chk);
        }

        /// <summary>
        /// Binds IsChecked one-way through the member list, keeps the UserId in Tag for the click
        /// handler, and binds IsEnabled to the shared enable object.
        /// </summary>
        private void SetCheckConverter_UserOfRole(System.Windows.Controls.CheckBox chk)
        {
            chk.IsThreeState = false;

            chk.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("UserId")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Converter = ChildUsersOfRole
            });
            chk.SetBinding(System.Windows.Controls.CheckBox.TagProperty,
                            new System.Windows.Data.Binding("UserId"));
            chk.SetBinding(System.Windows.Controls.CheckBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueCanChanged")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Source = this.ACLCheckBoxIsEnable_UserOfRole,
                Converter = this.ACLCheckBoxIsEnable_UserOfRole
            });

            // Reassigned each time a checkbox loads; every assignment is the same lambda, so the
            // shared object always evaluates the same rule. Ticking is allowed when a role is
            // selected, the member-user unit can enter Edit without being in NULL, and nothing is
            // running. As a side effect it sets a tooltip that gives the first blocking reason.
            ACLCheckBoxIsEnable_UserOfRole.Condition4true = () =>
            {
                bool b = this.ListView_Roles.SelectedItem != null &&
                        ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_ChildUsersOfRole,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL)
                    && !base.HasActionItemsRunning;
                string msg = null;
                if (this.ListView_Roles.SelectedItem == null)
                {
                    msg = ACLConstant.ToolTip_PleaseChoseOnList("role");
                }
                else if (!ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_ChildUsersOfRole,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL))
                {
                    msg = "You are editing on another area";
                }
                this.ListView_ChildUsers.ToolTip = msg;
                this.ListView_Choose_ChildUser.ToolTip = msg;

                return b;
            };

            // Copies the new check state into the working list. The Contains guards keep ids
            // unique and skip the refresh when nothing changed. The unit is moved to edit status
            // in either case.
            Action<object, System.Windows.RoutedEventArgs> click = (s, e) =>
            {
                System.Windows.Controls.CheckBox chkSender = (System.Windows.Controls.CheckBox)s;
                if (chkSender != null)
                {
                    // Tag holds the boxed UserId from the binding set above, so it must have
                    // resolved before the user clicks.
                    int nUserId = (int)chkSender.Tag;
                    if (chkSender.IsChecked == true)
                    {
                        if (!this.ChildUsersOfRole.ChildUsersOfRole.Contains(nUserId))
                        {
                            this.ChildUsersOfRole.ChildUsersOfRole.Add(nUserId);
                            this.Refresh_ChildUsers();
                        }
                    }
                    else
                    {
                        if (this.ChildUsersOfRole.ChildUsersOfRole.Contains(nUserId))
                        {
                            this.ChildUsersOfRole.ChildUsersOfRole.Remove(nUserId);
                            this.Refresh_ChildUsers();
                        }
                    }
                }
                ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_ChildUsersOfRole);
            };
            chk.Click -= new System.Windows.RoutedEventHandler(click);
            chk.Click += new System.Windows.RoutedEventHandler(click);

            // Also routes the checkbox command through the same add or remove logic. The
            // can-execute part syncs the button visibility state and refreshes the same tooltips
            // on both user lists.
            CommandBindingHelper.AssignCondition
                        (chk, chk, 
                        (o, exe) =>
                        {

                            CheckBox chkSender = (CheckBox)o;
                            if (chkSender != null)
                            {
                                int nUserId = (int)chkSender.Tag;
                                if (chkSender.IsChecked == true)
                                {
                                    if (!this.ChildUsersOfRole.ChildUsersOfRole.Contains(nUserId))
                                    {
                                        this.ChildUsersOfRole.ChildUsersOfRole.Add(nUserId);
                                        this.Refresh_ChildUsers();
                                    }
                                }
                                else
                                {
                                    if (this.ChildUsersOfRole.ChildUsersOfRole.Contains(nUserId))
                                    {
                                        this.ChildUsersOfRole.ChildUsersOfRole.Remove(nUserId);
                                        this.Refresh_ChildUsers();
                                    }
                                }
                            }
                            ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_ChildUsersOfRole);
                        }, 
                        (o, exe) =>
                        {
                            CheckBox chkSender = (CheckBox)o;
                            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(exe, true, this.ListView_Roles.SelectedItem != null &&
                                        ACLStateUnit.CanEnterStateAndNotInSate(
                                            this._presenter.SaveCancel_ChildUsersOfRole,
                                            StateEnum_SaveCancel.Edit,
                                            StateEnum_SaveCancel.NULL)
                                    && !base.HasActionItemsRunning);
                            string msg = null;
                            if (this.ListView_Roles.SelectedItem == null)
                            {
                                msg = ACLConstant.ToolTip_PleaseChoseOnList("role");
                            }
                            else if (!ACLStateUnit.CanEnterStateAndNotInSate(
                                        this._presenter.SaveCancel_ChildUsersOfRole,
                                        StateEnum_SaveCancel.Edit,
                                        StateEnum_SaveCancel.NULL))
                            {
                                msg = "You are editing on another area";
                            }
                            this.ListView_ChildUsers.ToolTip = msg;
                            this.ListView_Choose_ChildUser.ToolTip = msg;
                        });
        }

        /// <summary>
        /// Rebinds the member list to the working ids, then refilters the chooser so its checkboxes
        /// are regenerated against the changed list.
        /// </summary>
        private void Refresh_ChildUsers()
        {
            this.ListView_ChildUsers.ItemsSource = null;
            this.ListView_ChildUsers.ItemsSource = this.ChildUsersOfRole.ChildUsersOfRole;
            this.Filer_Fill_ChooseChildUsers();
        }

        #endregion

        #region Chile Roles
        /// <summary>
        /// Same wiring as for users, for member roles. ComboBox_Domain_Choose_ChildUser shares
        /// ChildRoleOfRoleFilter as its DataContext, and its selection supplies the domain filter
        /// for role candidates.
        /// </summary>
        private void SetupUI_ChildRole()
        {
            this.Expander_Paging_Filter_ChooseChildRole.DataContext = this.ChildRoleOfRoleFilter;
            this.ComboBox_Domain_Choose_ChildUser.DataContext = this.ChildRoleOfRoleFilter;

            CommandBindingHelper.AssignCondition(this,
                this.Button_ChooseRolesOfRole_Filter, (i, e) => this.Filer_Fill_ChooseChildRoles(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                        e, true,
                        !HasActionItemsRunning));

            CommandBindingHelper.AssignCondition(this,
                this.Button_ChooseRolesOfRole_Clear, (i, e) => this.Filer_Clear_ChooseChildRoles(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                        e, true,
                        !HasActionItemsRunning));

            //Command Remove ChildRoles
            CommandBindingHelper.AssignCondition(this,
                this.Button_ChildRoles_Remove, this.ExecutedCommand_ChildRoles_Remove, this.CanExecuteCommand_ChildRoles_Remove);

            this.UILocker_ChildRoles.ExcludeObjects.Add(this.PanelMain_ChildRolesAssignment);
        }

        /// <summary>
        /// Remove ChildRole from role
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ExecutedCommand_ChildRoles_Remove(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            IEnumerable<int> values = this.ListView_ChildRoles.SelectedItems.Cast<int>();
            if (values == null) return;
            foreach (int value in values.ToArray()) this.ChildRolesOfRole.ChildRolesOfRole.Remove(value);
            this.Refresh_ChildRoles();
            ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_ChildRolesOfRole);
        }

        /// <summary>
        /// Enabled only with a selected member role, an existing member-role unit that is in or can
        /// enter Edit, and no running action item.
        /// </summary>
        public void CanExecuteCommand_ChildRoles_Remove(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true,
                this._presenter.SaveCancel_ChildRolesOfRole != null &&
                this.ListView_ChildRoles.SelectedItem != null &&
                (this._presenter.SaveCancel_ChildRolesOfRole.StateController.State == StateEnum_NewEditDeleteSave.Edit
                || this._presenter.SaveCancel_ChildRolesOfRole.StateController.CanEnterState(StateEnum_NewEditDeleteSave.Edit)) &&
                !base.HasActionItemsRunning);
        }

        /// <summary>
        /// Builds candidate roles from the role lookup. It leaves out built-in roles and the role
        /// being edited, so a role cannot be offered as its own member, and applies case-sensitive
        /// name and description matching. Domain 0, from the All Domain sentinel or an empty
        /// selection, disables the domain test. For example, domain 3 keeps only roles with
        /// DomainId 3.
        /// </summary>
        private void Filer_Fill_ChooseChildRoles()
        {
            DomainEntity domain = (DomainEntity)this.ComboBox_Domain_Choose_ChildUser.SelectedItem;
            ChildRoleOfRoleFilter.DomainId = domain == null ? 0 : domain.DomainId;

            this.ListView_Choose_ChildRole.ItemsSource = null;
            this.ListView_Choose_ChildRole.ItemsSource = ACLRoleIdToName_2.Roles == null ? null : ACLRoleIdToName_2.Roles.Where(
                r => !r.IsBuiltIn
                && (this._presenter.roleEditing == null || r.RoleId != this._presenter.roleEditing.RoleId)
                && (string.IsNullOrEmpty(this.ChildRoleOfRoleFilter.RoleName) || r.RoleName.Contains(this.ChildRoleOfRoleFilter.RoleName))
                && (string.IsNullOrEmpty(this.ChildRoleOfRoleFilter.Description) || r.Description.Contains(this.ChildRoleOfRoleFilter.Description))
                && (this.ChildRoleOfRoleFilter.DomainId == 0 || r.DomainId == this.ChildRoleOfRoleFilter.DomainId));
        }

        /// <summary>
        /// Clears the role name and description but keeps the domain, because the domain comes from
        /// the combo selection at the next fill.
        /// </summary>
        private void Filer_Clear_ChooseChildRoles()
        {
            this.ChildRoleOfRoleFilter.Description = string.Empty;
            this.ChildRoleOfRoleFilter.RoleName = string.Empty;

            this.Expander_Paging_Filter_ChooseChildRole.DataContext = null;
            this.Expander_Paging_Filter_ChooseChildRole.DataContext = this.ChildRoleOfRoleFilter;
            Filer_Fill_ChooseChildRoles();
        }

        /// <summary>
        /// Filter values for role candidates; DomainId is overwritten from the chooser combo on
        /// every fill.
        /// </summary>
        private RoleEntity ChildRoleOfRoleFilter = new RoleEntity();

        /// <summary>
        /// Working list of member role ids; it also serves as the IsChecked converter for the role
        /// chooser checkboxes.
        /// </summary>
        internal IsChildRolesOfRole ChildRolesOfRole { get { return this._RolesOfRole; } } private IsChildRolesOfRole _RolesOfRole = new IsChildRolesOfRole();
        private ACLCheckBoxIsEnable ACLCheckBoxIsEnable_RoleOfRole = new ACLCheckBoxIsEnable();
        private void CheckBox_Choose_RoleOfRole_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_RoleOfRole(chk);
        }

        /// <summary>
        /// Same bindings as for user checkboxes, keyed by RoleId and gated by the member-role
        /// save/cancel unit.
        /// </summary>
        private void SetCheckConverter_RoleOfRole(System.Windows.Controls.CheckBox chk)
        {
            chk.IsThreeState = false;

            chk.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("RoleId")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Converter = ChildRolesOfRole
            });
            chk.SetBinding(System.Windows.Controls.CheckBox.TagProperty,
                            new System.Windows.Data.Binding("RoleId"));
            chk.SetBinding(System.Windows.Controls.CheckBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueCanChanged")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Source = this.ACLCheckBoxIsEnable_RoleOfRole,
                Converter = this.ACLCheckBoxIsEnable_RoleOfRole
            });

            // Enable rule for role checkboxes: a selected role, and a member-role unit that can
            // enter Edit without being in NULL, with nothing running. The tooltip lines write to
            // the user lists.
            ACLCheckBoxIsEnable_RoleOfRole.Condition4true = () =>
            {
                bool b = this.ListView_Roles.SelectedItem != null &&
                        ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_ChildRolesOfRole,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL)
                    && !base.HasActionItemsRunning;
                string msg = null;
                if (this.ListView_Roles.SelectedItem == null)
                {
                    msg = ACLConstant.ToolTip_PleaseChoseOnList("role");
                }
                else if (!ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_ChildRolesOfRole,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL))
                {
                    msg = "You are editing on another area";
                }
                this.ListView_ChildUsers.ToolTip = msg;
                this.ListView_Choose_ChildUser.ToolTip = msg;

                return b;
            };

            // Added on every Loaded event without first removing a handler. If a box loads twice,
            // the Contains guards stop a second run from adding the same id again.
            chk.Click += (s, e) =>
            {
                CheckBox chkSender = (CheckBox)s;
                if (chkSender != null)
                {
                    int nRoleId = (int)chkSender.Tag;
                    if (chkSender.IsChecked == true)
                    {
                        if (!this.ChildRolesOfRole.ChildRolesOfRole.Contains(nRoleId))
                        {
                            this.ChildRolesOfRole.ChildRolesOfRole.Add(nRoleId);
                            this.Refresh_ChildRoles();
                        }
                    }
                    else
                    {
                        if (this.ChildRolesOfRole.ChildRolesOfRole.Contains(nRoleId))
                        {
                            this.ChildRolesOfRole.ChildRolesOfRole.Remove(nRoleId);
                            this.Refresh_ChildRoles();
                        }
                    }
                }
                ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_ChildRolesOfRole);
            };
        }

        /// <summary>
        /// Shows or collapses the domain column of the role chooser with the same width and NaN
        /// auto-size step as the main list, then refilters candidates for the chosen domain.
        /// </summary>
        private void ComboBox_Domain_Choose_ChildUser_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            DomainEntity domain = (DomainEntity)this.ComboBox_Domain_Choose_ChildUser.SelectedItem;

            if (domain != null && domain.DomainId > 0)
            {
                this.Column_DomainOfRole_ChooseChildRole.Width = 0;
            }
            else
            {
                this.Column_DomainOfRole_ChooseChildRole.Width = Column_DomainOfRole.ActualWidth;
                this.Column_DomainOfRole_ChooseChildRole.Width = double.NaN;
            }
            this.Filer_Fill_ChooseChildRoles();
        }

        /// <summary>
        /// Rebinds member roles and refilters candidates so ticks follow the working list and the
        /// edited role stays excluded.
        /// </summary>
        private void Refresh_ChildRoles()
        {
            this.ListView_ChildRoles.ItemsSource = null;
            this.ListView_ChildRoles.ItemsSource = this.ChildRolesOfRole.ChildRolesOfRole;
            this.Filer_Fill_ChooseChildRoles();
        }
        #endregion

        #region ACL_Permission
        /// <summary>
        /// Shows only verbs whose id appears in the node's supported list. For example, node verbs
        /// [2, 5] with verbs 1 to 5 loaded show verbs 2 and 5. Null for either input clears the
        /// list.
        /// </summary>
        private void ListView_Choose_VerbsOfNode_Display(int[] verbsOfNode)
        {
            this.ListView_Choose_VerbsOfNode.ItemsSource = verbsOfNode == null ? null :
                this.Verbs == null ? null : this.Verbs.Where(v => verbsOfNode.Any(v1 => v1 == v.VerbId));
        }

        private void SetupUI_ACLPermission()
        {
            this.UILocker_ACLPermission.ExcludeObjects.Add(this.PanelMain_ACLPermissionGranting);
        }

        /// <summary>
        /// Builds new allow/deny converters from the role's AllowDenies, or clears them for no
        /// role, then reloads the node tree so the granting column uses the new converter.
        /// </summary>
        private void Refresh_ACLPermission(RoleEntity role)
        {
            this.isAllowDenyOfRoleOnNode = role == null ? null : new IsAllowDenyOfRoleOnNode(role.RoleId, role.AllowDenies);
            this.aclNodeToGrantingStatusOnRole = role == null ? null : new ACLNodeToGrantingStatusOnRole(role.AllowDenies);
            LoadNodeOfDomain();
        }

        private void ComboBox_Domain_ACLPermission_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            LoadNodeOfDomain();
        }

        /// <summary>
        /// Uses the per-domain node cache when it has the domain; otherwise it asks the presenter
        /// for that domain's node tree. With no domain selected the tree is cleared.
        /// </summary>
        private void LoadNodeOfDomain()
        {
            DomainEntity domain = (DomainEntity)this.ComboBox_Domain_ACLPermission.SelectedItem;

            if (domain == null) Show_NodeAndItsChilds(0, null);
            else
            {
                if (this.DomainAndItsNodes.ContainsKey(domain.DomainId))
                {
                    Show_NodeAndItsChilds(domain.DomainId, this.DomainAndItsNodes[domain.DomainId]);
                }
                else _presenter.GetNodeAndItsChilds(domain.DomainId, domain.DomainNodeId).Run();
            }
        }

        /// <summary>
        /// Root node per domain id, added by Show_NodeAndItsChilds only for ids above 0, so a
        /// domain's tree is fetched once.
        /// </summary>
        Dictionary<int, NodeEntity> DomainAndItsNodes = new Dictionary<int, NodeEntity>();
        /// <summary>
        /// Per-role converter for verb checkboxes; it is also told the selected node id on every
        /// tree selection change.
        /// </summary>
        internal IsAllowDenyOfRoleOnNode isAllowDenyOfRoleOnNode = null;

        /// <summary>
        /// Caches the node, then makes the second column show granting status for the current role.
        /// The first call trims the GridView to one column and appends the column; later calls only
        /// rebuild its cell template. The template captures aclNodeToGrantingStatusOnRole when it
        /// is built, so it has to be rebuilt after Refresh_ACLPermission swaps that converter.
        /// </summary>
        public void Show_NodeAndItsChilds(int nDomainId, NodeEntity nodeEntity)
        {
            if (nDomainId > 0 && !DomainAndItsNodes.ContainsKey(nDomainId)) DomainAndItsNodes.Add(nDomainId, nodeEntity);

            // FindResource throws if the gvcc resource is not found from the list.
            GridViewColumnCollection gvcc = (GridViewColumnCollection)this.ListView_NodeOfDomain.FindResource("gvcc");

            // 0 marks the first call; after the trim it becomes 1, and the else branch then
            // expects exactly two columns.
            if (this.NodeOfDomain_NumOfColumn == 0)
            {
                while (gvcc.Count > 1)
                    gvcc.RemoveAt(1);

                this.NodeOfDomain_NumOfColumn = gvcc.Count;

                System.Diagnostics.Debug.Assert(gvcc.Count == 1);

                gvcc.Add(new GridViewColumn
                {
                    Header = "Granting Status",
                    CellTemplate = GetDataTemplateNodeInfoGranting(this._presenter.roleEditing == null ? null : this._presenter.roleEditing.AllowDenies)
                });
            }
            else
            {
                System.Diagnostics.Debug.Assert(gvcc.Count == 2);
                gvcc[gvcc.Count - 1].CellTemplate = GetDataTemplateNodeInfoGranting(this._presenter.roleEditing == null ? null : this._presenter.roleEditing.AllowDenies);
            }

            // Read before ItemsSource changes, because the change can raise SelectedItemChanged,
            // which overwrites LastNodeIdFocus with 0 when nothing is selected.
            int? nFocusNode = LastNodeIdFocus;

            this.ListView_NodeOfDomain.ItemsSource = new NodeEntity[] { nodeEntity };
            this.ListView_NodeOfDomain.ExpandAll();

            if (nFocusNode != null && nodeEntity != null)
            {
                // Flattens the tree, builds the path from root to the remembered node, and expands
                // and selects along that path.
                NodeEntity[] nodeAll = GetAllChildNode(nodeEntity);
                NodeEntity[] nodesPath = GetNodePath(nodeAll, nFocusNode.Value);

                ListView_NodeOfDomain_SetFocus(this.ListView_NodeOfDomain, nodesPath, 0);
            }
        }

        /// <summary>
        /// Pre-order flattening. For example, root A with children B, which holds C, and D gives A,
        /// B, C, D. Recursion depth equals tree depth.
        /// </summary>
        private NodeEntity[] GetAllChildNode(NodeEntity node)
        {
            List<NodeEntity> rElement = new List<NodeEntity>();
            rElement.Add(node);
            if (node.ChildNodes != null)
            {
                foreach (NodeEntity child in node.ChildNodes)
                    rElement.AddRange(GetAllChildNode(child));
            }
            return rElement.ToArray();
        }

        /// <summary>
        /// Walks ParentNodeId upward and returns the path root first. For example, C with parent B,
        /// whose parent is A, gives A, B, C. An unknown id gives an empty path, and a parent
        /// missing from the array cuts the path there. The parent chain must not loop, or the
        /// recursion never ends.
        /// </summary>
        private NodeEntity[] GetNodePath(NodeEntity[] nodes, int nNodeId)
        {
            if (nodes == null) return null;

            List<NodeEntity> rElement = new List<NodeEntity>();
            NodeEntity nodePaTest2 = nodes.FirstOrDefault(n => n.NodeId == nNodeId);
            if (nodePaTest2 == null) return rElement.ToArray();

            rElement.Insert(0, nodePaTest2);
            if (nodePaTest2.ParentNodeId != null)
            {
                rElement.InsertRange(0, GetNodePath(nodes, nodePaTest2.ParentNodeId.Value));
            }
            return rElement.ToArray();
        }

        /// <summary>
        /// Expands one level at a time toward the target and selects it. When a level's containers
        /// are not generated yet, it waits for the generator instead of looking up a container that
        /// is not there yet.
        /// </summary>
        private void ListView_NodeOfDomain_SetFocus(System.Windows.Controls.ItemsControl parent, NodeEntity[] nodesPath, int index)
        {
            if (nodesPath == null || nodesPath.Length == 0) return;

            if (parent.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                // Direct cast, so the generated container must be a TreeViewItem; a null result
                // stops the walk silently.
                System.Windows.Controls.TreeViewItem tvi = (System.Windows.Controls.TreeViewItem)parent.ItemContainerGenerator.ContainerFromItem(nodesPath[index]);

                if (tvi != null && index + 1 == nodesPath.Length)
                {
                    tvi.IsSelected = true;
                    return;
                }

                if (tvi != null)
                {
                    tvi.IsExpanded = true;
                    // Expanding the item starts generating its children; the recursive call for
                    // the next path index either finds them or waits for them.
                    ListView_NodeOfDomain_SetFocus(tvi, nodesPath, index += 1);
                }
            }
            else
            {
                // The handler removes itself once containers exist and then retries the same
                // level, so it fires at most one successful time.
                System.EventHandler selectWhenReadyMethod = null;
                selectWhenReadyMethod = (ds, de) =>
                {
                    if (parent.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        parent.ItemContainerGenerator.StatusChanged -= selectWhenReadyMethod;
                        this.ListView_NodeOfDomain_SetFocus(parent, nodesPath, index);
                    }
                };

                parent.ItemContainerGenerator.StatusChanged -= selectWhenReadyMethod;
                parent.ItemContainerGenerator.StatusChanged += selectWhenReadyMethod;
            }
        }

        /// <summary>
        /// Builds the granting cell in code: a centered TextBlock whose text and tooltip both pass
        /// NodeId through the current role's converter. The tooltip passes a newline as converter
        /// parameter.
        /// </summary>
        private System.Windows.DataTemplate GetDataTemplateNodeInfoGranting(AllowDenyEntity[] allowDenies)
        {
            System.Windows.FrameworkElementFactory factText = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));

            factText.SetValue(System.Windows.Controls.TextBlock.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);

            factText.SetBinding(System.Windows.Controls.TextBlock.TextProperty,
               new System.Windows.Data.Binding("NodeId")
               {
                   Converter = aclNodeToGrantingStatusOnRole
               });

            factText.SetBinding(System.Windows.Controls.TextBlock.ToolTipProperty,
               new System.Windows.Data.Binding("NodeId")
               {
                   Converter = aclNodeToGrantingStatusOnRole,
                   ConverterParameter = "\n"
               });
            return new System.Windows.DataTemplate() { VisualTree = factText };
        }

        /// <summary>
        /// Replaced per role by Refresh_ACLPermission; null means no role, and the granting cells
        /// then bind with a null converter.
        /// </summary>
        ACLNodeToGrantingStatusOnRole aclNodeToGrantingStatusOnRole = null;
        /// <summary>
        /// Count of columns left after the first trim; 0 means the granting column has not been
        /// added yet.
        /// </summary>
        int NodeOfDomain_NumOfColumn = 0;

        /// <summary>
        /// Passes the node id, or 0 for none, to the verb converter, remembers it for refocus, and
        /// shows the node's verbs so their checkboxes load against that node.
        /// </summary>
        private void ListView_NodeOfDomain_SelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            NodeEntity node = (NodeEntity)this.ListView_NodeOfDomain.SelectedItem;
            if (isAllowDenyOfRoleOnNode != null) isAllowDenyOfRoleOnNode.nNodeId = (node == null ? 0 : node.NodeId);
            LastNodeIdFocus = (node == null ? 0 : node.NodeId);

            ListView_Choose_VerbsOfNode_Display(node == null ? null : node.SupportVerbIds);
        }

        /// <summary>
        /// Node to reselect after the tree reloads; null until a node has been selected, and 0
        /// after a deselect.
        /// </summary>
        int? LastNodeIdFocus = null;
        private ACLCheckBoxIsEnable ACLCheckBoxIsEnable_VerbOfNode = new ACLCheckBoxIsEnable();
        private void CheckBox_Choose_VerbOfNode_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_VerbOfNode(chk);
        }

        /// <summary>
        /// Three-state, so IsChecked can be true, false or null, and the click passes that value
        /// straight to AddAllowDenyInfo. The binding keeps whichever converter instance the field
        /// holds when this checkbox loads.
        /// </summary>
        private void SetCheckConverter_VerbOfNode(System.Windows.Controls.CheckBox chk)
        {
            chk.IsThreeState = true;
            chk.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("VerbId")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Converter = isAllowDenyOfRoleOnNode
            });

            chk.SetBinding(System.Windows.Controls.CheckBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueCanChanged")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Source = this.ACLCheckBoxIsEnable_VerbOfNode,
                Converter = this.ACLCheckBoxIsEnable_VerbOfNode
            });

            // Verb boxes are editable only for a selected role that is not AutoGrant, when the ACL
            // unit can enter Edit and nothing is running. For the tooltip, the AutoGrant message
            // replaces the choose-a-role text because the second test is not an else. For example,
            // a selected AutoGrant role shows only the AutoGrant message.
            ACLCheckBoxIsEnable_VerbOfNode.Condition4true = () =>
            {
                bool b = this._presenter.roleEditing != null && !this._presenter.roleEditing.IsAutoGrantPermission && this.ListView_Roles.SelectedItem != null &&
                        ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_ACLPermission,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL)
                    && !base.HasActionItemsRunning;

                string msg = null;
                if (this.ListView_Roles.SelectedItem == null)
                {
                    msg = ACLConstant.ToolTip_PleaseChoseOnList("role");
                }
                if (this._presenter.roleEditing != null && this._presenter.roleEditing.IsAutoGrantPermission)
                {
                    msg = string.Format("Role {0} is as AutoGrant role", this._presenter.roleEditing.RoleName);
                }
                else if (!ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_ACLPermission,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL))
                {
                    msg = "You are editing on another area";
                }
                this.ListView_Choose_VerbsOfNode.ToolTip = msg;

                return b;
            };

            // Finds the row's VerbEntity through the ListViewItem ancestor and records the box's
            // value for the current node in the allow/deny converter.
            chk.Click += (s, e) =>
            {
                System.Windows.Controls.ListViewItem item = (System.Windows.Controls.ListViewItem)DependencyHelper.GetAncestorByType(chk, typeof(System.Windows.Controls.ListViewItem));
                int nVerbId = ((VerbEntity)item.DataContext).VerbId;

                this.isAllowDenyOfRoleOnNode.AddAllowDenyInfo(nVerbId, chk.IsChecked);
                ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_ACLPermission);
            };
        }
        #endregion
        #region DACL_Permission
        /// <summary>
        /// Converter for table checkboxes; it holds the role id and the table grant edits for that
        /// role.
        /// </summary>
        internal DACLTableIsGrantingVerbForRole daclTableIsGrantingVerbForRole = new DACLTableIsGrantingVerbForRole();
        /// <summary>
        /// Converter for field checkboxes; it holds the role id and the field grant edits for that
        /// role.
        /// </summary>
        internal DACLFieldIsGrantingVerbForRole daclFieldIsGrantingVerbForRole = new DACLFieldIsGrantingVerbForRole();

        private void SetupUI_DACLPermission()
        {
            this.UILocker_DACLPermission.ExcludeObjects.Add(this.PanelMain_DACLPermissionGranting);
            this.SetupPagingFilter_DomainTable();
        }

        /// <summary>
        /// Points both DACL converters at the new role, or at 0 for none, and refilters so the
        /// table checkboxes are evaluated again.
        /// </summary>
        private void Refresh_DACLPermission(RoleEntity RoleEntity)
        {
            this.daclTableIsGrantingVerbForRole.RoleId = (RoleEntity == null ? 0 : RoleEntity.RoleId);
            this.daclFieldIsGrantingVerbForRole.RoleId = (RoleEntity == null ? 0 : RoleEntity.RoleId);
            Filer_Fill_Tables();
        }

        /// <summary>
        /// Clearing and restoring the selection raises SelectionChanged twice. The restore pass
        /// then refetches the domain's tables if the cache no longer has them.
        /// </summary>
        private void RefreshUI_FromDB_DACLPermission()
        {
            DomainEntity domain = (DomainEntity)this.ComboBox_Domain_DACLPermision.SelectedItem;
            this.ComboBox_Domain_DACLPermision.SelectedItem = null;
            this.ComboBox_Domain_DACLPermision.SelectedItem = domain;
        }

        /// <summary>
        /// Emptying the cache makes the next domain selection request tables from the presenter
        /// again.
        /// </summary>
        private void DACL_Permission_ClearCaching()
        {
            this.TableCaching.Clear();
        }

        /// <summary>
        /// Bound to the table filter panel; its TableName narrows the table list
        /// case-insensitively.
        /// </summary>
        private TableEntity TableFilter = new TableEntity();
        /// <summary>
        /// Tables of every domain loaded so far, in one list shared by all domains.
        /// </summary>
        private System.Collections.Generic.List<TableEntity> TableCaching = new System.Collections.Generic.List<TableEntity>();

        /// <summary>
        /// Adds the domain's tables to the cache only when none from that domain are cached yet, so
        /// repeated results do not duplicate rows. It then shows the whole cache and clears the
        /// name filter. TableEntities must be non-null when the domain is new.
        /// </summary>
        public void Show_TablesOfDomain(int nDomainId, TableEntity[] TableEntities, string sError)
        {
            ListView_DACLGranting_Table.SetData(TableEntities);
            if (!this.TableCaching.Any(t => t.DomainId == nDomainId))
            {
                this.TableCaching.AddRange(TableEntities);
            }

            this.ListView_DACLGranting_Table.SetData(TableCaching);
            Filter_Clear_Tables();
        }

        private void SetupPagingFilter_DomainTable()
        {
            this.DockPanel_Table_Filter.DataContext = this.TableFilter;

            CommandBindingHelper.AssignCondition(this,
                    this.Button_Table_Filter, (i, e) => this.Filer_Fill_Tables(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                            e, true,
                            !HasActionItemsRunning));

            CommandBindingHelper.AssignCondition(this,
                    this.Button_Table_Clear, (i, e) => this.Filter_Clear_Tables(), (i, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(
                    e, true,
                    !HasActionItemsRunning));
        }

        /// <summary>
        /// Stores the selected domain id on the filter and filters the table list. The Display
        /// predicate tests TableName only, using ToLower on both sides, so "Ord" matches "orders".
        /// It then tries to reselect LastTableIdFocus.
        /// </summary>
        private void Filer_Fill_Tables()
        {
            DomainEntity domain = (DomainEntity)this.ComboBox_Domain_DACLPermision.SelectedItem;
            TableFilter.DomainId = (domain == null ? 0 : domain.DomainId);

            this.ListView_DACLGranting_Table.Display<TableEntity>(t =>
                (string.IsNullOrEmpty(TableFilter.TableName) || t.TableName.ToLower().Contains(TableFilter.TableName.ToLower()))
                );

            this.ListView_DACLGranting_Table.SetSelectedItems<TableEntity>(t => t.TableId == LastTableIdFocus);
        }

        /// <summary>
        /// Clears the table name, rebinds the panel so the box shows the empty value, and
        /// refilters.
        /// </summary>
        private void Filter_Clear_Tables()
        {
            TableFilter.TableName = string.Empty;
            
            this.DockPanel_Table_Filter.DataContext = null;
            this.DockPanel_Table_Filter.DataContext = TableFilter;
            Filer_Fill_Tables();
        }

        /// <summary>
        /// Fetches tables only for a domain with nothing cached; a cached or null selection is just
        /// refiltered.
        /// </summary>
        private void ComboBox_Domain_DACLPermision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            DomainEntity domain = (DomainEntity)this.ComboBox_Domain_DACLPermision.SelectedItem;
            if (domain != null)
            {
                if (!TableCaching.Any(t => t.DomainId == domain.DomainId))
                {
                    _presenter.GetTableOfDomains(domain.DomainId).Run();
                }
                else Filer_Fill_Tables();
            }
            else Filer_Fill_Tables();
        }

        /// <summary>
        /// Shows the selected table's fields, or nothing when no table is selected.
        /// </summary>
        private void ListView_DACLGranting_Table_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            TableEntity table = ListView_DACLGranting_Table.GetSelectedItem<TableEntity>();
            this.ListView_DACLGranting_Field.ItemsSource = table == null ? null : table.Fields;
        }

        /// <summary>
        /// Table id that Filer_Fill_Tables tries to reselect after each filter pass.
        /// </summary>
        int? LastTableIdFocus = null;
        private void CheckBox_TableGranting_Read_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_TableGranting(chk, "Read");
        }

        private void CheckBox_TableGranting_Create_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_TableGranting(chk, "Create");
        }

        private void CheckBox_TableGranting_Update_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_TableGranting(chk, "Update");
        }

        private void CheckBox_TableGranting_Delete_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_TableGranting(chk, "Delete");
        }

        private ACLCheckBoxIsEnable ACLCheckBoxIsEnable_TableGranting = new ACLCheckBoxIsEnable();
        /// <summary>
        /// The action string names the verb column and is passed as converter parameter. IsChecked
        /// comes from a multi-binding on TableId and AllowDenyTables, so a box re-evaluates when
        /// either value changes. Tag keeps TableId for the click.
        /// </summary>
        private void SetCheckConverter_TableGranting(System.Windows.Controls.CheckBox chk, string action)
        {
            chk.IsThreeState = true;
            chk.SetBinding(System.Windows.FrameworkElement.TagProperty, new System.Windows.Data.Binding("TableId"));

            System.Windows.Data.MultiBinding mlb = new System.Windows.Data.MultiBinding
            {
                Converter = daclTableIsGrantingVerbForRole,
                ConverterParameter = action,
                Mode = System.Windows.Data.BindingMode.OneWay
            };
            mlb.Bindings.Add(new System.Windows.Data.Binding("TableId"));
            mlb.Bindings.Add(new System.Windows.Data.Binding("AllowDenyTables"));

            chk.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, mlb);

            chk.SetBinding(System.Windows.Controls.CheckBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueCanChanged")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Source = this.ACLCheckBoxIsEnable_TableGranting,
                Converter = this.ACLCheckBoxIsEnable_TableGranting
            });

            // Table boxes follow the same rule as verb boxes but check the DACL save/cancel unit,
            // and write their tooltips on both DACL lists.
            ACLCheckBoxIsEnable_TableGranting.Condition4true = () =>
            {
                bool b = this._presenter.roleEditing != null && !this._presenter.roleEditing.IsAutoGrantPermission && this.ListView_Roles.SelectedItem != null &&
                        ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_DACLPermission,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL)
                    && !base.HasActionItemsRunning;

                string msg = null;
                if (this.ListView_Roles.SelectedItem == null)
                {
                    msg = ACLConstant.ToolTip_PleaseChoseOnList("role");
                }
                if (this._presenter.roleEditing != null && this._presenter.roleEditing.IsAutoGrantPermission)
                {
                    msg = string.Format("Role {0} is as AutoGrant role", this._presenter.roleEditing.RoleName);
                }
                else if (!ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_DACLPermission,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL))
                {
                    msg = "You are editing on another area";
                }
                this.ListView_DACLGranting_Field.ToolTip = msg;
                this.ListView_DACLGranting_Table.ToolTip = msg;

                return b;
            };

            // Records the new three-state value for this table and action in the table converter
            // and puts the DACL unit into edit status.
            chk.Click += (s, e) =>
            {
                System.Windows.Controls.CheckBox chkSender = (System.Windows.Controls.CheckBox)s;
                int nTableId = (int)chkSender.Tag;
                this.daclTableIsGrantingVerbForRole.ChangeTableGranting(nTableId, chk.IsChecked, action);
                ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_DACLPermission);
            };
        }

        private void CheckBox_FieldGranting_Get_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_FieldGranting(chk, "Get");
        }

        private void CheckBox_FieldGranting_Set_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_FieldGranting(chk, "Set");
        }

        private void CheckBox_FieldGranting_SetNew_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox chk = sender as System.Windows.Controls.CheckBox;
            SetCheckConverter_FieldGranting(chk, "SetNew");
        }

        private ACLCheckBoxIsEnable ACLCheckBoxIsEnable_FieldGranting = new ACLCheckBoxIsEnable();
        /// <summary>
        /// Same as table granting, keyed by FieldId and bound to the field's AllowDenies, with
        /// actions Get, Set or SetNew.
        /// </summary>
        private void SetCheckConverter_FieldGranting(System.Windows.Controls.CheckBox chk, string action)
        {
            chk.IsThreeState = true;
            chk.SetBinding(System.Windows.FrameworkElement.TagProperty, new System.Windows.Data.Binding("FieldId"));

            System.Windows.Data.MultiBinding mlb = new System.Windows.Data.MultiBinding()
            {
                Converter = daclFieldIsGrantingVerbForRole,
                ConverterParameter = action,
                Mode = System.Windows.Data.BindingMode.OneWay
            };
            mlb.Bindings.Add(new System.Windows.Data.Binding("FieldId"));
            mlb.Bindings.Add(new System.Windows.Data.Binding("AllowDenies"));

            chk.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, mlb);

            chk.SetBinding(System.Windows.Controls.CheckBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueCanChanged")
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Source = this.ACLCheckBoxIsEnable_FieldGranting,
                Converter = this.ACLCheckBoxIsEnable_FieldGranting
            });

            ACLCheckBoxIsEnable_FieldGranting.Condition4true = () =>
            {
                bool b = this._presenter.roleEditing != null && !this._presenter.roleEditing.IsAutoGrantPermission && this.ListView_Roles.SelectedItem != null &&
                        ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_DACLPermission,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL)
                    && !base.HasActionItemsRunning;

                string msg = null;
                if (this.ListView_Roles.SelectedItem == null)
                {
                    msg = ACLConstant.ToolTip_PleaseChoseOnList("role");
                }
                if (this._presenter.roleEditing != null && this._presenter.roleEditing.IsAutoGrantPermission)
                {
                    msg = string.Format("Role {0} is as AutoGrant role", this._presenter.roleEditing.RoleName);
                }
                else if (!ACLStateUnit.CanEnterStateAndNotInSate(
                            this._presenter.SaveCancel_DACLPermission,
                            StateEnum_SaveCancel.Edit,
                            StateEnum_SaveCancel.NULL))
                {
                    msg = "You are editing on another area";
                }
                this.ListView_DACLGranting_Field.ToolTip = msg;
                this.ListView_DACLGranting_Table.ToolTip = msg;

                return b;
            };

            // Records the field grant in the field converter and moves the shared DACL unit into
            // edit status.
            chk.Click += (s, e) =>
            {
                System.Windows.Controls.CheckBox chkSender = (System.Windows.Controls.CheckBox)s;
                int nFieldId = (int)chkSender.Tag;
                this.daclFieldIsGrantingVerbForRole.ChangeFieldGranting(nFieldId, chk.IsChecked, action);
                ACLStateUnit.ChangeToEditStatus(this._presenter.SaveCancel_DACLPermission);
            };
        }
        #endregion
        /// <summary>
        /// Hooks every role-edit and save/cancel state change, and role selection, to the enable
        /// refresh. Removing first keeps a single subscription when this is called more than once,
        /// because method-group delegates compare equal.
        /// </summary>
        internal void SetupACLCheckBoxIsEnable()
        {
            _presenter.NewEditDelete_Roles.StateController.StateChanged -= StateController_StateChanged;
            _presenter.SaveCancel_ACLPermission.StateController.StateChanged -= StateController_StateChanged;
            _presenter.SaveCancel_ChildRolesOfRole.StateController.StateChanged -= StateController_StateChanged;
            _presenter.SaveCancel_ChildUsersOfRole.StateController.StateChanged -= StateController_StateChanged;
            _presenter.SaveCancel_DACLPermission.StateController.StateChanged -= StateController_StateChanged;

            _presenter.NewEditDelete_Roles.StateController.StateChanged += StateController_StateChanged;
            _presenter.SaveCancel_ACLPermission.StateController.StateChanged += StateController_StateChanged;
            _presenter.SaveCancel_ChildRolesOfRole.StateController.StateChanged += StateController_StateChanged;
            _presenter.SaveCancel_ChildUsersOfRole.StateController.StateChanged += StateController_StateChanged;
            _presenter.SaveCancel_DACLPermission.StateController.StateChanged += StateController_StateChanged;

            this.ListView_Roles.SelectionChanged -= StateController_StateChanged;
            this.ListView_Roles.SelectionChanged += StateController_StateChanged;
        }
        /// <summary>
        /// Re-evaluates the role checkbox enable rule when the role list selection changes.
        /// </summary>
        private void StateController_StateChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.ACLCheckBoxIsEnable_RoleOfRole.RefreshStatus();
        }
        /// <summary>
        /// Re-evaluates the role checkbox enable rule when any hooked state unit changes state.
        /// </summary>
        private void StateController_StateChanged(ALROREX.Infrastructure.Interface.StateUnit<string> obj)
        {
            this.ACLCheckBoxIsEnable_RoleOfRole.RefreshStatus();
        }
    }
}
