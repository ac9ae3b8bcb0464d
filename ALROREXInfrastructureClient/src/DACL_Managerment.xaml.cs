/*
 * Drives a data access control screen on which the user picks a domain, filters its tables and
 * fields, and ticks per-role allow or deny boxes for table actions and field actions.
 * LoadDataFirst asks the presenter for domains, roles and tables, and the Show_ methods put the
 * results into the lists and combos. A domain chosen in the main combo is copied into the
 * table-granting combo, and from there into the field-granting combo, so one choice refilters all
 * three lists. Check box edits are stored in converter objects: one for tables, and one per
 * selected field. Each edit switches the matching save-cancel controller into edit state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ALROREX.Infrastructure.Client.Utilities;
using ALROREX.Infrastructure.Client.Utilities.Constants;
using ALROREX.Infrastructure.Client.Utilities.Converters;
using ALROREX.Infrastructure.Client.Utilities.MessageBoxHelper;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.Module.Utilities.CommandBinding;
using ALROREX.Infrastructure.Module.Utilities.Controls;
using ALROREX.Infrastructure.Module.Utilities.Dependency;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace ALROREX.Infrastructure.Client
{
    [SmartPart]
    public partial class DACL_Managerment : ALROREX_UserControl
    {
        #region Constructors

        public DACL_Managerment()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        #endregion Constructors

        #region Common Properties and Methods

        private DACL_ManagermentPresenter _presenter;

        /// <summary>
        /// ObjectBuilder builds a new presenter for this attribute and injects it here; the setter
        /// then points the presenter's View back at this control, so the presenter and the view
        /// reference each other from that point on.
        /// </summary>
        [CreateNew]
        public DACL_ManagermentPresenter Presenter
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
            // Any presenter that is not a DACL_ManagermentPresenter throws InvalidCastException
            // here, and unlike the Presenter setter this one does not set View.
            set { _presenter = (DACL_ManagermentPresenter)value; }
        }

        #endregion Common Properties and Methods

        #region Load User Interface

        public override void OnLoaded(object sender, RoutedEventArgs e)
        {
            // In the designer the early return skips every command binding and filter setup, so no
            // presenter is ever touched there.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            // The filter panels and commands are bound before any data arrives, so that the first
            // Show_ call already has a filter object to read.
            SetupPagingFilter_DomainTable();
            SetupPagingFilter_Field();
            SetupPagingFilter_Role_TableGranting();
            SetupPagingFilter_Role_FieldGranting();
            SetupUI_TableGranting();
            SetupUI_FieldGranting();

            ListViewHelper.ShowSeletecdItemWhenResize(ListView_TableOfDomain);
            // The null is cast to TableEntity[] so that the generic SetData call gets its element
            // type; the table list starts empty until Show_Tables fills it.
            ItemsControlHelper.SetData(ListView_TableOfDomain, (TableEntity[])null);

            base.OnLoaded(sender, e);
        }

        public override void OnShowup(object sender, RoutedEventArgs e)
        {
            base.OnShowup(sender, e);
        }

        internal void LoadDataFirst()
        {
            // Nothing is requested while in design mode. Outside it, the three presenter requests
            // are simply started in this order.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            _presenter.GetDomains().Run();
            _presenter.GetRoles().Run();
            _presenter.GetTables().Run();
        }

        internal void ReloadData()
        {
        }

        #endregion Load User Interface

        #region SaveFocus

        #region LastIdFocus

        /// <summary>
        /// Ids captured by SaveFocusId. Each Filer_Fill_ method uses its id to reselect the same
        /// entity after refiltering, and while an id is null its predicate matches no item.
        /// </summary>
        private int? LastTableIdFocus = null;
        private int? LastFieldIdFocus = null;

        public void SaveFocusId()
        {
            // The null-conditional leaves each id null when its list has no selection, so nothing
            // is reselected afterwards.
            LastTableIdFocus = ItemsControlHelper.GetSelectedItem<TableEntity>(ListView_TableOfDomain)?.TableId;
            LastFieldIdFocus = ItemsControlHelper.GetSelectedItem<FieldEntity>(ListView_FieldOfTable_List)?.FieldId;
            LastRoleIdFocus_TableGranting = ItemsControlHelper.GetSelectedItem<RoleEntity>(ListView_RoleOfDomain_TableGranting)?.RoleId;
            LastRoleIdFocus_FieldGranting = ItemsControlHelper.GetSelectedItem<RoleEntity>(ListView_RoleOfDomain_FieldGranting)?.RoleId;
        }

        #endregion LastIdFocus

        #endregion SaveFocus

        #region DomainTable

        #region Domain Events

        private DomainEntity CurrentDomain
        {
            // Null while the combo has no selection, which makes Filer_Fill_Tables return without
            // filtering.
            get { return (DomainEntity)ComboBox_Domain.SelectedItem; }
        }

        public void Show_Domains(DomainEntity[] DomainEntities, string sError)
        {
            // The full domain array goes to ACLDomainIdToName_2 as well as to the combo.
            ACLDomainIdToName_2.Domains = DomainEntities;

            ComboBox_Domain.ItemsSource = DomainEntities;
            if (DomainEntities != null)
            {
                // The domain whose IsRoot is true is preselected; with no such domain
                // FirstOrDefault gives null and the combo keeps no selection. A null array skips
                // this step.
                var root = DomainEntities.FirstOrDefault(d => d.IsRoot == true);
                ComboBox_Domain.SelectedItem = root;
            }
        }

        public void Show_Roles(RoleEntity[] roles, string sError)
        {
            // The same role array backs both granting lists and ACLRoleIdToName_2, and each list
            // then filters it on its own.
            ItemsControlHelper.SetData(ListView_RoleOfDomain_TableGranting, roles);
            ItemsControlHelper.SetData(ListView_RoleOfDomain_FieldGranting, roles);
            ACLRoleIdToName_2.Roles = roles;
        }

        public void Show_Tables(TableEntity[] TableEntities, string sError)
        {
            ItemsControlHelper.SetData(ListView_TableOfDomain, TableEntities);
            // Refilters at once for the domain already chosen; before any domain is selected this
            // returns without filtering the list.
            Filer_Fill_Tables();
        }

        public void Show_Table(TableEntity table, string err)
        {
            // Finds the list's own instance with the same TableId and copies the fresh grants into
            // it, instead of replacing the item in the list.
            var resultTable = ItemsControlHelper.GetFisrtEntity<TableEntity>(
                ListView_TableOfDomain,
                t => t.TableId == table.TableId);

            if (resultTable != null)
            {
                resultTable.AllowDenyTables = table.AllowDenyTables;
                if (resultTable.Fields != null)
                {
                    System.Diagnostics.Debug.Assert(resultTable.Fields.Length == table.Fields.Length);
                    // Fields are paired by position, so both Fields arrays must list the same
                    // fields in the same order; for example, index 2 of the returned table feeds
                    // index 2 of the listed one.
                    for (int i = 0; i < resultTable.Fields.Length; i++)
                        resultTable.Fields[i].AllowDenies = table.Fields[i].AllowDenies;
                }
            }

            // The comparison is by reference. When no row matches and nothing is selected, null
            // equals null, so roles are refilled and Show_FieldOfTable(null) empties the field
            // list.
            if (ItemsControlHelper.GetSelectedItem<TableEntity>(ListView_TableOfDomain) == resultTable)
            {
                Filer_Fill_Roles_TableGranting();
                Show_FieldOfTable(resultTable);
            }

            // Refresh makes the table list display the permissions copied in above.
            ListView_TableOfDomain.Items.Refresh();
        }

        private void ComboBox_Domain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Filer_Fill_Tables();

            // Pushing the selection into the table-granting combo fires its SelectionChanged
            // handler, which refills that role list and passes the domain on to the field-granting
            // combo.
            ComboBox_Domain_TableGranting.SelectedItem = ComboBox_Domain.SelectedItem;
        }

        #endregion Domain Events

        #region Paging, Fittering

        /// <summary>
        /// DomainId 0 is the value every Filer_Fill_ predicate reads as no domain restriction. The
        /// same instance is appended to both granting combos.
        /// </summary>
        private DomainEntity domainAll = new DomainEntity() { DomainId = 0, DomainName = "All Domain" };

        #region Domain And Table Filter

        /// <summary>
        /// Bound to the filter panel, so typing updates TableName directly; DomainId is overwritten
        /// on every fill.
        /// </summary>
        private TableEntity TableFilter = new TableEntity() { TableName = string.Empty };

        private void SetupPagingFilter_DomainTable()
        {
            DockPanel_Table_Filter.DataContext = TableFilter;
            CommandBindingHelper.AssignCondition(this, Button_Table_Filter, ExecutedCommand_Table_Filter, CanExecuteCommand_Table_Filter);
            CommandBindingHelper.AssignCondition(this, Button_Table_Clear, ExecutedCommand_Table_Clear, CanExecuteCommand_Table_Clear);
        }

        public void ExecutedCommand_Table_Filter(object sender, ExecutedRoutedEventArgs e)
        {
            Filer_Fill_Tables();
        }

        public void CanExecuteCommand_Table_Filter(object sender, CanExecuteRoutedEventArgs e)
        {
            // Filtering stays enabled whenever no action items are running, whatever the filter
            // text holds.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        public void ExecutedCommand_Table_Clear(object sender, ExecutedRoutedEventArgs e)
        {
            Filter_Clear_Tables();
        }

        public void CanExecuteCommand_Table_Clear(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        private void Filer_Fill_Tables()
        {
            if (CurrentDomain == null) return;
            TableFilter.DomainId = CurrentDomain.DomainId;

            // Example: domain 3 with the filter text "ord" shows tables of domain 3 whose names
            // contain "ord" in any letter case, such as "Orders"; an empty filter text shows every
            // table of the domain.
            ItemsControlHelper.Display<TableEntity>(ListView_TableOfDomain,
                   t =>
                          (TableFilter.DomainId == 0 || t.DomainId == TableFilter.DomainId) &&
                          (string.IsNullOrEmpty(TableFilter.TableName) || t.TableName.ToLower().Contains(TableFilter.TableName.ToLower()))
                   );

            // Reselects the table that was focused when SaveFocusId last ran, if it survived the
            // filter.
            ItemsControlHelper.SetSelectedItems<TableEntity>(ListView_TableOfDomain,
                t => t.TableId == LastTableIdFocus);
        }

        private void Filter_Clear_Tables()
        {
            TableFilter.TableName = string.Empty;
            // Setting the same object again would not count as a change, so the context is cleared
            // first to make the panel's bindings read the emptied name.
            DockPanel_Table_Filter.DataContext = null;
            DockPanel_Table_Filter.DataContext = TableFilter;
            Filer_Fill_Tables();
        }

        #endregion Domain And Table Filter

        #endregion Paging, Fittering

        #endregion DomainTable

        #region Table granting

        #region Properties

        private DomainEntity CurrentDomain_TableGranting
        {
            get { return (DomainEntity)ComboBox_Domain_TableGranting.SelectedItem; }
        }

        #endregion Properties

        #region Load

        /// <summary>
        /// Keeps the role filter panel and the role list on the exclusion list of
        /// UILocker_TableGranting.
        /// </summary>
        private void SetupUI_TableGranting()
        {
            UILocker_TableGranting.ExcludeObjects.Add(DockPanel_Role_Filter_TableGranting);
            UILocker_TableGranting.ExcludeObjects.Add(ListView_RoleOfDomain_TableGranting);
        }

        public void Show_Domains_ForTableGranting(DomainEntity[] DomainEntities, string sError)
        {
            // A new list is built so that domainAll can be appended last without changing the
            // caller's array; for a null array the combo offers only domainAll.
            var domals = new List<DomainEntity>();
            if (DomainEntities != null)
                domals.AddRange(DomainEntities);

            domals.Add(domainAll);
            ComboBox_Domain_TableGranting.ItemsSource = domals;
        }


        public void Show_UpdateAllowDenyOfTableGranting(
            int nTableId,
            bool[] Result_Update, string[] Error_Update,
            bool[] Result_Remove, string[] Error_Remove)
        {
            #region MsgBox

            // Trimmed, non-empty error texts are joined with no separator; for example, update
            // errors {" Denied ", ""} and remove errors {"Missing"} give "DeniedMissing".
            var msg = new StringBuilder();
            foreach (var err in Error_Update)
                msg.Append(string.IsNullOrEmpty(err.Trim()) ? string.Empty : err.Trim());
            foreach (var err in Error_Remove)
                msg.Append(string.IsNullOrEmpty(err.Trim()) ? string.Empty : err.Trim());

            string message = msg.ToString();

            ACLMessage.ShowAssign("DACL granting", message);
            #endregion MsgBox

            // Reloads the table that was just changed, so its grants and field list can be
            // refreshed from the returned entity.
            _presenter.GetTable(nTableId).Run();
        }

        #endregion Load

        #region Domain Events

        private void ComboBox_Domain_TableGranting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Filer_Fill_Roles_TableGranting();

            // The field-granting combo follows the table-granting one, which finishes the chain of
            // selections that started at the main domain combo.
            ComboBox_Domain_FieldGranting.SelectedItem = ComboBox_Domain_TableGranting.SelectedItem;
        }

        #endregion Domain Events

        #region Role Events

        #region Check Button

        #region Read

        /// <summary>
        /// Runs when a Read check box in a role row loads; the row's role supplies the data context
        /// that the bindings read.
        /// </summary>
        private void CheckBox_TableGranting_Read_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox read = (CheckBox)sender;
            TableGranting_SetCheckConverter(read, "Read");
        }

        #endregion Read

        #region Create

        /// <summary>
        /// Same set-up as Read, with the action parameter "Create".
        /// </summary>
        private void CheckBox_TableGranting_Create_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox chkCUDK = (CheckBox)sender;
            TableGranting_SetCheckConverter(chkCUDK, "Create");
        }

        #endregion Create

        #region Update

        /// <summary>
        /// Same set-up as Read, with the action parameter "Update".
        /// </summary>
        private void CheckBox_TableGranting_Update_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox chkUpdate = (CheckBox)sender;
            TableGranting_SetCheckConverter(chkUpdate, "Update");
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Same set-up as Read, with the action parameter "Delete".
        /// </summary>
        private void CheckBox_TableGranting_Delete_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox chkDelete = (CheckBox)sender;
            TableGranting_SetCheckConverter(chkDelete, "Delete");
        }

        #endregion Delete

        #region TableGranting_SetCheckConverter

        private void TableGranting_SetCheckConverter(CheckBox chk, string action)
        {
            // OneWay means a click never writes IsChecked back through the converter; changes
            // reach the converter only through the command's executed handler and SetAllowDeny.
            chk.SetBinding(CheckBox.IsCheckedProperty, new Binding("RoleId") { Converter = TableGranting_RoleToTableActions, ConverterParameter = action, Mode = BindingMode.OneWay });
            // Tag holds the row's RoleId so that TableGranting_roleGrant_Executed can tell which
            // role was clicked.
            chk.SetBinding(FrameworkElement.TagProperty, new Binding("RoleId"));

            CommandBindingHelper.AssignCondition(chk, chk, (o, exe) => TableGranting_roleGrant_Executed(o, exe, action), delegate (object o, CanExecuteRoutedEventArgs exe)
            {
                CheckBox chkAction = (CheckBox)o;

                // The check box is enabled only for a role that allows manual granting, while a
                // table is selected, the save-cancel controller exists and is not in the NULL
                // state, and no action is running.
                bool isPossibleGrantingToRoleFromTable = CanGrantingToRoleFromTable(chkAction);

                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(exe, true, isPossibleGrantingToRoleFromTable
                    && ListView_TableOfDomain.SelectedItem != null
                    && _presenter.SaveCancel_TableGranting != null
                    && _presenter.SaveCancel_TableGranting.StateController != null
                    && _presenter.SaveCancel_TableGranting.StateController.State != StateEnum_SaveCancel.NULL
                    && !HasActionItemsRunning);

                #region CheckAllowToEdit_ByLeftOnListView
                // The tooltip on the whole role list tells the user why the boxes are disabled; a
                // null value clears the tooltip once editing is possible.
                string toolTip_EditUserNotification = null;
                if (ListView_TableOfDomain.SelectedItem == null)
                {
                    toolTip_EditUserNotification = ACLConstant.ToolTip_PleaseChoseOnList("table");
                }
                else if (_presenter.SaveCancel_TableGranting.StateController == null ||
                        _presenter.SaveCancel_TableGranting.StateController.State == StateEnum_SaveCancel.NULL)
                {
                    toolTip_EditUserNotification = "You are editing on another area";
                }

                ListView_RoleOfDomain_TableGranting.ToolTip = toolTip_EditUserNotification;
                #endregion CheckAllowToEdit_ByLeftOnListView
            });
        }

        private bool CanGrantingToRoleFromTable(CheckBox chkAction)
        {
            // Finds the role row that holds the check box; a check box outside any ListViewItem
            // cannot be granted.
            var item = (ListViewItem)DependencyHelper.GetAncestorByType(chkAction, typeof(ListViewItem));
            if (item == null) return false;

            var role = (RoleEntity)item.DataContext;
            // Roles flagged IsAutoGrantPermission stay read-only here.
            return role != null && !role.IsAutoGrantPermission;
        }

        private void TableGranting_roleGrant_Executed(object sender, ExecutedRoutedEventArgs exe, string action)
        {
            CheckBox chk = (CheckBox)sender;
            // The cast requires that Tag already holds an int, which the RoleId binding set up in
            // TableGranting_SetCheckConverter supplies.
            int roleId = (int)chk.Tag;

            // A check box toggles before its command runs, so IsChecked already holds the new
            // value; being a nullable bool, it can also pass null for an indeterminate box.
            TableGranting_RoleToTableActions.SetAllowDeny(roleId, chk.IsChecked, action);

            //Ensures the save - cancel always show after any edit fired
            ACLStateUnit.ChangeToEditStatus(_presenter.SaveCancel_TableGranting);
        }
        #endregion TableGranting_SetCheckConverter


        #endregion Check Button

        #region Text Change

        #region Advance seach

        /// <summary>
        /// Bound to the role filter panel of the table-granting area; DomainId is taken from that
        /// area's combo on every fill.
        /// </summary>
        private RoleEntity RoleFilter_TableGranting = new RoleEntity { RoleName = string.Empty };
        private int? LastRoleIdFocus_TableGranting = null;

        #region Setting

        private void SetupPagingFilter_Role_TableGranting()
        {
            DockPanel_Role_Filter_TableGranting.DataContext = RoleFilter_TableGranting;
            CommandBindingHelper.AssignCondition(this, Button_Role_Filter_TableGranting, ExecutedCommand_Role_Filter_TableGranting, CanExecuteCommand_Role_Filter_TableGranting);
            CommandBindingHelper.AssignCondition(this, Button_Role_Clear_TableGranting, ExecutedCommand_Role_Clear_TableGranting, CanExecuteCommand_Role_Clear_TableGranting);
        }

        public void ExecutedCommand_Role_Filter_TableGranting(object sender, ExecutedRoutedEventArgs e)
        {
            Filer_Fill_Roles_TableGranting();
        }

        public void CanExecuteCommand_Role_Filter_TableGranting(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled whenever no action items are running.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        public void ExecutedCommand_Role_Clear_TableGranting(object sender, ExecutedRoutedEventArgs e)
        {
            Filter_Clear_Roles_TableGranting();
        }

        public void CanExecuteCommand_Role_Clear_TableGranting(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        #endregion Setting

        #region Functions

        public void Filer_Fill_Roles_TableGranting()
        {
            // With no domain selected in the Table granting combo, the list keeps what it last displayed.
            if (CurrentDomain_TableGranting == null) return;
            RoleFilter_TableGranting.DomainId = CurrentDomain_TableGranting.DomainId;

            // With domainAll selected, DomainId is 0 and roles of every domain pass; otherwise
            // only the roles of that domain whose names contain the filter text in any letter case
            // are shown.
            ItemsControlHelper.Display<RoleEntity>(ListView_RoleOfDomain_TableGranting,
                   t =>
                          (RoleFilter_TableGranting.DomainId == 0 || t.DomainId == RoleFilter_TableGranting.DomainId) &&
                          (string.IsNullOrEmpty(RoleFilter_TableGranting.RoleName) || t.RoleName.ToLower().Contains(RoleFilter_TableGranting.RoleName.ToLower()))
                   );

            
            // Restores the role that SaveFocusId captured, if it passed the filter.
            ItemsControlHelper.SetSelectedItems<RoleEntity>(ListView_RoleOfDomain_TableGranting,t => t.RoleId == LastRoleIdFocus_TableGranting);
        }

        private void Filter_Clear_Roles_TableGranting()
        {
            RoleFilter_TableGranting.RoleName = string.Empty;
            // Cleared and set again so the panel's bindings show the emptied role name before the
            // list is refilled.
            DockPanel_Role_Filter_TableGranting.DataContext = null;
            DockPanel_Role_Filter_TableGranting.DataContext = RoleFilter_TableGranting;
            Filer_Fill_Roles_TableGranting();
        }

        #endregion Functions

        #endregion Advance seach

        #endregion Text Change



        #region DACL Converter

        /// <summary>
        /// This single instance is the IsChecked converter for every table-granting check box, and
        /// it also receives their edits through SetAllowDeny.
        /// </summary>
        public DACL_RoleToTableAction TableGranting_RoleToTableActions = new DACL_RoleToTableAction();

        #endregion DACL Converter



        #endregion Role Events



        #region Show

        public void Show_FieldOfTable(TableEntity table)
        {
            #region InitValueToNull
            // ToArray takes a snapshot of the per-field action objects, and AllowDeniesOriginal is
            // nulled on each one before a new table's fields are shown.
            var toNull = FieldGranting_RoleToFieldActions.Values.ToArray();
            for (int i = 0; i < toNull.Length; i++)
            {
                var role = toNull[i];
                role.AllowDeniesOriginal = null;
            }
            #endregion InitValueToNull

            // A null table gives a null source and so an empty field list.
            ItemsControlHelper.SetData(ListView_FieldOfTable_List, table?.Fields);
            Filer_Fill_Fields();
        }

        public void Show_Field(FieldEntity Field, string err, Action action)
        {
            // Copies the returned grants into the listed field that has the same FieldId; if no
            // such field is listed nothing is copied.
            var resulCenter = ItemsControlHelper.GetFisrtEntity<FieldEntity>(
                ListView_FieldOfTable_List,
                t => t.FieldId == Field.FieldId);

            if (resulCenter != null)
            {
                resulCenter.AllowDenies = Field.AllowDenies;
            }

            // The callback runs whether or not a field matched, so it must not be null.
            action();
        }

        
        #region Field List

        #region  Search Keyword

        /// <summary>
        /// Filter object for the field list; unlike tables and roles, fields are filtered by name
        /// only.
        /// </summary>
        private FieldEntity FieldFilter = new FieldEntity() { FieldName = string.Empty };

        private void SetupPagingFilter_Field()
        {
            // The panel's inputs edit FieldFilter.FieldName directly.
            DockPanel_Field_Filter.DataContext = FieldFilter;
            CommandBindingHelper.AssignCondition(this, Button_Field_Filter, ExecutedCommand_Field_Filter, CanExecuteCommand_Field_Filter);
            CommandBindingHelper.AssignCondition(this, Button_Field_Clear, ExecutedCommand_Field_Clear, CanExecuteCommand_Field_Clear);
        }

        public void ExecutedCommand_Field_Filter(object sender, ExecutedRoutedEventArgs e)
        {
            Filer_Fill_Fields();
        }

        public void CanExecuteCommand_Field_Filter(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        public void ExecutedCommand_Field_Clear(object sender, ExecutedRoutedEventArgs e)
        {
            Filter_Clear_Fields();
        }

        public void CanExecuteCommand_Field_Clear(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        #endregion Search Keyword

        #region Functions

        private void Filer_Fill_Fields()
        {
            // Example: the filter text "id" keeps "CustomerId" and "ID", while an empty filter
            // shows all fields of the shown table.
            ItemsControlHelper.Display<FieldEntity>(ListView_FieldOfTable_List,
                       t =>
                              string.IsNullOrEmpty(FieldFilter.FieldName) ||
                              t.FieldName.ToLower().Contains(FieldFilter.FieldName.ToLower())
                       );

            // Reselects the field that SaveFocusId captured, if it passed the filter.
            ItemsControlHelper.SetSelectedItems<FieldEntity>(ListView_FieldOfTable_List,
                t => t.FieldId == LastFieldIdFocus);
        }

        private void Filter_Clear_Fields()
        {
            FieldFilter.FieldName = string.Empty;
            // The context is cleared and reset so the field filter panel reads the emptied name.
            DockPanel_Field_Filter.DataContext = null;
            DockPanel_Field_Filter.DataContext = FieldFilter;
            Filer_Fill_Fields();
        }

        #endregion Functions

        #endregion Field List
        #endregion Show



        #endregion Table granting



        #region Field Granting

        #region Properties

        private DomainEntity CurrentDomain_FieldGranting
        {
            // Null when nothing is selected, which stops Filer_Fill_Roles_FieldGranting.
            get { return (DomainEntity)ComboBox_Domain_FieldGranting.SelectedItem; }
        }

        public AllowDenyFieldEntity[] FieldGranting_NewUpdate
        {
            get
            {
                // Collects the NewUpdate entries of every field that has an action object in
                // FieldGranting_RoleToFieldActions, not just the selected field; with no pending
                // entries the result is an empty array.
                var toDelete = new List<AllowDenyFieldEntity>();
                if (FieldGranting_RoleToFieldActions.Values != null)
                    foreach (var role in FieldGranting_RoleToFieldActions.Values.ToArray())
                        if (role.NewUpdate != null)
                            toDelete.AddRange(role.NewUpdate);

                return toDelete.ToArray();
            }
        }

        public AllowDenyFieldEntity[] FieldGranting_Delete
        {
            get
            {
                // Same gathering as FieldGranting_NewUpdate, but over each action object's Delete
                // entries.
                var toDelete = new List<AllowDenyFieldEntity>();
                if (FieldGranting_RoleToFieldActions.Values!=null)
                    foreach (var role in FieldGranting_RoleToFieldActions.Values.ToArray())
                        if (role.Delete != null)
                            toDelete.AddRange(role.Delete);

                return toDelete.ToArray();
            }
        }

        #endregion Properties

        #region Load

        private void SetupUI_FieldGranting()
        {
            // Keeps the role filter panel and the role list on the exclusion list of
            // UILocker_FieldGranting.
            UILocker_FieldGranting.ExcludeObjects.Add(DockPanel_Role_Filter_FieldGranting);
            UILocker_FieldGranting.ExcludeObjects.Add(ListView_RoleOfDomain_FieldGranting);
        }

        public void Show_Domains_ForFieldGranting(DomainEntity[] DomainEntities, string sError)
        {
            // The domains are copied and domainAll is appended last; the shared domainAll instance
            // also appears in the table-granting combo.
            var domals = new List<DomainEntity>();
            if (DomainEntities != null)
                domals.AddRange(DomainEntities);

            domals.Add(domainAll);
            ComboBox_Domain_FieldGranting.ItemsSource = domals;
        }

        #endregion Load

        #region Domain event

        private void ComboBox_Domain_FieldGranting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This combo is the last link in the chain, so it refills only its own role list.
            Filer_Fill_Roles_FieldGranting();
        }

        #endregion Domain event

        #region Role Events

        #region Check Button

        #region Get

        /// <summary>
        /// Runs when a Get check box in a field-granting role row loads.
        /// </summary>
        private void CheckBox_FieldGranting_Get_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox readf = (CheckBox)sender;
            FieldGranting_SetCheckConverter(readf, "Get");
        }

        #endregion Get

        #region Set

        /// <summary>
        /// Same set-up as Get, with the action parameter "Set".
        /// </summary>
        private void CheckBox_FieldGranting_Set_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox updatef = (CheckBox)sender;
            FieldGranting_SetCheckConverter(updatef, "Set");
        }

        #endregion Set

        #region SetNew

        /// <summary>
        /// Same set-up as Get, with the action parameter "SetNew".
        /// </summary>
        private void CheckBox_FieldGranting_SetNew_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox createf = (CheckBox)sender;
            FieldGranting_SetCheckConverter(createf, "SetNew");
        }

        #endregion SetNew


        #region FieldGranting_SetCheckConverter

        private void FieldGranting_SetCheckConverter(CheckBox chk, string action)
        {
            // The converter reference is captured when the binding is built, so a check box keeps
            // whichever per-field object was current when it loaded.
            // ListView_FieldOfTable_List_SelectionChanged swaps that object and then refreshes the
            // role list.
            chk.SetBinding(CheckBox.IsCheckedProperty,
                new Binding("RoleId") { Converter = Curent_FieldGranting_RoleToFieldActions, ConverterParameter = action, Mode = BindingMode.OneWay });

            CommandBindingHelper.AssignCondition(chk, chk, (o, exe) => FieldGranting_roleGrant_Executed(o, exe, action),
            delegate (object o, CanExecuteRoutedEventArgs exe)
            {
                CheckBox chkAction = (CheckBox)o;

                // Enabled only for a manually grantable role, while a field is selected, the field
                // save-cancel controller is not in the NULL state, and no action is running.
                bool isPossibleGrantingToRoleFromField = CanGrantingToRoleFromField(chkAction);

                CommandBindingHelper.OnCanExecute_SyncButtonVisibility(exe, true, isPossibleGrantingToRoleFromField
                    && ListView_RoleOfDomain_FieldGranting != null
                    && ListView_FieldOfTable_List.SelectedItem != null
                    && _presenter.SaveCancel_FieldGranting.StateController != null
                    && _presenter.SaveCancel_FieldGranting.StateController.State != StateEnum_SaveCancel.NULL
                    && !HasActionItemsRunning);

                #region CheckAllowToEdit_ByLeftOnListView
                // Shows the reason on the role list: no field is chosen, or the save-cancel
                // controller is missing or NULL; otherwise the tooltip is cleared.
                string toolTip_EditUserNotification = null;
                if (ListView_FieldOfTable_List.SelectedItem == null)
                {
                    toolTip_EditUserNotification = ACLConstant.ToolTip_PleaseChoseOnList("field");
                }
                else if (_presenter.SaveCancel_FieldGranting.StateController == null ||
                        _presenter.SaveCancel_FieldGranting.StateController.State == StateEnum_SaveCancel.NULL)
                {
                    toolTip_EditUserNotification = "You are editing on another area";
                }


                ListView_RoleOfDomain_FieldGranting.ToolTip = toolTip_EditUserNotification;
                #endregion CheckAllowToEdit_ByLeftOnListView
            });
        }

        private bool CanGrantingToRoleFromField(CheckBox chkAction)
        {
            // Returns false when the check box sits outside a ListViewItem.
            var item = (ListViewItem)DependencyHelper.GetAncestorByType(chkAction, typeof(ListViewItem));
            if (item == null) return false;

            var role = (RoleEntity)item.DataContext;
            // Auto-granted roles cannot be edited per field either.
            return role != null && !role.IsAutoGrantPermission;
        }

        #endregion FieldGranting_SetCheckConverter


        #endregion Check Button

        #region Role Text Change

        #region Advance seach

        /// <summary>
        /// Bound to the field-granting role filter panel; its DomainId comes from
        /// CurrentDomain_FieldGranting on each fill.
        /// </summary>
        private RoleEntity RoleFilter_FieldGranting = new RoleEntity { RoleName = string.Empty };
        private int? LastRoleIdFocus_FieldGranting = null;

        #region Setting

        private void SetupPagingFilter_Role_FieldGranting()
        {
            DockPanel_Role_Filter_FieldGranting.DataContext = RoleFilter_FieldGranting;
            CommandBindingHelper.AssignCondition(this, Button_Role_Filter_FieldGranting, ExecutedCommand_Role_Filter_FieldGranting, CanExecuteCommand_Role_Filter_FieldGranting);
            CommandBindingHelper.AssignCondition(this, Button_Role_Clear_FieldGranting, ExecutedCommand_Role_Clear_FieldGranting, CanExecuteCommand_Role_Clear_FieldGranting);
        }

        public void ExecutedCommand_Role_Filter_FieldGranting(object sender, ExecutedRoutedEventArgs e)
        {
            Filer_Fill_Roles_FieldGranting();
        }

        public void CanExecuteCommand_Role_Filter_FieldGranting(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled whenever no action items are running.
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        public void ExecutedCommand_Role_Clear_FieldGranting(object sender, ExecutedRoutedEventArgs e)
        {
            Filter_Clear_Roles_FieldGranting();
        }

        public void CanExecuteCommand_Role_Clear_FieldGranting(object sender, CanExecuteRoutedEventArgs e)
        {
            CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, !HasActionItemsRunning);
        }

        #endregion Setting

        #region Functions

        public void Filer_Fill_Roles_FieldGranting()
        {
            // With no domain selected in the Field granting combo, the list keeps what it last displayed.
            if (CurrentDomain_FieldGranting == null) return;
            RoleFilter_FieldGranting.DomainId = CurrentDomain_FieldGranting.DomainId;

            // DomainId 0 from domainAll lets roles of every domain through, and the name test
            // ignores letter case.
            ItemsControlHelper.Display<RoleEntity>(ListView_RoleOfDomain_FieldGranting,
                   t =>
                          (RoleFilter_FieldGranting.DomainId == 0 || t.DomainId == RoleFilter_FieldGranting.DomainId) &&
                          (string.IsNullOrEmpty(RoleFilter_FieldGranting.RoleName) || t.RoleName.ToLower().Contains(RoleFilter_FieldGranting.RoleName.ToLower()))
                   );

            // Restores the role that SaveFocusId captured for this list.
            ItemsControlHelper.SetSelectedItems<RoleEntity>(ListView_RoleOfDomain_FieldGranting, t => t.RoleId == LastRoleIdFocus_FieldGranting);
        }

        private void Filter_Clear_Roles_FieldGranting()
        {
            RoleFilter_FieldGranting.RoleName = string.Empty;
            // The null-then-reset step makes the panel's bindings read the cleared role name.
            DockPanel_Role_Filter_FieldGranting.DataContext = null;
            DockPanel_Role_Filter_FieldGranting.DataContext = RoleFilter_FieldGranting;
            Filer_Fill_Roles_FieldGranting();
        }

        #endregion Functions

        #endregion Advance seach

        #endregion Role Text Change

        #endregion Role Events

        #region Field Events
        private void ListView_FieldOfTable_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var field =(FieldEntity)ListView_FieldOfTable_List.SelectedItem;
            if (field != null)
            {
                
                // One action object per FieldId is created on the first selection and reused
                // later, so edits to one field survive switching to another field and back.
                if (!FieldGranting_RoleToFieldActions.ContainsKey(field.FieldId))
                {
                    FieldGranting_RoleToFieldActions.Add(field.FieldId, new DACL_RoleToFieldAction(field));
                }

                Curent_FieldGranting_RoleToFieldActions = FieldGranting_RoleToFieldActions[field.FieldId];
                // The baseline grants are refreshed from the field each time it is selected;
                // Show_FieldOfTable nulls them when a new table is shown.
                Curent_FieldGranting_RoleToFieldActions.AllowDeniesOriginal = field.AllowDenies;
            }
            else
            {
                // With no field selected, the shared null-field instance becomes current, so check
                // boxes built afterwards have no field behind them.
                Curent_FieldGranting_RoleToFieldActions = FieldGranting_RoleToFieldActions_Null;
            }

            // Refresh makes the role rows show the grants of the newly current object.
            ListView_RoleOfDomain_FieldGranting.Items.Refresh();
        }

        /// <summary>
        /// Maps FieldId to that field's pending allow and deny edits; FieldGranting_NewUpdate and
        /// FieldGranting_Delete read all of its values.
        /// </summary>
        public Dictionary<int, DACL_RoleToFieldAction> FieldGranting_RoleToFieldActions = new Dictionary<int, DACL_RoleToFieldAction>();
        public DACL_RoleToFieldAction FieldGranting_RoleToFieldActions_Null = new DACL_RoleToFieldAction(null);

        /// <summary>
        /// Starts as its own null-field instance, separate from
        /// FieldGranting_RoleToFieldActions_Null, until a field is selected.
        /// </summary>
        public DACL_RoleToFieldAction Curent_FieldGranting_RoleToFieldActions = new DACL_RoleToFieldAction(null);

        private void FieldGranting_roleGrant_Executed(object sender, ExecutedRoutedEventArgs exe, string action)
        {
            CheckBox chk = (CheckBox)sender;
            // The role id comes from the check box Tag, and the cast requires that it holds an
            // int.
            int roleId = (int)chk.Tag;

            System.Diagnostics.Debug.Assert(Curent_FieldGranting_RoleToFieldActions != null);
            // The edit is recorded on the action object of the field selected at the moment of the
            // click, with IsChecked already toggled to its new value.
            Curent_FieldGranting_RoleToFieldActions.SetAllowDeny(roleId, chk.IsChecked, action);

            //Ensures the save - cancel always show after any edit fired
            ACLStateUnit.ChangeToEditStatus(_presenter.SaveCancel_FieldGranting);
        }
        #endregion Field Events

        #endregion Field Granting
    }
}
