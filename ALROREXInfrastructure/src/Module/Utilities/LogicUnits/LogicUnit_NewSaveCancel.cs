/*
 * Reuses the new/edit/delete/save logic unit for a screen that only creates entries. The
 * constructor forwards the new, save and cancel invokers and actions to the base and passes null
 * for the other slots. CreateStateController is overridden with a shorter workflow: from Standby a
 * New request enables the detail lockers and runs Action_NewPrepare. Save and Cancel are accepted
 * only from New, and each queues a return to Standby.
 */
using System;
using ALROREX.Infrastructure.Library.Controls;
using System.Windows;
using System.Windows.Controls;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.LogicUnits
{
    public class LogicUnit_NewSaveCancel : LogicUnit_NewEditDeleteSave
    {
        public override StateUnit<String> CreateStateController()
        {

            // Guard delegate: refreshes the New invoker's DisabledDisplay (Visible in Standby with
            // no selection, Hidden otherwise), always allows Standby, and refuses every other
            // target while any locker is loading; there is no one-request bypass flag here.
            return new StateUnit<String>(this, StateEnum_NewEditDeleteSave.NULL,
                delegate(StateUnit<String> sender, String destinedState)
                {
                    if (ListView_Items != null)
                    {
                        if (ListView_Items.SelectedIndex < 0 && sender.State == StateEnum_NewEditDeleteSave.Standby)
                        {
                            if (SRC_New != null)
                                if (SRC_New.DisabledDisplay != Visibility.Visible)
                                    SRC_New.DisabledDisplay = Visibility.Visible;
                        }
                        else
                        {
                            if (SRC_New != null)
                                if (SRC_New.DisabledDisplay != Visibility.Hidden)
                                    SRC_New.DisabledDisplay = Visibility.Hidden;
                        }
                    }
                    if (destinedState == StateEnum_NewEditDeleteSave.Standby)
                    {
                        return true;
                    }
                    else
                    {
                        if (DataIsBeingLoaded())
                            return false;

                        // New is allowed with or without a selected row.
                        if (destinedState == StateEnum_NewEditDeleteSave.New)
                        {
                            return true;
                        }
                        else if (destinedState == StateEnum_NewEditDeleteSave.Save)
                        {
                            // Save and Cancel count only from New, so a request for either in
                            // Standby is refused.
                            if (sender.State == StateEnum_NewEditDeleteSave.New)
                                return true;
                            else return false;
                        }
                        else if (destinedState == StateEnum_NewEditDeleteSave.Cancel)
                        {
                            if (sender.State == StateEnum_NewEditDeleteSave.New)
                                return true;
                            else return false;
                        }
                        return true;
                    }
                },
                delegate(StateUnit<String> sender)
                {
                    // Entry delegate: Standby enables the list, disables the details, restores a
                    // stored selection index and clears state data.
                    if (sender.State == StateEnum_NewEditDeleteSave.Standby)
                    {
                        if (UILocker_List != null)
                            UILocker_List.ChildrenIsEnabled = true;
                        if (UILocker_Details != null)
                            foreach (ControlLocker _uilocker in UILocker_Details)
                                if (_uilocker != null)
                                    _uilocker.ChildrenIsEnabled = false;
                        if (ListView_Items != null)
                        {
                            if (sender.ContainStateData(ListViewLastSelectedIndex))
                                ListView_Items.SelectedIndex = (int)sender.GetStateData(ListViewLastSelectedIndex);
                        }
                        sender.ClearStateData();
                    }
                    // The list is disabled and the details enabled before Action_NewPrepare runs.
                    if (sender.State == StateEnum_NewEditDeleteSave.New)
                    {
                        if (UILocker_List != null)
                            UILocker_List.ChildrenIsEnabled = false;
                        if (UILocker_Details != null)
                            foreach (ControlLocker _uilocker in UILocker_Details)
                                if (_uilocker != null)
                                    _uilocker.ChildrenIsEnabled = true;
                        Action_NewPrepare.Invoke();
                    }
                    if (sender.State == StateEnum_NewEditDeleteSave.Save)
                    {
                        // Passes true to the save action, then queues Standby so Save does not
                        // stay the resting state.
                        Action_Save.Invoke(true);
                        sender.AddStateQueue(StateEnum_NewEditDeleteSave.Standby);
                    }
                    if (sender.State == StateEnum_NewEditDeleteSave.Cancel)
                    {
                        // Reloads details for the still-selected row, or passes null when there is
                        // no list view, before queuing Standby.
                        if (ListView_Items != null)
                            Action_LoadDetail.Invoke(ListView_Items.SelectedItem);
                        else
                            Action_LoadDetail.Invoke(null);
                        sender.AddStateQueue(StateEnum_NewEditDeleteSave.Standby);
                    }
                }
            ,States);
        }
                
        /// <summary>
        /// Passes null for the base parameters that this workflow leaves unused.
        /// </summary>
        public LogicUnit_NewSaveCancel(FrameworkElement _parent, Visibility _disabledDisplay
            , FrameworkElement _NewInvoker, FrameworkElement _saveInvoker, FrameworkElement _cancelInvoker
            ,ListView _ListView_Items, ControlLocker _uilocker_List
            , Action _action_New, Action<Boolean> _action_Save
            , Action<Object> _action_LoadDetail, params ControlLocker[] _uilocker_Detail)
            : base(_parent,_disabledDisplay
            ,_NewInvoker,null, _saveInvoker,null,_cancelInvoker
            ,_ListView_Items,_uilocker_List
            ,_action_New,null,_action_Save,null,_action_LoadDetail,_uilocker_Detail)
        {
        }


    }
}
