/*
 * Drives a list-plus-detail editing screen through New, Edit, Save, Delete and Cancel states,
 * which are plain strings held by a StateUnit. The constructor stores the caller's callbacks, list
 * and lockers, builds the controller and one invoker per action, and then moves the controller
 * into Standby. The controller's first lambda decides whether a move to a destination state is
 * allowed, and as a side effect it adjusts the DisabledDisplay of the Edit and Delete invokers.
 * The second lambda acts on the state now in sender.State: it toggles which lockers have enabled
 * children and calls the matching callback. Save, Delete and Cancel each queue a return to
 * Standby, which restores the list selection kept under ListViewLastSelectedIndex and then clears
 * the state data.
 */
using System;
using ALROREX.Infrastructure.Library.Controls;
using ALROREX.Infrastructure.Interface;
using System.Windows.Controls;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.LogicUnits
{
    /// <summary>
    /// State names are compared with == against sender.State, so string value equality decides
    /// every branch; the handlers read these static fields directly rather than through the States
    /// instance.
    /// </summary>
    public class StateEnum_NewEditDeleteSave : StateEnum<String>
    {
        public static readonly String NULL = "NULL";
        public static readonly String Standby = "Standby";
        public static readonly String New = "New";
        public static readonly String Edit = "Edit";
        public static readonly String Save = "Save";
        public static readonly String Delete = "Delete";
        public static readonly String Cancel = "Cancel";
    }
    public class LogicUnit_NewEditDeleteSave
    {
        /// <summary>
        /// Key under which the list's selected index is stored for the Standby state before New or
        /// Delete; it is read back on the return to Standby.
        /// </summary>
        protected const string ListViewLastSelectedIndex = "ListViewLastSelectedIndex";

        /// <summary>
        /// Created once in the constructor through the virtual CreateStateController, after the
        /// callbacks, list and lockers are in place.
        /// </summary>
        public StateUnit<String> StateController;
        //StateUnitInvoker
        protected StateUnitInvoker<String> SRC_New;
        /// <summary>
        /// The Edit and Delete invokers have their DisabledDisplay rewritten inside the transition
        /// check; the Save invoker's is set by the StateChanged handler added in the constructor.
        /// </summary>
        protected StateUnitInvoker<String> SRC_Edit;
        protected StateUnitInvoker<String> SRC_Save;
        protected StateUnitInvoker<String> SRC_Delete;
        protected StateUnitInvoker<String> SRC_Cancel;
        //Controls
        protected ListView ListView_Items;
        /// <summary>
        /// List-side locker: its children are enabled in Standby and disabled in New and Edit, and
        /// while it reports Locked every move other than to Standby is refused.
        /// </summary>
        protected ControlLocker UILocker_List;
        /// <summary>
        /// Comes from the constructor's params array, so it can hold any number of lockers; null
        /// entries are skipped everywhere.
        /// </summary>
        protected ControlLocker[] UILocker_Details;

        //Action
        protected Action Action_NewPrepare;
        /// <summary>
        /// Action_Edit and Action_Delete receive the list's SelectedItem, and Action_Save receives
        /// true only when the previous state was New. These are called without a null check, so
        /// each must be set before its state can be entered.
        /// </summary>
        protected Action<Object> Action_Edit;
        protected Action<bool> Action_Save;
        protected Action<Object> Action_Delete;
        /// <summary>
        /// Runs on every selection change of the list and again when Cancel is entered.
        /// </summary>
        protected Action<Object> Action_LoadDetail;

        public StateEnum_NewEditDeleteSave States;

        /// <summary>
        /// Virtual so that a subclass can supply its own enum instance; it has to run before
        /// CreateStateController because States is passed to the StateUnit.
        /// </summary>
        protected virtual void CreateStateEnum()
        {
            this.States = new StateEnum_NewEditDeleteSave();
        }

        /// <summary>
        /// Returns true when the list locker is locked. Otherwise, if a detail array exists, the
        /// result is true only when every non-null detail locker is locked. Example: details
        /// [locked, unlocked] gives false; an empty or all-null array gives true; with no list
        /// locker and no array the result is false.
        /// </summary>
        public bool DataIsBeingLoaded()
        {
            if (this.UILocker_List != null)
                if (this.UILocker_List.Locked)
                    return true;
            if (this.UILocker_Details != null)
            {
                bool _r = true;
                foreach (var _l in this.UILocker_Details)
                {
                    if (_l != null)
                    {
                        if (_l.Locked)
                            _r = _r;
                        else
                            _r = false;
                    }
                }
                return _r;
            }
            return false;
        }

        /// <summary>
        /// The first lambda runs these display updates on every check, before the allow/deny
        /// answer, whatever the destination is.
        /// </summary>
        public virtual StateUnit<String> CreateStateController()
        {
            return new StateUnit<String>(this, StateEnum_NewEditDeleteSave.NULL, (sender, destinedState) =>
                {
                    // In Standby with no selection, Edit and Delete are switched to Visible; each
                    // property is written only when its value differs.
                    if (sender.State == StateEnum_NewEditDeleteSave.Standby)
                    {
                        if (ListView_Items.SelectedIndex < 0)
                        {
                            if (this.SRC_Edit != null)
                                if (this.SRC_Edit.DisabledDisplay != Visibility.Visible)
                                    this.SRC_Edit.DisabledDisplay = Visibility.Visible;
                            if (this.SRC_Delete != null)
                                if (this.SRC_Delete.DisabledDisplay != Visibility.Visible)
                                    this.SRC_Delete.DisabledDisplay = Visibility.Visible;
                        }
                    }
                    else if (sender.State == StateEnum_NewEditDeleteSave.Delete)
                    {
                        if (this.SRC_Delete != null)
                            if (this.SRC_Delete.DisabledDisplay != Visibility.Visible)
                                this.SRC_Delete.DisabledDisplay = Visibility.Visible;
                    }
                    else if (sender.State == StateEnum_NewEditDeleteSave.Edit || sender.State == StateEnum_NewEditDeleteSave.New)
                    {
                        // While New or Edit is active, the Edit and Delete invokers are set to
                        // Hidden.
                        if (this.SRC_Edit != null)
                            if (this.SRC_Edit.DisabledDisplay != Visibility.Hidden)
                                this.SRC_Edit.DisabledDisplay = Visibility.Hidden;
                        if (this.SRC_Delete != null)
                            if (this.SRC_Delete.DisabledDisplay != Visibility.Hidden)
                                this.SRC_Delete.DisabledDisplay = Visibility.Hidden;
                    }

                    // Standby is allowed before the loading test, so the returns queued by Save,
                    // Delete and Cancel go through even while a locker is locked; every other
                    // destination is refused during loading.
                    if (destinedState == StateEnum_NewEditDeleteSave.Standby)
                    {
                        return true;
                    }
                    else if (this.DataIsBeingLoaded())
                        return false;
                    else if (destinedState == StateEnum_NewEditDeleteSave.New)
                    {
                        // New is refused only from Edit, so it is allowed from Standby and from
                        // New itself.
                        if (sender.State == StateEnum_NewEditDeleteSave.Edit)
                            return false;
                        else
                            return true;
                    }
                    else if (destinedState == StateEnum_NewEditDeleteSave.Edit)
                    {
                        // Edit is refused from New and whenever nothing is selected (SelectedIndex
                        // of -1).
                        if (sender.State == StateEnum_NewEditDeleteSave.New)
                        {
                            return false;
                        }
                        else if (ListView_Items.SelectedIndex < 0)
                            return false;
                        else
                            return true;
                    }
                    else if (destinedState == StateEnum_NewEditDeleteSave.Save)
                    {
                        // Save is reachable only from New or Edit.
                        if (sender.State == StateEnum_NewEditDeleteSave.New || sender.State == StateEnum_NewEditDeleteSave.Edit)
                            return true;
                        else
                            return false;
                    }
                    else if (destinedState == StateEnum_NewEditDeleteSave.Delete)
                    {
                        // Delete is refused during New or Edit and when there is no selection.
                        if (sender.State == StateEnum_NewEditDeleteSave.New || sender.State == StateEnum_NewEditDeleteSave.Edit)
                            return false;
                        else if (ListView_Items.SelectedIndex < 0)
                            return false;
                        else
                            return true;
                    }
                    else if (destinedState == StateEnum_NewEditDeleteSave.Cancel)
                    {
                        // Cancel is reachable only from New or Edit.
                        if (sender.State == StateEnum_NewEditDeleteSave.New || sender.State == StateEnum_NewEditDeleteSave.Edit)
                            return true;
                        else
                            return false;
                    }
                    // Any other destination, such as NULL, is allowed.
                    return true;
                }
                , sender =>
                {
                    //reset
                    if (sender.State == StateEnum_NewEditDeleteSave.Standby)
                    {
                        // Standby enables the list and disables the details.
                        if (this.UILocker_List != null)
                            this.UILocker_List.ChildrenIsEnabled = true;
                        if (this.UILocker_Details != null)
                            foreach (var _l in this.UILocker_Details)
                            {
                                if (_l != null)
                                    _l.ChildrenIsEnabled = false;
                            }
                        // Restores the index stored on entering New or Delete. Example: New
                        // entered with row 3 selected stores 3, and the later Standby selects row
                        // 3 again, which also fires SelectionChanged and reloads the detail.
                        if (sender.ContainStateData(ListViewLastSelectedIndex))
                            ListView_Items.SelectedIndex = (int)sender.GetStateData(ListViewLastSelectedIndex);
                        // Clearing here keeps a stale index from being reapplied on a later return
                        // to Standby.
                        sender.ClearStateData();
                    }

                    // The index is stored before it is cleared.
                    if (sender.State == StateEnum_NewEditDeleteSave.New)
                    {
                        //New prepare ListView && UILocker_Detail
                        sender.SetStateData(StateEnum_NewEditDeleteSave.Standby, ListViewLastSelectedIndex, ListView_Items.SelectedIndex);
                        // If the index actually changes, SelectionChanged fires and
                        // Action_LoadDetail runs with a null item before Action_NewPrepare is
                        // called.
                        ListView_Items.SelectedIndex = -1;
                        Action_NewPrepare();
                        if (this.UILocker_List != null)
                            this.UILocker_List.ChildrenIsEnabled = false;
                        if (this.UILocker_Details != null)
                            foreach (var _l in this.UILocker_Details)
                            {
                                if (_l != null)
                                    _l.ChildrenIsEnabled = true;
                            }
                    }
                    if (sender.State == StateEnum_NewEditDeleteSave.Edit)
                    {
                        //Edit UILocker_Details
                        if (this.UILocker_List != null)
                            this.UILocker_List.ChildrenIsEnabled = false;
                        if (this.UILocker_Details != null)
                            foreach (var _l in this.UILocker_Details)
                            {
                                if (_l != null)
                                    _l.ChildrenIsEnabled = true;
                            }
                        // The lockers are switched first, then the callback receives the currently
                        // selected item.
                        Action_Edit(this.ListView_Items.SelectedItem);
                    }
                    // LastState tells New from Edit, so Action_Save gets true after New and false
                    // after Edit; Standby is queued only after the save callback returns.
                    if (sender.State == StateEnum_NewEditDeleteSave.Save)
                    {
                        //Save UILocker_Details
                        bool _isNew = sender.LastState == StateEnum_NewEditDeleteSave.New;
                        Action_Save(_isNew);
                        sender.AddStateQueue(StateEnum_NewEditDeleteSave.Standby);
                    }
                    // Stores the index one above the deleted row for Standby. Example: deleting
                    // row 4 reselects row 3, while deleting row 0 stores -1 and leaves nothing
                    // selected.
                    if (sender.State == StateEnum_NewEditDeleteSave.Delete)
                    {
                        //Delete LogicUnit
                        if (ListView_Items.SelectedIndex > -1)
                            sender.SetStateData(StateEnum_NewEditDeleteSave.Standby, ListViewLastSelectedIndex, ListView_Items.SelectedIndex - 1);
                        Action_Delete(this.ListView_Items.SelectedItem);
                        sender.AddStateQueue(StateEnum_NewEditDeleteSave.Standby);
                    }
                    // Reloads the detail for the current selection; after New the selection is -1,
                    // so the callback receives null.
                    if (sender.State == StateEnum_NewEditDeleteSave.Cancel)
                    {
                        //Cancel UILocker_Details
                        Action_LoadDetail(this.ListView_Items.SelectedItem);
                        sender.AddStateQueue(StateEnum_NewEditDeleteSave.Standby);
                    }
                }, States);

        }
        /// <summary>
        /// The order matters: CreateStateEnum runs before the controller is built because States is
        /// passed to it; callbacks and controls are set before the controller exists; the invokers
        /// need the controller; and Standby is set last.
        /// </summary>
        public LogicUnit_NewEditDeleteSave(FrameworkElement _parent, Visibility _disabledDisplay, FrameworkElement _newInvoker, FrameworkElement _editInvoker, FrameworkElement _saveInvoker,
            FrameworkElement _deleteInvoker, FrameworkElement _cancelInvoker ,
            ListView _ListView_Items, ControlLocker _uilocker_List,
            Action _action_NewPrepare, Action<Object> _action_Edit, Action<bool> _action_Save, Action<Object> _action_Delete, Action<Object> _action_LoadDetail,
            params ControlLocker[] _uilocker_Detail)
        {
            this.CreateStateEnum();
            this.Action_NewPrepare = _action_NewPrepare;
            this.Action_Edit = _action_Edit;
            this.Action_Save = _action_Save;
            this.Action_Delete = _action_Delete;
            this.Action_LoadDetail = _action_LoadDetail;

            ListView_Items = _ListView_Items;
            // Also fires for the programmatic selection changes made in New and Standby.
            this.ListView_Items.SelectionChanged += (sender, e) =>
            {
                Action_LoadDetail(this.ListView_Items.SelectedItem);
            };
            UILocker_List = _uilocker_List;
            UILocker_Details = _uilocker_Detail;

            StateController = this.CreateStateController();
            // Each invoker ties one UI element to one target state and shares the caller's
            // _disabledDisplay.
            this.SRC_New = new StateUnitInvoker<string>(_parent, this.StateController, StateEnum_NewEditDeleteSave.New, null, _disabledDisplay ,_newInvoker);
            this.SRC_New.Name = "SRC_New";
            this.SRC_Edit = new StateUnitInvoker<string>(_parent, this.StateController, StateEnum_NewEditDeleteSave.Edit, null, _disabledDisplay, _editInvoker);
            this.SRC_Edit.Name = "SRC_Edit";
            this.SRC_Save = new StateUnitInvoker<string>(_parent, this.StateController, StateEnum_NewEditDeleteSave.Save, null, _disabledDisplay, _saveInvoker);
            this.SRC_Save.Name = "SRC_Save";
            this.SRC_Delete = new StateUnitInvoker<string>(_parent, this.StateController, StateEnum_NewEditDeleteSave.Delete, null, _disabledDisplay, _deleteInvoker);
            this.SRC_Delete.Name = "SRC_Delete";
            this.SRC_Cancel = new StateUnitInvoker<string>(_parent, this.StateController, StateEnum_NewEditDeleteSave.Cancel, null, _disabledDisplay, _cancelInvoker);
            this.SRC_Cancel.Name = "SRC_Cancel";

            // This is the first move away from the NULL start state handed to the StateUnit. The
            // StateChanged handler is attached only afterwards, so this initial move does not
            // reach it.
            this.StateController.State = StateEnum_NewEditDeleteSave.Standby;
            // Outside New and Edit, the Save invoker goes back to the _disabledDisplay passed to
            // the constructor.
            this.StateController.StateChanged += (_StateUnit) =>
                {
                    if (_StateUnit.State == StateEnum_NewEditDeleteSave.New || _StateUnit.State == StateEnum_NewEditDeleteSave.Edit)
                        this.SRC_Save.DisabledDisplay = Visibility.Visible; //<- 這個決定使用者是否可以按下Save
                    else
                        this.SRC_Save.DisabledDisplay = _disabledDisplay;
                };

        }

    }
}
