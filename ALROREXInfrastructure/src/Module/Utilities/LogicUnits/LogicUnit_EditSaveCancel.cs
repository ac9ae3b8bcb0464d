/*
 * Drives an edit/save/cancel workflow for a list-and-detail screen through a string-keyed
 * StateUnit. The constructor stores the callbacks, list view and control lockers, builds the
 * controller from CreateStateController, ties three StateUnitInvoker elements to the Edit, Save
 * and Cancel states, then sets Standby. A guard delegate answers whether each requested state may
 * be entered, using the current state, the list selection and the lockers. An entry delegate then
 * switches which lockers are enabled and runs the caller's actions. Save and Cancel each queue a
 * return to Standby, and a StateChanging handler lets Action_Saving veto a save.
 */
using System;
using ALROREX.Infrastructure.Library.Controls;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.LogicUnits
{
    /// <summary>
    /// String constants naming the states; the delegates compare State against these by string
    /// value.
    /// </summary>
    public class StateEnum_EditSaveCancel : StateEnum<String>
    {
        public static readonly String NULL = "NULL";
        public static readonly String Standby = "Standby";
        public static readonly String Edit = "Edit";
        public static readonly String Save = "Save";
        public static readonly String Cancel = "Cancel";
    }

    /// <summary>
    /// Passed to Action_Saving; a handler sets IsCanceled to true to stop the pending move into
    /// Save.
    /// </summary>
    public class LogicUnit_StateChangingArgs : EventArgs
    {
        public Boolean IsCanceled { get; set; }
    }

    public class LogicUnit_EditSaveCancel
    {
        /// <summary>
        /// Key for a list selection index in the StateUnit's state data; on entering Standby a
        /// stored index is put back into the list view before the data is cleared.
        /// </summary>
        private const String ListViewLastSelectedIndex = "ListViewLastSelectedIndex";
        public StateUnit<String> StateController;
        private StateUnitInvoker<String> SRC_Edit;
        private StateUnitInvoker<String> SRC_Save;
        private StateUnitInvoker<String> SRC_Cancel;

        private ListView ListView_Items;
        private ControlLocker UILocker_List;
        private ControlLocker[] UILocker_Details;
        private Action<Object> Action_Edit;
        private Action Action_Save;
        private Action<LogicUnit_StateChangingArgs> Action_Saving;
        private Action<Object> Action_LoadDetail;

        /// <summary>
        /// When true, the next non-Standby request skips the loading check and resets this flag, so
        /// it covers one request only, whatever state it targets.
        /// </summary>
        public Boolean IsEditOnRequest { get; set; }

        public StateEnum_EditSaveCancel States;
        /// <summary>
        /// Virtual so a subclass can supply its own States object; the constructor calls it first
        /// because States is handed to the StateUnit.
        /// </summary>
        protected virtual void CreateStateEnum()
        {
            States = new StateEnum_EditSaveCancel();
        }
        /// <summary>
        /// True while the list locker or any detail locker is Locked; with no detail lockers given,
        /// the params array is empty and only the list locker counts.
        /// </summary>
        Boolean DataIsBeingLoaded()
        {
            if (UILocker_List != null)
                if (UILocker_List.Locked) return true;
            if (UILocker_Details != null)
                foreach (ControlLocker _uilocker in UILocker_Details)
                    if (_uilocker.Locked) return true;
            return false;
        }
        public virtual StateUnit<String> CreateStateController()
        {
            // The first delegate is the guard and returns true to allow destinedState. Before
            // deciding, it refreshes the Edit invoker's DisabledDisplay: Visible while in Standby
            // with nothing selected (SelectedIndex -1), Hidden in every other case, on each
            // request whatever the target.
            StateUnit<String> localStateUnit = new StateUnit<String>
                (this, StateEnum_EditSaveCancel.NULL,
                delegate(StateUnit<String> sender, String destinedState)
                {
                    if (ListView_Items != null)
                    {
                        if (ListView_Items.SelectedIndex < 0 && sender.State == StateEnum_EditSaveCancel.Standby)
                        {
                            if (SRC_Edit != null)
                                if (SRC_Edit.DisabledDisplay != Visibility.Visible)
                                    SRC_Edit.DisabledDisplay = Visibility.Visible;
                        }
                        else {
                            if (SRC_Edit != null)
                            {
                                if (SRC_Edit.DisabledDisplay != Visibility.Hidden)
                                    SRC_Edit.DisabledDisplay = Visibility.Hidden;
                            }
                        }
                    }
                    if (destinedState == StateEnum_EditSaveCancel.Standby)
                    {
                        return true;
                    }
                    else
                    {
                        if (!IsEditOnRequest)
                        {
                            if (DataIsBeingLoaded())
                                return false;
                        }
                        else
                        {
                            IsEditOnRequest = false;
                        }
                        // Edit needs a selected row when a list view exists; with no list view it
                        // is allowed.
                        if (destinedState == StateEnum_EditSaveCancel.Edit)
                        {
                            if (ListView_Items != null)
                                if (ListView_Items.SelectedIndex < 0)
                                    return false;
                            return true;
                        }
                        else if (destinedState == StateEnum_EditSaveCancel.Save)
                        {
                            // Save and Cancel are valid only from Edit, so a request for either in
                            // Standby is refused.
                            if (sender.State == StateEnum_EditSaveCancel.Edit)
                                return true;
                            else return false;
                        }
                        else if (destinedState == StateEnum_EditSaveCancel.Cancel)
                        {
                            if (sender.State == StateEnum_EditSaveCancel.Edit)
                                return true;
                            else return false;
                        }
                        // Any other target, such as NULL, passes once the loading check has
                        // passed.
                        return true;
                    }
                },
                delegate(StateUnit<String> sender)
                {
                    // The second delegate acts on the state just entered. Standby re-enables the
                    // list, disables the detail lockers, restores a stored selection index and
                    // clears all state data.
                    if (sender.State == StateEnum_EditSaveCancel.Standby)
                    {
                        if (UILocker_List != null)
                            UILocker_List.ChildrenIsEnabled = true;
                        if (UILocker_Details != null)
                            foreach(ControlLocker _uilocker in UILocker_Details)
                                if (_uilocker != null)
                                    _uilocker.ChildrenIsEnabled = false;
                        if (ListView_Items != null)
                        {
                            if (sender.ContainStateData(ListViewLastSelectedIndex))
                                ListView_Items.SelectedIndex = (int)sender.GetStateData(ListViewLastSelectedIndex);
                        }
                        sender.ClearStateData();
                    }
                    // Edit reverses Standby: the list's children are disabled, the details
                    // enabled, and Action_Edit receives the selected item, or null when there is
                    // no list view.
                    if (sender.State == StateEnum_EditSaveCancel.Edit)
                    {
                        if (UILocker_List != null)
                            UILocker_List.ChildrenIsEnabled = false;
                        if (UILocker_Details != null)
                            foreach (ControlLocker _uilocker in UILocker_Details)
                                if (_uilocker != null)
                                    _uilocker.ChildrenIsEnabled = true;

                        if (Action_Edit != null)
                        {
                            if (ListView_Items != null)
                                Action_Edit.Invoke(ListView_Items.SelectedItem);
                            else
                                Action_Edit.Invoke(null);
                        }
                    }
                    if (sender.State == StateEnum_EditSaveCancel.Save)
                    {
                        if (Action_Save != null)
                            Action_Save.Invoke();
                        // Queues Standby right after saving, so Save is a passing state rather
                        // than a resting one.
                        sender.AddStateQueue(StateEnum_EditSaveCancel.Standby);
                    }
                    if (sender.State == StateEnum_EditSaveCancel.Cancel)
                    {
                        // The reload is gated on both Action_Edit and Action_LoadDetail, so Cancel
                        // reloads nothing when either action was not given.
                        if (Action_Edit != null && Action_LoadDetail != null)
                        {
                            if (ListView_Items != null)
                                Action_LoadDetail.Invoke(ListView_Items.SelectedItem);
                            else
                                Action_LoadDetail.Invoke(null);
                        }
                        // Cancel also returns to Standby through the queue, after any reload.
                        sender.AddStateQueue(StateEnum_EditSaveCancel.Standby);
                    }
                }
            ,States);
            // Hooks the save veto onto the controller before it is returned.
            localStateUnit.StateChanging += localStateUnit_StateChanging;
            return localStateUnit;
        }

        /// <summary>
        /// Only Save requests are checked. A fresh args object starts with IsCanceled false; if
        /// Action_Saving sets it true, the change is cancelled on StateController, the field the
        /// constructor fills from this method's result.
        /// </summary>
        void localStateUnit_StateChanging(StateUnit<String> sender, String destinationState)
        {
            if (destinationState == StateEnum_EditSaveCancel.Save)
            {
                if (Action_Saving != null)
                {
                    LogicUnit_StateChangingArgs _args= new LogicUnit_StateChangingArgs(){IsCanceled=false};
                    Action_Saving.Invoke(_args);
                    if (_args.IsCanceled)
                        StateController.CancelStateChange();
                }
            }
        }

        public LogicUnit_EditSaveCancel(FrameworkElement _parent, Visibility _disabledDisplay
            ,FrameworkElement _editInvoker,FrameworkElement _saveInvoker,FrameworkElement _cancelInvoker
            , ListView _ListView_Items, ControlLocker _uilocker_List
            , Action<Object> _action_Edit,Action _action_Save
            ,Action<LogicUnit_StateChangingArgs> _action_Saving
            , Action<Object> _action_LoadDetail,params ControlLocker[] _uilocker_Details)
        {
            CreateStateEnum();
            Action_Edit = _action_Edit;Action_Save = _action_Save;Action_LoadDetail = _action_LoadDetail;Action_Saving = _action_Saving;
            // Each selection change loads the new item's details through Action_LoadDetail.
            ListView_Items = _ListView_Items;if(ListView_Items!=null)ListView_Items.SelectionChanged += delegate { Action_LoadDetail(ListView_Items.SelectedItem); };
            UILocker_List = _uilocker_List; UILocker_Details = _uilocker_Details;
            StateController = CreateStateController();
            // The invokers are built only after StateController exists, since each one is given
            // it.
            SRC_Edit = new StateUnitInvoker<String>(_parent, StateController, StateEnum_EditSaveCancel.Edit, null, _disabledDisplay, _editInvoker);SRC_Edit.Name = "SRC_Edit";
            SRC_Save = new StateUnitInvoker<String>(_parent, StateController, StateEnum_EditSaveCancel.Save, null, _disabledDisplay, _saveInvoker);SRC_Save.Name = "SRC_Save";
            SRC_Cancel = new StateUnitInvoker<String>(_parent, StateController, StateEnum_EditSaveCancel.Cancel, null, _disabledDisplay, _cancelInvoker);SRC_Cancel.Name = "SRC_Cancel";
            // Starting state; before this the controller holds NULL, the state passed when it was
            // constructed.
            StateController.State = StateEnum_EditSaveCancel.Standby;
            // While in Edit the Save invoker's DisabledDisplay is forced to Visible; in any other
            // state it goes back to the caller's _disabledDisplay.
            StateController.StateChanged += delegate(StateUnit<String> _StateUnit)
            {
                if(_StateUnit.State == StateEnum_EditSaveCancel.Edit)
                    SRC_Save.DisabledDisplay = System.Windows.Visibility .Visible;
                else 
                    SRC_Save.DisabledDisplay = _disabledDisplay; 
            };
        }

        /// <summary>
        /// Same as the full constructor but with no Action_Saving, so the StateChanging handler has
        /// nothing to ask and lets each Save through.
        /// </summary>
        public LogicUnit_EditSaveCancel(FrameworkElement _parent, Visibility _disabledDisplay
            , FrameworkElement _editInvoker, FrameworkElement _saveInvoker, FrameworkElement _cancelInvoker
            , ListView _ListView_Items, ControlLocker _uilocker_List
            , Action<Object> _action_Edit, Action _action_Save
            , Action<Object> _action_LoadDetail, params ControlLocker[] _uilocker_Detail)
            :this(_parent, _disabledDisplay
            ,_editInvoker, _saveInvoker, _cancelInvoker
            ,_ListView_Items, _uilocker_List
            , _action_Edit, _action_Save,null
            , _action_LoadDetail, _uilocker_Detail)
        {
        }
    }
}
