/*
 * Extension and helper methods that tie LogicUnit state controllers together, so that only one
 * area edits at a time. They also ask the user about unsaved work before a view closes. The wiring
 * methods register StateUnitSynchronizer links between controllers and add CanEnterStateCheckers
 * callbacks; these refuse Edit (and, for the NewEditDeleteSave unit, New and Delete) while a
 * linked unit is editing. JustEditOneStateUnit_New_SaveCancel builds on
 * JustEditOneStateUnit_SaveCancel, which builds on SynStateToOther and TheSameState. CloseView
 * walks the units in order and returns the result of whichever delegate the user's answer selects.
 */
using System;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;
using ALROREX.Infrastructure.Client.Utilities.MessageHelper;
using System.Windows;

namespace ALROREX.Infrastructure.Client.Utilities
{
    internal static class ACLStateUnit
    {
        /// <summary>
        /// ChangeToEditStatus
        /// </summary>
        /// <param name="logicUnit">LogicUnit_NewEditDeleteSave</param>
        internal static void ChangeToEditStatus(this LogicUnit_NewEditDeleteSave logicUnit)
        {
            // Acts only on an idle unit, one in Standby with nothing waiting in NextStatesQueue;
            // in any other case the call does nothing.
            if ((logicUnit.StateController.NextStatesQueue == null
                || logicUnit.StateController.NextStatesQueue.Count == 0)
                && logicUnit.StateController.State == StateEnum_NewEditDeleteSave.Standby)
            {
                // Queues Edit instead of entering it, unlike the SaveCancel overload below, which
                // calls TryEnter.
                logicUnit.StateController.AddStateQueue(StateEnum_NewEditDeleteSave.Edit);
            }
        }
        /// <summary>
        /// ChangeToEditStatus
        /// </summary>
        /// <param name="logicUnit">LogicUnit_SaveCancel</param>
        internal static void ChangeToEditStatus(this LogicUnit_SaveCancel logicUnit)
        {
            if ((logicUnit.StateController.NextStatesQueue == null 
                || logicUnit.StateController.NextStatesQueue.Count == 0)
                && logicUnit.StateController.State == StateEnum_SaveCancel.Standby)
            {
                logicUnit.StateController.TryEnter(StateEnum_SaveCancel.Edit);
            }
        }
        /// <summary>
        /// JustEditOneStateUnit_New_SaveCancel
        /// </summary>
        /// <param name="stateNew">LogicUnit_NewEditDeleteSave</param>
        /// <param name="stateUnits">LogicUnit_SaveCancel Arrray</param>
        internal static void JustEditOneStateUnit_New_SaveCancel(LogicUnit_NewEditDeleteSave stateNew, params LogicUnit_SaveCancel[] stateUnits)
        {
            // With a null or empty list nothing is wired, not even the checkers on stateNew.
            if (stateUnits == null || stateUnits.Length == 0)
                return;
            for (int ii = 0; ii < stateUnits.Length; ii++)
            {
                // Links for each SaveCancel unit: stateNew entering New or Edit goes one way to
                // the unit's NULL state, and the unit entering Edit goes one way to stateNew's
                // NULL. Both Standby states are linked with Synsame. The synchronizer objects are
                // not stored here.
                new StateUnitSynchronizer(stateNew.StateController, StateEnum_NewEditDeleteSave.New, stateUnits[ii].StateController, StateEnum_SaveCancel.NULL, StateUnitSyncMode.OneWay);
                new StateUnitSynchronizer(stateNew.StateController, StateEnum_NewEditDeleteSave.Edit, stateUnits[ii].StateController, StateEnum_SaveCancel.NULL, StateUnitSyncMode.OneWay);
                new StateUnitSynchronizer(stateUnits[ii].StateController, StateEnum_SaveCancel.Edit, stateNew.StateController, StateEnum_NewEditDeleteSave.NULL, StateUnitSyncMode.OneWay);
                new StateUnitSynchronizer(stateNew.StateController, StateEnum_NewEditDeleteSave.Standby, stateUnits[ii].StateController, StateEnum_SaveCancel.Standby, StateUnitSyncMode.Synsame);
                // Copies the index so each lambda keeps its own unit. Capturing ii directly would
                // leave every lambda reading its final value, stateUnits.Length, which is out of
                // range.
                var iState = ii;
                stateNew.StateController.CanEnterStateCheckers.Add(
                        (StateUnit<string> stateUnit, string sEnterState) =>
                        {
                            // stateNew may enter any state except Edit, New and Delete, which are
                            // refused while this SaveCancel unit is in Edit.
                            if (sEnterState != StateEnum_NewEditDeleteSave.Edit
                                && sEnterState != StateEnum_NewEditDeleteSave.New
                                && sEnterState != StateEnum_NewEditDeleteSave.Delete)
                                return true;
                            else if (stateUnits[iState].StateController.State == StateEnum_SaveCancel.Edit)
                                return false;
                            else
                                return true;
                        });
                stateUnits[ii].StateController.CanEnterStateCheckers.Add(
                        (StateUnit<string> stateUnit, string sEnterState) =>
                        {
                            // The SaveCancel unit may enter Edit only while stateNew is in neither
                            // Edit nor New.
                            if (sEnterState != StateEnum_SaveCancel.Edit)
                                return true;
                            else if (stateNew.StateController.State == StateEnum_NewEditDeleteSave.Edit)
                                return false;
                            else if (stateNew.StateController.State == StateEnum_NewEditDeleteSave.New)
                                return false;
                            else
                                return true;
                        });

            }
            // Finally links the SaveCancel units to each other, so the same one-editor rule
            // applies among them.
            JustEditOneStateUnit_SaveCancel(stateUnits);
        }
        /// <summary>
        /// JustEditOneStateUnit_SaveCancel
        /// </summary>
        /// <param name="stateUnits">LogicUnit_SaveCancel Array</param>
        internal static void JustEditOneStateUnit_SaveCancel(params LogicUnit_SaveCancel[] stateUnits)
        {
            if (stateUnits == null || stateUnits.Length == 0)
                return;
            // A unit entering Edit is linked to NULL on every other unit, and all units are linked
            // on Standby.
            SynStateToOther( StateEnum_SaveCancel.Edit, StateEnum_SaveCancel.NULL,   stateUnits);
            TheSameState( StateEnum_SaveCancel.Standby, stateUnits);

            for (int iState = 0; iState < stateUnits.Length; iState++)
            {
                stateUnits[iState].StateController.CanEnterStateCheckers.Add(
                        (StateUnit<string> stateUnit, string sEnterState) =>
                        {
                            // Any state except Edit is allowed. Edit is refused while any unit of
                            // the array, this one included, is in Edit. Every checker captures the
                            // same array.
                            var bOrgCondition = sEnterState != StateEnum_SaveCancel.Edit;
                            if (bOrgCondition) return true;
                            else{
                                for (var ii = 0; ii < stateUnits.Length; ii++){
                                    if (stateUnits[ii].StateController.State == StateEnum_SaveCancel.Edit) return false;
                                }
                                return true;
                            }
                        });
            }
        }
        /// <summary>
        /// SynStateToOther
        /// </summary>
        /// <param name="souState">StateEnum_SaveCancel</param>
        /// <param name="desState">StateEnum_SaveCancel</param>
        /// <param name="stateUnits">LogicUnit_SaveCancel Array</param>
        internal static void SynStateToOther(string souState, string desState, params LogicUnit_SaveCancel[] stateUnits)
        {
            if (stateUnits == null || stateUnits.Length == 0)
                return;
            // Creates one OneWay link for each ordered pair of distinct units: 3 units give 3 × 2
            // = 6 links, and a single unit gives none.
            for (int ii = 0; ii < stateUnits.Length; ii++)
            {
                for (int jj = 0; jj < stateUnits.Length; jj++)
                {
                    if (ii == jj) continue;
                    new StateUnitSynchronizer(stateUnits[ii].StateController, souState, stateUnits[jj].StateController, desState, StateUnitSyncMode.OneWay);
                }
            }
        }

        /// <summary>
        /// SynStateToOther
        /// </summary>
        /// <param name="souState">source state</param>
        /// <param name="desState">destination state</param>
        /// <param name="StateControllers">StateUnit Array</param>
        internal static void SynStateToOther(string souState, string desState, params ALROREX.Infrastructure.Interface.StateUnit<string>[] StateControllers)
        {
            if (StateControllers == null || StateControllers.Length == 0)
                return;
            // Same ordered-pair wiring as the overload above, over StateUnit controllers directly.
            for (int ii = 0; ii < StateControllers.Length; ii++)
            {
                for (int jj = 0; jj < StateControllers.Length; jj++)
                {
                    if (ii == jj) continue;
                    new StateUnitSynchronizer(StateControllers[ii], souState, StateControllers[jj], desState, StateUnitSyncMode.OneWay);
                }
            }
        }
        /// <summary>
        /// TheSameState
        /// </summary>
        /// <param name="state">StateEnum_SaveCancel</param>
        /// <param name="stateUnits">LogicUnit_SaveCancel Array</param>
        internal static void TheSameState(string state,  params LogicUnit_SaveCancel[] stateUnits)
        {
            if (stateUnits == null || stateUnits.Length == 0)
                return;
            // Creates one Synsame link per unordered pair with ii < jj: 3 units give pairs 0-1,
            // 0-2 and 1-2, so 3 links.
            for (int ii = 0; ii < stateUnits.Length - 1; ii++)
            {
                for (int jj = ii + 1; jj < stateUnits.Length; jj++)
                {
                    new StateUnitSynchronizer(stateUnits[ii].StateController, state, stateUnits[jj].StateController, state, StateUnitSyncMode.Synsame);
                }
            }
        }

        /// <summary>
        /// TheSameState
        /// </summary>
        /// <param name="state">state</param>
        /// <param name="StateControllers">StateUnit Array</param>
        internal static void TheSameState(string state, params ALROREX.Infrastructure.Interface.StateUnit<string>[] StateControllers)
        {
            if (StateControllers == null || StateControllers.Length == 0)
                return;
            // Same unordered pairing as the overload above, over StateUnit controllers.
            for (int ii = 0; ii < StateControllers.Length - 1; ii++)
            {
                for (int jj = ii + 1; jj < StateControllers.Length; jj++)
                {
                    new StateUnitSynchronizer(StateControllers[ii], state, StateControllers[jj], state, StateUnitSyncMode.Synsame);
                }
            }
        }
  
        /// <summary>
        /// CanEnterStateAndNotInSate
        /// </summary>
        /// <param name="stateUnit">LogicUnit_SaveCancel</param>
        /// <param name="state">StateEnum_SaveCancel</param>
        /// <param name="notInState">StateEnum_SaveCancel</param>
        /// <returns>bool</returns>
        internal static bool CanEnterStateAndNotInSate(this LogicUnit_SaveCancel stateUnit,  string state,  string notInState)
        {  return stateUnit != null && stateUnit.StateController != null &&  stateUnit.StateController.State != notInState
                             && (stateUnit.StateController.State == state || stateUnit.StateController.CanEnterState(state));
        }
        /// <summary>
        /// CanEnterState
        /// </summary>
        /// <param name="stateUnit">LogicUnit_SaveCancel</param>
        /// <param name="state">StateEnum_SaveCancel</param>
        /// <returns>bool</returns>
        internal static bool CanEnterState(this LogicUnit_SaveCancel stateUnit,  string state)
        { return stateUnit != null && stateUnit.StateController != null
                            && (stateUnit.StateController.State == state || stateUnit.StateController.CanEnterState(state));
        }
        /// <summary>
        /// InEditState
        /// </summary>
        /// <param name="stateUnits">LogicUnit_SaveCancel Array</param>
        /// <returns>LogicUnit_SaveCancel</returns>
        internal static LogicUnit_SaveCancel InEditState(params LogicUnit_SaveCancel[] stateUnits)
        {
            // Returns the first unit whose controller reports Edit, skipping null units and units
            // without a controller, or null when none matches.
            foreach (var logicUnit in stateUnits)
                if (logicUnit != null && logicUnit.StateController != null
                    && logicUnit.StateController.IsInState(StateEnum_SaveCancel.Edit)) return logicUnit;
            return null;
        }

        /// <summary>
        /// InEditState
        /// </summary>
        /// <param name="stateUnits">LogicUnit_NewEditDeleteSave Array</param>
        /// <returns>LogicUnit_NewEditDeleteSave</returns>
        internal static LogicUnit_NewEditDeleteSave InEditState(params LogicUnit_NewEditDeleteSave[] stateUnits)
        {
            // Same first-match search over NewEditDeleteSave units, or null when none matches.
            foreach (var logicUnit in stateUnits)
                if (logicUnit != null && logicUnit.StateController != null
                    && logicUnit.StateController.IsInState(StateEnum_SaveCancel.Edit)) return logicUnit;
            return null;
        }

        /// <summary>
        /// 关闭界面，提示界面可能未保存的信息
        /// </summary>
        /// <param name="fCloseView">执行关闭界面动作</param>
        /// <param name="fDontCloseView">不关闭界面动作</param>
        /// <param name="stateNewEditDeleteSave">LogicUnit_NewEditDeleteSave Array</param>
        /// <param name="objNameNewEditDeleteSaves">NewEditDeleteSaves Name</param>
        /// <param name="stateSaveCancels">LogicUnit_SaveCancel</param>
        /// <param name="objNameSaveCancels">objNameSaveCancels Name</param>
        /// <returns>bool</returns>
        internal static bool CloseView(Func<bool> fCloseView, Func<bool> fDontCloseView, LogicUnit_NewEditDeleteSave[] stateNewEditDeleteSave, string[] objNameNewEditDeleteSaves, LogicUnit_SaveCancel[] stateSaveCancels, params string[] objNameSaveCancels)
        {
            // Units are checked in array order, NewEditDeleteSave units first. The first unit with
            // unsaved work decides the outcome, because every handled answer returns at once.
            if (stateNewEditDeleteSave != null && stateNewEditDeleteSave.Length > 0)
            {
                for (int iState = 0; iState < stateNewEditDeleteSave.Length; iState++)
                {
                    var logicUnit = stateNewEditDeleteSave[iState];
                    // Only units in New or Edit count as unsaved. objNameNewEditDeleteSaves must
                    // have an entry at every index that reaches this point.
                    if (logicUnit.StateController.IsInState(StateEnum_NewEditDeleteSave.New, StateEnum_NewEditDeleteSave.Edit))
                    {
                        // Yes saves and closes, No closes without saving, and Cancel keeps the
                        // view open. Any other result moves on to the next unit.
                        switch (MessageHelper.MessageHelper.ShowUnSaveWarning(objNameNewEditDeleteSaves[iState]))
                        {
                            case MessageBoxResult.Yes:
                                // If Save cannot be entered, the user is told and the view stays
                                // open. Otherwise the state is set to Save and fCloseView runs
                                // right after.
                                if (logicUnit.StateController.CanEnterState(StateEnum_NewEditDeleteSave.Save))
                                    logicUnit.StateController.State = StateEnum_NewEditDeleteSave.Save;
                                else
                                {
                                    MessageHelper.MessageHelper.ShowSaveFail(objNameNewEditDeleteSaves[iState]);
                                    return fDontCloseView();
                                }
                                return fCloseView();
                            case MessageBoxResult.No:
                                return fCloseView();
                            case MessageBoxResult.Cancel:
                                return fDontCloseView();
                        }
                    }
                }
            }
            if (stateSaveCancels != null && stateSaveCancels.Length > 0)
            {
                for (int iState = 0; iState < stateSaveCancels.Length; iState++)
                {
                    var logicUnit = stateSaveCancels[iState];
                    // Same prompt flow for SaveCancel units, which count as unsaved only in Edit.
                    // Null entries are skipped here.
                    if (logicUnit != null && logicUnit.StateController.IsInState(StateEnum_SaveCancel.Edit))
                    {
                        switch (MessageHelper.MessageHelper.ShowUnSaveWarning(objNameSaveCancels[iState]))
                        {
                            case MessageBoxResult.Yes:
                                if (logicUnit.StateController.CanEnterState(StateEnum_SaveCancel.Save))
                                    logicUnit.StateController.State = StateEnum_SaveCancel.Save;
                                else
                                {
                                    MessageHelper.MessageHelper.ShowSaveFail(objNameSaveCancels[iState]);
                                    return fDontCloseView();
                                }
                                return fCloseView();
                            case MessageBoxResult.No:
                                return fCloseView();
                            case MessageBoxResult.Cancel:
                                return fDontCloseView();
                        }
                    }
                }
            }
            // Reached when nothing is unsaved, or when every prompt gave a result the switches do
            // not handle: the view closes.
            return fCloseView();
        }
    }
}
