/*
 * Drives a New/Edit/Delete workflow for a list view and its detail panel through one string-valued
 * state controller. The constructor stores the callbacks, makes list selection changes load the
 * detail, builds the controller and then two invokers that request the New and Delete states. A
 * guard on each transition refuses Delete while nothing is selected. After each transition the
 * detail panel is enabled or disabled, New chains into Edit and Delete chains back to Standby.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Library.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.LogicUnits {

    /// <summary>
    /// The state values are plain strings, so the comparisons below with == compare their text.
    /// </summary>
    public class StateEnum_NewEditDelete : StateEnum<String>{
        public static readonly String NULL="NULL";
        public static readonly String Standby="Standby";
        public static readonly String New="New";
        public static readonly String Edit="Edit";
        public static readonly String Delete="Delete";
    }

    public class LogicUnit_NewEditDelete{
        public LogicUnit_NewEditDelete(
            FrameworkElement _parent,
            Visibility _disabledDisplay,
            FrameworkElement _newInvoker,
            FrameworkElement _deleteInvoker,
            ListView _ListView_Items,
            ControlLocker _uilocker_Detail,
            Action _action_NewPrepare,
            Action<object> _action_Delete,
            Action<object> _action_LoadDetail){
            this.Action_NewPrepare=_action_NewPrepare;
            this.Action_Delete = _action_Delete;
            this.Action_LoadDetail = _action_LoadDetail;

            this.UILocker_Detail = _uilocker_Detail;
            this.ListView_Items = _ListView_Items;
            // A WPF ListView's SelectedItem is null when the selection is cleared, so
            // Action_LoadDetail must accept null.
            this.ListView_Items.SelectionChanged+=(sender,e)=>{Action_LoadDetail(ListView_Items.SelectedItem);};
            StateController=CreateStateController();
            // Binds the new-invoker element to a request for the New state on the shared
            // controller, with _disabledDisplay passed as its disabled display.
            SRC_New=new StateUnitInvoker<string>(
                _parent,
                stateController:     StateController,
                destinedState:       StateEnum_NewEditDelete.New,
                ownerTag:            null,
                disabled_Display:    _disabledDisplay,
                uiSource:            _newInvoker);
            SRC_New.Name = "In-memory SRC_New";

            // Same wiring as SRC_New, but the delete-invoker element requests the Delete state.
            SRC_Delete=new StateUnitInvoker<string>(
                _parent,
                stateController:StateController,
                destinedState: StateEnum_NewEditDelete.Delete,
                ownerTag:   null,
                disabled_Display:_disabledDisplay,
                uiSource:_deleteInvoker);
            SRC_Delete.Name = "In-memory SRC_Delete";
            StateController.State = StateEnum_NewEditDeleteSave.Standby;
        }

        #region controls

        /// <summary>
        /// Optional: when null, entering Standby or Edit leaves the detail panel unchanged.
        /// </summary>
        ControlLocker UILocker_Detail;
        Action Action_NewPrepare;

        Action<object> Action_Delete;
        Action<object> Action_LoadDetail;
        #endregion
        #region UI action

        #endregion
        public  StateUnit<String> StateController;
        public StateEnum_NewEditDelete States = new StateEnum_NewEditDelete();
        StateUnitInvoker<String> SRC_New;
        StateUnitInvoker<String> SRC_Delete;
        ListView ListView_Items;

        /// <summary>
        /// Virtual so a subclass can supply its own controller; it starts in NULL and receives the
        /// States instance as its state set.
        /// </summary>
        public virtual StateUnit<String> CreateStateController() {
            return new StateUnit<string> (
                parent:this,
                initial:StateEnum_NewEditDelete.NULL,
                onBefore:(sender, destinedState) => {
                    if (destinedState == StateEnum_NewEditDelete.Standby) {
                        return true;
                    }else if (destinedState == StateEnum_NewEditDelete.New) {
                        return true;
                    }else if (destinedState == StateEnum_NewEditDelete.Edit) {
                        return true;
                    }else if (destinedState == StateEnum_NewEditDelete.Delete){
                        // Delete is refused when SelectedIndex is -1 (no row selected); every
                        // other destination, including an unlisted one, returns true.
                        if(ListView_Items.SelectedIndex < 0) return false;
                        return true;
                    }
                    return true;
                },
                onAfter:(sender) =>{
                    if(sender.State == StateEnum_NewEditDelete.Standby){
                        if(UILocker_Detail!=null)
                            UILocker_Detail.ChildrenIsEnabled=false;
                    }
                    // Action_NewPrepare runs first so that the scroll targets whatever it leaves
                    // selected. Edit is then queued, and that Edit transition enables the detail
                    // panel for input.
                    if (sender.State == StateEnum_NewEditDelete.New) {
                        Action_NewPrepare();
                        ListView_Items.ScrollIntoView(ListView_Items.SelectedItem);
                        sender.AddStateQueue(StateEnum_NewEditDelete.Edit);
                    }
                    if(sender.State == StateEnum_NewEditDelete.Edit){
                        if(UILocker_Detail!=null)
                            UILocker_Detail.ChildrenIsEnabled=true;
                    }
                    // The selected item goes to the delete callback, then Standby is queued, so the
                    // detail panel ends up disabled.
                    if (sender.State == StateEnum_NewEditDelete.Delete) {
                        Action_Delete(ListView_Items.SelectedItem);
                        sender.AddStateQueue(StateEnum_NewEditDelete.Standby);
                    }
                },
                OBJ_STATE_ENUM:States);
        }
    }
}
