/*
 * Drives a detail screen that has only Save and Cancel invokers and an optional list. No invoker
 * is created for Edit, so Edit is requested through the public StateController. The transition
 * check refuses non-Standby moves while any locker is locked, unless IsEditOnRequest lets a single
 * check through. The state handler toggles the lockers, calls the optional callbacks with the
 * selected item (or null when there is no list), and queues Standby after Save and Cancel. A
 * StateChanging hook lets Action_Saving cancel a move to Save.
 */
using System;
using ALROREX.Infrastructure.Library.Controls;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.LogicUnits
{
    /// <summary>
    /// State names compared with == against sender.State; there is no New or Delete state here.
    /// </summary>
    public class StateEnum_SaveCancel : StateEnum<String>
    {
        public static readonly String NULL = "NULL";
        public static readonly String Standby = "Standby";
        public static readonly String Edit = "Edit";
        public static readonly String Save = "Save";
        public static readonly String Cancel = "Cancel";
    }
    public class LogicUnit_SaveCancel
    {
        /// <summary>
        /// Key from which the Standby handler restores the list selection; the handler clears it
        /// after each use.
        /// </summary>
        private const string ListViewLastSelectedIndex = "ListViewLastSelectedIndex";

        /// <summary>
        /// Public so that callers can request Edit, because no invoker exists for that state.
        /// </summary>
        public StateUnit<String> StateController;
        //StateUnitInvoker
        private StateUnitInvoker<String> SRC_Save;
        private StateUnitInvoker<String> SRC_Cancel;
        //Controls
        //ListView can pass null
        private ListView ListView_Items;
        /// <summary>
        /// Locked on either the list locker or any detail locker blocks moves other than to
        /// Standby.
        /// </summary>
        private ControlLocker UILocker_List;
        private ControlLocker[] UILocker_Details;
        //Action
        private Action<Object> Action_Edit;
        private Action Action_Save;
        private Action Action_Cancel;
        /// <summary>
        /// Receives args whose IsCanceled starts as false; setting it to true stops the move to
        /// Save.
        /// </summary>
        private Action<LogicUnit_StateChangingArgs> Action_Saving;
        private Action<Object> Action_LoadDetail;

        public StateEnum_SaveCancel States;

        /// <summary>
        /// One-shot bypass of the loading test. Example: set to true, then request Edit while a
        /// detail locker is locked; the move passes the loading test and the flag is back to false
        /// afterwards.
        /// </summary>
        private bool _isEditOnRequest;
        public bool IsEditOnRequest
        {
            get { return this._isEditOnRequest; }
            set { this._isEditOnRequest = value; }
        }

        protected virtual void CreateStateEnum()
        {
            this.States = new StateEnum_SaveCancel();
        }

        /// <summary>
        /// Returns true as soon as any single locker is locked, so one locked detail is enough,
        /// unlike the all-locked rule of the NewEditDeleteSave unit.
        /// </summary>
        private bool DataIsBeingLoaded()
        {
            if (this.UILocker_List != null)
                if (this.UILocker_List.Locked)
                    return true;
            if (this.UILocker_Details != null)
                foreach (var _l in this.UILocker_Details)
                {
                    if (_l.Locked)
                        return true;
                }
            return false;
        }

        public virtual StateUnit<String> CreateStateController()
        {
            // Standby is accepted before any loading test, so queued returns always go through.
            StateUnit<String> _r = new StateUnit<String>(this, StateEnum_SaveCancel.NULL, (sender, destinedState) =>
                {
                    //判斷是否可以移動到狀態中

                    if (destinedState == StateEnum_SaveCancel.Standby)
                    {
                        return true;
                    }
                    else
                    {
                        #region IsEditOnRequest
                        // The flag is reset before the destination rules run, so it is used up
                        // even when the check then fails, for example on Edit with no selection.
                        if (!this.IsEditOnRequest)
                        {
                            if (this.DataIsBeingLoaded())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            this.IsEditOnRequest = false;
                        }
                        #endregion
                        if (destinedState == StateEnum_SaveCancel.Edit)
                        {
                            // With no ListView, Edit is allowed without a selection.
                            if (this.ListView_Items != null)
                                if (ListView_Items.SelectedIndex < 0)
                                    return false;
                            return true;
                        }
                        else if (destinedState == StateEnum_SaveCancel.Save)
                        {
                            // Save and Cancel are reachable only from Edit.
                            if (sender.State == StateEnum_SaveCancel.Edit)
                                return true;
                            else
                                return false;
                        }
                        else if (destinedState == StateEnum_SaveCancel.Cancel)
                        {
                            if (sender.State == StateEnum_SaveCancel.Edit)
                                return true;
                            else
                                return false;
                        }
                        // Any other destination, such as NULL, is allowed.
                        return true;
                    }
                }
                , sender =>
                {
                    //reset
                    if (sender.State == StateEnum_SaveCancel.Standby)
                    {
                        // Standby enables the list, disables the details, restores a stored
                        // selection when a ListView exists, and then clears the state data.
                        if (this.UILocker_List != null)
                            this.UILocker_List.ChildrenIsEnabled = true;
                        if (this.UILocker_Details != null)
                            foreach (var _l in this.UILocker_Details)
                            {
                                if (_l != null)
                                    _l.ChildrenIsEnabled = false;
                            }
                        if (this.ListView_Items != null)
                        {
                            if (sender.ContainStateData(ListViewLastSelectedIndex))
                                ListView_Items.SelectedIndex = (int)sender.GetStateData(ListViewLastSelectedIndex);
                        }
                        sender.ClearStateData();
                    }
                    // Edit disables the list, enables the details, and passes the selected item to
                    // Action_Edit, or null when there is no list.
                    if (sender.State == StateEnum_SaveCancel.Edit)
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
                        if (this.Action_Edit != null)
                        {
                            if (this.ListView_Items != null)
                                Action_Edit(this.ListView_Items.SelectedItem);
                            else
                                Action_Edit(null);
                        }
                    }
                    // Standby is queued even when no save callback was given.
                    if (sender.State == StateEnum_SaveCancel.Save)
                    {
                        if (this.Action_Save != null)
                            this.Action_Save();
                        sender.AddStateQueue(StateEnum_SaveCancel.Standby);
                    }
                    // Cancel reloads the detail first, then calls Action_Cancel, then queues
                    // Standby.
                    if (sender.State == StateEnum_SaveCancel.Cancel)
                    {
                        // This checks Action_LoadDetail before calling it.
                        if (this.Action_LoadDetail != null)
                        {
                            if (this.ListView_Items != null)
                                Action_LoadDetail(this.ListView_Items.SelectedItem);
                            else
                                Action_LoadDetail(null);
                        }

                        if (Action_Cancel != null)
                            Action_Cancel();
                        sender.AddStateQueue(StateEnum_SaveCancel.Standby);
                    }
                }, States);
            // Subscribed before the controller is returned, so the hook is in place before the
            // constructor moves the controller into Standby.
            _r.StateChanging += localStateUnit_StateChanging;
            return _r;
        }

        /// <summary>
        /// Reacts only to Save and does nothing when no Action_Saving was given; a cancel from the
        /// callback is passed on through CancelStateChange.
        /// </summary>
        private void localStateUnit_StateChanging(StateUnit<string> sender, string destinationState)
        {
            if (destinationState == StateEnum_SaveCancel.Save)
            {
                if (this.Action_Saving != null)
                {
                    LogicUnit_StateChangingArgs _args = new LogicUnit_StateChangingArgs() { IsCanceled = false };
                    this.Action_Saving(_args);
                    if (_args.IsCanceled)
                        this.StateController.CancelStateChange();
                }
            }
        }

        /// <summary>
        /// The callbacks and controls are stored before CreateStateController runs, the invokers
        /// are built after it, and Standby is set last.
        /// </summary>
        public LogicUnit_SaveCancel(FrameworkElement _parent, Visibility _disabledDisplay, FrameworkElement _saveInvoker, FrameworkElement _cancelInvoker,
            ListView _ListView_Items, ControlLocker _uilocker_List,
            Action<Object> _action_Edit, Action _action_Save, Action<LogicUnit_StateChangingArgs> _action_Saving, Action<Object> _action_LoadDetail, Action _action_Cancel,
            params ControlLocker[] _uilocker_Details)
        {
            this.CreateStateEnum();
            this.Action_Edit = _action_Edit;
            this.Action_Save = _action_Save;
            this.Action_Cancel = _action_Cancel;
            this.Action_LoadDetail = _action_LoadDetail;
            this.Action_Saving = _action_Saving;

            ListView_Items = _ListView_Items;
            // The selection handler is attached only when a list is supplied.
            if (this.ListView_Items != null)
            {
                this.ListView_Items.SelectionChanged += (sender, e) =>
                {
                    Action_LoadDetail(this.ListView_Items.SelectedItem);
                };
            }
            UILocker_List = _uilocker_List;
            UILocker_Details = _uilocker_Details;

            StateController = this.CreateStateController();
            // Both invokers are created with Visibility.Visible as their display value.
            this.SRC_Save = new StateUnitInvoker<string>(_parent, this.StateController, StateEnum_SaveCancel.Save, null, Visibility.Visible, _saveInvoker);
            this.SRC_Save.Name = "SRC_Save";
            this.SRC_Cancel = new StateUnitInvoker<string>(_parent, this.StateController, StateEnum_SaveCancel.Cancel, null, Visibility.Visible, _cancelInvoker);
            this.SRC_Cancel.Name = "SRC_Cancel";

            this.StateController.State = StateEnum_SaveCancel.Standby;
            this.StateController.StateChanged += (_StateUnit) =>
            {
                if(_StateUnit.State == StateEnum_SaveCancel.Edit)
                    this.SRC_Save.DisabledDisplay = Visibility.Visible; //<- 這個決定使用者是否可以按下Save
                else
                    this.SRC_Save.DisabledDisplay = Visibility.Visible;
            };
        }
        /// <summary>
        /// Passes null for Action_Saving, so a move to Save cannot be cancelled.
        /// </summary>
        public LogicUnit_SaveCancel(FrameworkElement _parent, Visibility _disabledDisplay, FrameworkElement _saveInvoker, FrameworkElement _cancelInvoker,
            ListView _ListView_Items, ControlLocker _uilocker_List,
            Action<Object> _action_Edit, Action _action_Save, Action<Object> _action_LoadDetail, Action _action_Cancel,
            params ControlLocker[] _uilocker_Detail)
            : this(_parent, _disabledDisplay, _saveInvoker, _cancelInvoker, _ListView_Items, _uilocker_List,_action_Edit, _action_Save, null, _action_LoadDetail, _action_Cancel, _uilocker_Detail) { }
        /// <summary>
        /// Also passes null for Action_Cancel, so Cancel only reloads the detail and returns to
        /// Standby.
        /// </summary>
        public LogicUnit_SaveCancel(FrameworkElement _parent, Visibility _disabledDisplay, FrameworkElement _saveInvoker, FrameworkElement _cancelInvoker,
            ListView _ListView_Items, ControlLocker _uilocker_List,
            Action<Object> _action_Edit, Action _action_Save,Action<Object> _action_LoadDetail, 
            params ControlLocker[] _uilocker_Detail)
            : this(_parent, _disabledDisplay, _saveInvoker, _cancelInvoker, _ListView_Items, _uilocker_List,_action_Edit, _action_Save, null, _action_LoadDetail, null, _uilocker_Detail) { }
    }
}
