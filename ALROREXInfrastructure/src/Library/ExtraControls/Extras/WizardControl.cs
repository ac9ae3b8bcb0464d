/*
 * Turns a TabControl into a step-by-step wizard: its items are cast to WizardItem and serve as the
 * steps, and its Back, Next, Summary, Finish and Cancel buttons are driven by cells. EndInit loads
 * the template, and the first OnApplyTemplate calls SetupLogic. SetupLogic gives each shared cell
 * a handler block, builds per-step CellSynchronizer lists that link the shared cells to each
 * item's own cells, and connects the template buttons through CellInvoker objects. Each selection
 * change activates the synchronizers at the new index, so the buttons follow the selected step's
 * cells. Navigation goes through MoveToStep, which keeps a StepsHistory of left indexes according
 * to MoveToPreviousStepMode; Next, Summary and Finish first raise query events whose arguments
 * handlers can use to pick the target step.
 */
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;

    using ALROREX.Infrastructure.Interface.LogicalState;

    public class WizardControl : System.Windows.Controls.TabControl
    {
        #region Private Members

        /// <summary>
        /// Arguments of the last raised query event, kept so the cell actions built in SetupLogic
        /// can read the chosen step after all handlers have run.
        /// </summary>
        private QueryNextStepEventArgs _QueryNextStepEventArgs;
        private QuerySummaryStepEventArgs _QuerySummaryStepEventArgs;
        private QueryFinishStepEventArgs _QueryFinishStepEventArgs;

        #endregion

        #region Cells

        /// <summary>
        /// Shared cells for the wizard as a whole; created in SetupLogic, so null until the
        /// template has been applied once.
        /// </summary>
        public WizardControl_Cells_Holder Cells { get; private set; }

        #endregion

        #region CTor

        /// <summary>
        /// Runs after XAML initialization. It derives the style from the application's TabControl
        /// style, replaces the template with the WizardControl entry of a resource dictionary
        /// loaded from a pack URI, and subscribes to Loaded before the base class finishes
        /// initialization.
        /// </summary>
        public override void EndInit()
        {
            Style = new Style(typeof(WizardControl), (Style)Application.Current.Resources[typeof(TabControl)]);

            var resourceDict = new ResourceDictionary();
            resourceDict.Source = new Uri("pack://application:,,,/Infrastructure.Module;component/Controls/WizardControl/WizardTemplate.xaml");
            Template = (ControlTemplate)resourceDict["WizardControl"];

            Loaded += new RoutedEventHandler(WizardControl_Loaded);

            base.EndInit();
        }

        #endregion

        #region Events

        #region Event Handlers

        /// <summary>
        /// Set once SetupLogic has run and once CellsInitialized has been raised; both flags keep
        /// their one-time work from repeating.
        /// </summary>
        private bool bSetupLogic = false;
        private bool bCellsInitializedEvent = false;
        /// <summary>
        /// Raises CellsInitialized at most once, and only on a Loaded that comes after SetupLogic.
        /// A Loaded raised before the template was applied is ignored, so the event waits for a
        /// later Loaded.
        /// </summary>
        private void WizardControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (bSetupLogic && IsLoaded && !bCellsInitializedEvent)
            {
                bCellsInitializedEvent = true;
                OnCellsInitializedEvent();
            }
        }

        #endregion

        #endregion

        #region OnApplyTemplate

        /// <summary>
        /// The flag makes SetupLogic run only for the first template application; later
        /// applications call only the base method and leave the cells and synchronizers as they
        /// were built.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (!bSetupLogic)
            {
                bSetupLogic = true;
                SetupLogic();
            }
        }

        #endregion

        #region SetupLogic

        /// <summary>
        /// Builds the wizard's cell logic once the template exists. Cells must exist before
        /// handlers and synchronizers are attached, and the invokers need the template buttons, so
        /// they come last. The two visibility calls at the end then push the current property
        /// values to the invokers just created.
        /// </summary>
        private void SetupLogic()
        {
            // Content assigned before the template existed was only stored; passing it again
            // places it into the shared-content panel.
            if (IsApplyingTemplate)
                OnSharedStepContentChanged(_SharedStepContent);

            // Binds the header text to SelectedItem.Header on this control, so the title follows
            // the selected step.
            if (TextBlock_Header != null)
                TextBlock_Header.SetBinding(TextBlock.TextProperty, new Binding(Selector.SelectedItemProperty.Name + "." + HeaderedContentControl.HeaderProperty.Name) { Source = this });

            Cells = new WizardControl_Cells_Holder();

            // Back is allowed only while there is history to return to, which MoveBack relies on
            // because it reads the last history entry. Refused state changes are marked handled by
            // actionTempStateCannotBeChanged.
            Cells.Back.AddHandler(new CellHandlerBlockSlim(this,
                (c                         ,state   ,senderlog ) => 
                {
                    return StepsHistory.Count > 0;
                },
                (c                         ,senderlog ) => 
                {
                    return (cPostStateChanged     ,state   ,postRevision ) =>
                        {
                            MoveBack();
                        };
                },
                null,
                actionTempStateCannotBeChanged,
                false,
                true) { Name = "CHB_Wizard_Shared_Back" });

            // Next is allowed when the Last cell cannot enter true and the Valid cell can. Its
            // action raises the next-step query and moves to the NextStep left in the arguments,
            // or one LeapStep forward when that is null.
            Cells.Next.AddHandler(new CellHandlerBlockSlim(this,
                (c,bFlag,senderlog) => 
                {
                    return !Cells.Last.CanEnterState(true) && Cells.Valid.CanEnterState(true);
                },
                (c                         ,senderlog ) => 
                {
                    return (cAfter     ,state   ,postRevision ) =>
                        {
                            OnQueryNextStep();
                            // Handlers of QueryNextStep can replace NextStep on the stored
                            // arguments; the value is read here, after the event has finished.
                            WizardItem nextStep = (_QueryNextStepEventArgs != null) ? _QueryNextStepEventArgs.NextStep : null;
                            MoveToStep(nextStep);
                        };
                },
                null,
                actionTempStateCannotBeChanged,
                false,
                true)
            { Name = "CHB_Wizard_Shared_Next" });


            // Summary adds three conditions to the Next conditions: the button is meant to be
            // shown, the selected step is not the last item, and the selected step has a
            // SummaryStep to jump to.
            Cells.Summary.AddHandler(new CellHandlerBlockSlim(this,
                (c,bFlag,senderlog) => 
                {
                    return SummaryButtonVisible && !Cells.Last.CanEnterState(true) && Cells.Valid.CanEnterState(true) && (SelectedIndex != Items.Count - 1) && SummaryStep_Current != null;
                },
                (c                         ,senderlog ) => 
                {
                    return (cPostStateChanged     ,state   ,postRevision ) =>
                        {
                            OnQuerySummaryStep();
                            // SummaryStep_Current is read again after the query events, which may
                            // have run handlers on the current step.
                            if(SummaryStep_Current != null)
                                MoveToStep(SummaryStep_Current);

                        };
                },
                null,
                actionTempStateCannotBeChanged,
                false,
                true)
            { Name = "CHB_Wizard_Shared_Summary" });

            // Finish has no first delegate. When the cell's State is true, the finish query is
            // raised and no follow-up action is returned. When it is false, the returned action
            // moves to the NextStep stored by that earlier query, so the query must have run
            // first.
            Cells.Finish.AddHandler(new CellHandlerBlockSlim(this,
                null,
                (cell        ,senderLog ) => 
                {
                    PostStateChanged result = null;

                    if (cell.State)
                        OnQueryFinishStep();
                    else if (!cell.State)
                        result = (cellPostStateChanged     ,state   ,revision ) =>
                            {
                                if (_QueryFinishStepEventArgs.NextStep != null)
                                    MoveToStep(_QueryFinishStepEventArgs.NextStep);
                            };
                    return result;
                },
                null,
                actionTempStateCannotBeChanged,
                false)
            { Name = "CHB_Wizard_Shared_Finish" });

            // Cancel has only the availability check, which follows CancelButtonVisible; no action
            // is attached here.
            Cells.Cancel.AddHandler(new CellHandlerBlockSlim(this,
                (cell        ,state   ,senderlog ) => CancelButtonVisible,
                null,
                null,
                actionTempStateCannotBeChanged,
                false,
                true) { Name = "CHB_Wizard_Shared_Cancel" });


            // One synchronizer list per shared cell, each holding one entry per current item;
            // Finish and Cancel are created with AutoReverse on. The lists are built from the
            // items present now, so the indexes used in OnActiveCurrentCSyn cover only these
            // items.
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList_Back, Cells.Back, (WizardItem wizardItem) => wizardItem.Cells.Back, CellsExclusiveConstraint_Back);
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList_Next, Cells.Next, (WizardItem wizardItem) => wizardItem.Cells.Next, CellsExclusiveConstraint_Next);
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList_Summary, Cells.Summary, (WizardItem wizardItem) => wizardItem.Cells.Summary, CellsExclusiveConstraint_Summary);
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList_Finish, Cells.Finish, (WizardItem wizardItem) => wizardItem.Cells.Finish, CellsExclusiveConstraint_Finish, true);
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList_Cancel, Cells.Cancel, (WizardItem wizardItem) => wizardItem.Cells.Cancel, CellsExclusiveConstraint_Cancel, true);
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList_Last, Cells.Last, (WizardItem wizardItem) => wizardItem.Cells.Last, CellsExclusiveConstraint_Last);
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList_Valid, Cells.Valid, (WizardItem wizardItem) => wizardItem.Cells.Valid, CellsExclusiveConstraint_Valid);

            // A second set for Back, Next and Summary links the false states of the shared cell
            // and each item's cell, without AutoReverse, TiedTogether or a constraint.
            Setup_Synchorize_WizardCell_WizardItemCells_False_False(CSynList_Back_False_False, Cells.Back, (WizardItem wizardItem) => wizardItem.Cells.Back);
            Setup_Synchorize_WizardCell_WizardItemCells_False_False(CSynList_Next_False_False, Cells.Next, (WizardItem wizardItem) => wizardItem.Cells.Next);
            Setup_Synchorize_WizardCell_WizardItemCells_False_False(CSynList_Summary_False_False, Cells.Summary, (WizardItem wizardItem) => wizardItem.Cells.Summary);



            // Each invoker ties a template button to its shared cell; the buttons are looked up by
            // name in the applied template.
            CI_Back = new CellInvoker(this, Cells.Back, true, Button_Back);
            CI_Next = new CellInvoker(this, Cells.Next, true, Button_Next);
            CI_Summary = new CellInvoker(this, Cells.Summary, true, Button_Summary);
            CI_Finish = new CellInvoker(this, Cells.Finish, true, Button_Finish);
            CI_Cancel = new CellInvoker(this, Cells.Cancel, true, Button_Cancel);

            OnCancelButtonVisibleChanged(CancelButtonVisible);
            OnSummaryButtonVisibleChanged(SummaryButtonVisible);
        }

        /// <summary>
        /// Passed as the refusal callback of every handler block here; it marks a refused state
        /// change as handled.
        /// </summary>
        internal static void actionTempStateCannotBeChanged(ICell cell, bool state, CellPath senderlog)
        {
            cell.StateChangeRefusedExceptionHasBeenHandled = true;
        }

        #endregion

        #region GetControlFromRootPanel

        /// <summary>
        /// Looks up a named element in the template's root. A non-null control argument makes it
        /// return null. Otherwise FindName on the root supplies the result, and null is returned
        /// when there is no root yet or no element of that name. The found element goes only into
        /// the local parameter, so the property getters search again on each call.
        /// </summary>
        private T GetControlFromRootPanel<T>(T control, string name) where T : FrameworkElement
        {
            if (control != null)
                return null;

            if (Root == null)
                return null;

            if ((control = (T)Root.FindName(name)) == null)
                return null;

            return control;
        }

        #endregion

        #region IsApplyingTemplate

        /// <summary>
        /// True once the template has produced a visual child; the class uses this to tell whether
        /// template parts can be looked up.
        /// </summary>
        private bool IsApplyingTemplate
        {
            get
            {
                return (VisualTreeHelper.GetChildrenCount(this) > 0);
            }
        }

        #endregion

        #region Root
        /// <summary>
        /// First visual child of the control, stored on the first access after the template is
        /// applied and returned from then on; null before that.
        /// </summary>
        private FrameworkElement Root
        {
            get
            {
                if (IsApplyingTemplate && _Root == null)
                    _Root = (FrameworkElement)VisualTreeHelper.GetChild(this, 0);
                return _Root;
            }
        }

        private FrameworkElement _Root = null;
        #endregion

        #region Wizard Items

        /// <summary>
        /// Selected tab as a WizardItem, or null when nothing is selected or the selected item is
        /// of another type.
        /// </summary>
        private WizardItem SelectedWizardItem
        {
            get
            {
                return SelectedItem as WizardItem;
            }
        }

        /// <summary>
        /// Indexes of steps that were left with history saving on, most recent last. MoveBack pops
        /// from the end, and MoveToStep trims or checks the list according to
        /// MoveToPreviousStepMode.
        /// </summary>
        private List<int> StepsHistory = new List<int>();

        /// <summary>
        /// Target of the Summary button: the selected step's SummaryStep, or null without a
        /// selected WizardItem.
        /// </summary>
        private WizardItem SummaryStep_Current
        {
            get
            {
                return (SelectedWizardItem != null) ? SelectedWizardItem.SummaryStep : null;
            }
        }
        #endregion
        #region Synchrs

        #region Setup_Synchorize_WizardCell_WizardItemCells

        /// <summary>
        /// Synchronizer lists indexed like Items, filled in SetupLogic.
        /// </summary>
        List<CellSynchronizer> CSynList_Back = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Back_False_False = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Next = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Next_False_False = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Summary = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Summary_False_False = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Finish = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Cancel = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Last = new List<CellSynchronizer>();
        List<CellSynchronizer> CSynList_Valid = new List<CellSynchronizer>();

        CellsExclusiveConstraint CellsExclusiveConstraint_Back = null;
        CellsExclusiveConstraint CellsExclusiveConstraint_Next = null;
        CellsExclusiveConstraint CellsExclusiveConstraint_Summary = null;
        CellsExclusiveConstraint CellsExclusiveConstraint_Finish = null;
        CellsExclusiveConstraint CellsExclusiveConstraint_Cancel = null;
        CellsExclusiveConstraint CellsExclusiveConstraint_Valid = null;
        CellsExclusiveConstraint CellsExclusiveConstraint_Last = null;

        /// <summary>
        /// Clears the list and creates one lightweight CellSynchronizer per item, from wizardCell
        /// in sourceState to the item's cell in targetState. It then tries to deactivate every
        /// synchronizer's on/off controller and adds each to a new CellsExclusiveConstraint. They
        /// start deactivated until OnActiveCurrentCSyn activates the one for the selected index.
        /// </summary>
        private void Setup_Synchorize_WizardCell_WizardItemCells(List<CellSynchronizer> CSynList, Cell wizardCell, bool sourceState, Func<WizardItem, Cell> getWizardItemCell, bool targetState, CellsExclusiveConstraint cellsExclusiveConstraint, bool autoReverse)
        {
            CSynList.Clear();
            foreach (WizardItem wizardItem in Items)
            {
                var o = new CellSynchronizer(this, wizardCell, sourceState, getWizardItemCell(wizardItem), targetState, CellSyncMode.LightWeightMode) { AutoReverse = autoReverse, TiedTogether = true };
                CSynList.Add(o);
            }
            cellsExclusiveConstraint = new CellsExclusiveConstraint(this);
            foreach (CellSynchronizer cs in CSynList)
            {
                cs.OnOffController.TryDeactive();
                cellsExclusiveConstraint.AddCells(cs.OnOffController);
            }

        }

        /// <summary>
        /// Shorthand with both states true.
        /// </summary>
        private void Setup_Synchorize_WizardCell_WizardItemCells(List<CellSynchronizer> CSynList, Cell wizardCell, Func<WizardItem, Cell> getWizardItemCell, CellsExclusiveConstraint cellsExclusiveConstraint, bool autoReverse)
        {
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList, wizardCell, true, getWizardItemCell, true, cellsExclusiveConstraint, autoReverse);
        }

        /// <summary>
        /// Shorthand with both states true and AutoReverse off.
        /// </summary>
        private void Setup_Synchorize_WizardCell_WizardItemCells(List<CellSynchronizer> CSynList, Cell wizardCell, Func<WizardItem, Cell> getWizardItemCell, CellsExclusiveConstraint cellsExclusiveConstraint)
        {
            Setup_Synchorize_WizardCell_WizardItemCells(CSynList, wizardCell, true, getWizardItemCell, true, cellsExclusiveConstraint, false);
        }

        /// <summary>
        /// Builds one false-to-false synchronizer per item; these controllers are left as created
        /// and are not added to a constraint.
        /// </summary>
        private void Setup_Synchorize_WizardCell_WizardItemCells_False_False(List<CellSynchronizer> CSynList, Cell wizardCell, Func<WizardItem, Cell> getWizardItemCell)
        {
            CSynList.Clear();
            foreach (WizardItem wizardItem in Items)
            {
                CSynList.Add(new CellSynchronizer(this, wizardCell, false, getWizardItemCell(wizardItem), false, CellSyncMode.LightWeightMode));
            }
        }

        #endregion

        #endregion

        #region move
        /// <summary>
        /// Distance moved when no explicit next step is given.
        /// </summary>
        private int LeapStep = 1;
        /// <summary>
        /// Moves LeapStep forward with history saving. It does nothing when that would pass the
        /// end; for example, index 4 of 5 items stays.
        /// </summary>
        private void MoveToNextStep()
        {
            if (SelectedIndex + LeapStep < Items.Count)
            {
                int i = SelectedIndex + +LeapStep;
                MoveToStep(i);
            }
        }

        /// <summary>
        /// Public entry that asks for the current index to be recorded in history, subject to the
        /// mode.
        /// </summary>
        public void MoveToStep(int index)
        {
            MoveToStep(index, true);
        }

        /// <summary>
        /// Precondition: StepsHistory is not empty. Pops the last entry and moves there without
        /// saving, so going back does not push the step being left.
        /// </summary>
        void MoveBack()
        {
            int Back_Index = StepsHistory[StepsHistory.Count - 1];
            StepsHistory.RemoveAt(StepsHistory.Count - 1);
            MoveToStep(Back_Index, false);
        }

        /// <summary>
        /// Decides, by MoveToPreviousStepMode, whether to move and whether to push the current
        /// SelectedIndex before changing it. The push happens before the selection changes, so
        /// history holds the step left, not the target.
        /// </summary>
        private void MoveToStep(int index, bool SaveToHistory)
        {
            bool bMove2AnotherStep = true;

            #region
            switch (MoveToPreviousStepMode)
            {
                case MoveToPreviousStepModeEnum.Deny:

                    #region MoveToPreviousStepModeEnum.Deny

                    // Deny refuses a target already in history and raises a debug assertion. For
                    // example, with history [0,1], selected 2 and target 1, both selection and
                    // history stay unchanged. MoveBack removes its target from history first, so
                    // it passes this check.
                    bMove2AnotherStep = !StepsHistory.Contains(index);
                    System.Diagnostics.Debug.Assert(bMove2AnotherStep, String.Format("MoveToPreviousStepMode is Deny, so can not Back to SelectedIndex = {0}\nChange to other mode, if you want go to this SelectedIndex", index));
                    
                    SaveToHistory &= bMove2AnotherStep;

                    #endregion

                    break;

                // AllowLoop: no check; the current index is pushed even if the target is already
                // in history.
                case MoveToPreviousStepModeEnum.AllowLoop:

                    break;

                case MoveToPreviousStepModeEnum.AutoBack:

                    #region MoveToPreviousStepModeEnum.AutoBack

                    // AutoBack: a saving move to a step already in history cuts history back to
                    // before that step. For example, with history [0,1,2], selected 3 and target
                    // 1, IndexOf gives 1, RemoveRange(1,2) leaves [0], nothing is pushed, and the
                    // selection becomes 1. Moves without saving, such as MoveBack, skip the check.
                    bool bNotInHistory = true;
                    if (SaveToHistory)
                        bNotInHistory = SaveToHistory &= !StepsHistory.Contains(index);

                    if (false == bNotInHistory)
                    {
                        int i_IndexOf = StepsHistory.IndexOf(index);
                        StepsHistory.RemoveRange(i_IndexOf ,StepsHistory.Count - i_IndexOf  );
                    }
                    #endregion

                    break;
            }
            #endregion


            if (SaveToHistory)
                StepsHistory.Add(SelectedIndex)  ;

            if (bMove2AnotherStep)
                SelectedIndex = index;
        }

        /// <summary>
        /// Controls revisiting earlier steps: Deny refuses steps already in history, AllowLoop
        /// records every move, and AutoBack truncates history when a recorded step is revisited.
        /// </summary>
        public enum MoveToPreviousStepModeEnum
        {
            Deny,
            AllowLoop,
            AutoBack
        }

        /// <summary>
        /// A null step means next by LeapStep; otherwise the item's index is used with history
        /// saving. Membership in Items is asserted only in debug builds.
        /// </summary>
        public void MoveToStep(WizardItem wizardItem)
        {
            if (wizardItem == null)
                MoveToNextStep();
            else
            {
                System.Diagnostics.Debug.Assert(Items.Contains(wizardItem));
                int i = Items.IndexOf(wizardItem);
                MoveToStep(i);
            }
        }

        #endregion

        #region overrides
        /// <summary>
        /// The synchronizer lists exist only after SetupLogic, so selection changes before that
        /// skip activation.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            if (bSetupLogic)
                OnActiveCurrentCSyn(e);
 
        }

        /// <summary>
        /// With items present, an empty selection is replaced by the first step, which raises
        /// another selection change that does the activation. Otherwise the seven synchronizers at
        /// SelectedIndex are activated so the shared cells follow the new step.
        /// </summary>
        void OnActiveCurrentCSyn(SelectionChangedEventArgs e)
        {
            if ( Items.Count > 0  )
            {
                #region 
                if (SelectedIndex < 0)
                    this.SelectedIndex = 0;
                else 
                {
                    CSynList_Back[SelectedIndex].OnOffController.TryActive();
                    CSynList_Next[SelectedIndex].OnOffController.TryActive();
                    CSynList_Summary[SelectedIndex].OnOffController.TryActive();
                    CSynList_Finish[SelectedIndex].OnOffController.TryActive();
                    CSynList_Cancel[SelectedIndex].OnOffController.TryActive();
                    CSynList_Last[SelectedIndex].OnOffController.TryActive();
                    CSynList_Valid[SelectedIndex].OnOffController.TryActive();
                }

                #endregion
            }
        }


        #endregion

        #region RaiseQueryNextStepEvent

        /// <summary>
        /// The default preview is the following item, replaced by the selected item's own NextStep
        /// when that is set. For example, selected 2 of 5 with no NextStep gives item 3 as
        /// PreviewNextStep and a null NextStep, so Next falls back to MoveToNextStep. The step's
        /// own query event runs before the routed one. The arguments read
        /// SelectedWizardItem.NextStep, so a selected WizardItem is required.
        /// </summary>
        private void RaiseQueryNextStepEvent()
        {
            WizardItem nextStep = null;
            if (Items.Count > SelectedIndex + 1) 
                nextStep =  (WizardItem)Items[SelectedIndex + 1];
            
            if (SelectedWizardItem != null)
            {
                if (SelectedWizardItem.NextStep != null)
                    nextStep = SelectedWizardItem.NextStep;

                SelectedWizardItem.RaiseQueryNextStepEvent(nextStep);
            }

            _QueryNextStepEventArgs = new QueryNextStepEventArgs(QueryNextStepEvent) { NextStep = SelectedWizardItem.NextStep, PreviewNextStep = nextStep };

            RaiseEvent(_QueryNextStepEventArgs);
        }

        /// <summary>
        /// Invokers created in SetupLogic; null before it.
        /// </summary>
        private CellInvoker CI_Back { get; set; }

        private CellInvoker CI_Next { get; set; }

        private CellInvoker CI_Summary { get; set; }

        private CellInvoker CI_Finish { get; set; }

        private CellInvoker CI_Cancel { get; set; }

        #endregion

        #region RaiseQuerySummaryStepEvent

        /// <summary>
        /// Raises the selected step's summary query, then the routed QuerySummaryStep; the stored
        /// arguments carry no step of their own.
        /// </summary>
        private void RaiseQuerySummaryStepEvent()
        {

            if (SelectedWizardItem != null)
            {
                SelectedWizardItem.RaiseQuerySummaryStepEvent();
            }

            _QuerySummaryStepEventArgs = new QuerySummaryStepEventArgs(QuerySummaryStepEvent);

            RaiseEvent(_QuerySummaryStepEventArgs);
        }

        #endregion

        #region RaiseQueryFinishStepEvent

        /// <summary>
        /// The selected step produces the finish arguments from Items. Their NextStep is copied
        /// into the routed arguments, whose handlers may change it before the Finish action reads
        /// it. _QFSea is dereferenced directly, so a selected WizardItem is required.
        /// </summary>
        private void RaiseQueryFinishStepEvent()
        {
            QueryFinishStepEventArgs _QFSea = null;
            if (SelectedWizardItem != null)
                _QFSea = SelectedWizardItem.RaiseQueryFinishStepEvent(Items);

            _QueryFinishStepEventArgs = new QueryFinishStepEventArgs(QueryFinishStepEvent) { NextStep = _QFSea.NextStep, Items = Items };


            RaiseEvent(_QueryFinishStepEventArgs);
        }
        #endregion
        #region Raise/Cause/Handle Event

        #region RoutedEvent

        #region QueryNextStep

        /// <summary>
        /// Bubbling routed event, so handlers on ancestors of the wizard can choose the next step.
        /// </summary>
        public static readonly RoutedEvent QueryNextStepEvent = EventManager.RegisterRoutedEvent("QueryNextStep", RoutingStrategy.Bubble, typeof(QueryNextStepEventHandler), typeof(WizardControl));

        protected void OnQueryNextStep()
        {
            RaiseQueryNextStepEvent();
        }


        public event QueryNextStepEventHandler QueryNextStep { add { this.AddHandler(QueryNextStepEvent, value); } remove { this.RemoveHandler(QueryNextStepEvent, value); } }

        #endregion

        #region QuerySummaryStep

        public static readonly RoutedEvent QuerySummaryStepEvent = EventManager.RegisterRoutedEvent("QuerySummaryStep", RoutingStrategy.Bubble, typeof(QuerySummaryStepEventHandler), typeof(WizardControl));

        protected void OnQuerySummaryStep()
        {
            RaiseQuerySummaryStepEvent();
        }

        public event QuerySummaryStepEventHandler QuerySummaryStep { add { this.AddHandler(QuerySummaryStepEvent, value); } remove { this.RemoveHandler(QuerySummaryStepEvent, value); } }

        #endregion

        #region QueryFinishStep

        public static readonly RoutedEvent QueryFinishStepEvent = EventManager.RegisterRoutedEvent("QueryFinishStep", RoutingStrategy.Bubble, typeof(QueryFinishStepEventHandler), typeof(WizardControl));

        protected void OnQueryFinishStep()
        {
            RaiseQueryFinishStepEvent();
        }

        public event QueryFinishStepEventHandler QueryFinishStep { add { this.AddHandler(QueryFinishStepEvent, value); } remove { this.RemoveHandler(QueryFinishStepEvent, value); } }

        #endregion

        #region CellsInitialized

        /// <summary>
        /// Raised once, on the first Loaded after the cells are built. It uses Direct routing, so
        /// only handlers on this control receive it.
        /// </summary>
        public event EventHandler CellsInitialized { add { AddHandler(CellsInitializedEvent, value); } remove { RemoveHandler(CellsInitializedEvent, value); } }

        protected void OnCellsInitializedEvent()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(CellsInitializedEvent);
            RaiseEvent(newEventArgs);
        }

        public static readonly RoutedEvent CellsInitializedEvent = EventManager.RegisterRoutedEvent("CellsInitialized", RoutingStrategy.Direct, typeof(EventHandler), typeof(WizardControl));

        #endregion

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Default is Deny.
        /// </summary>
        [Category("WizardControl")]
        public MoveToPreviousStepModeEnum MoveToPreviousStepMode
        {
            get { return (MoveToPreviousStepModeEnum)GetValue(MoveToPreviousStepModeProperty); }
            set { SetValue(MoveToPreviousStepModeProperty, value); }
        }

        public static readonly DependencyProperty MoveToPreviousStepModeProperty =
            DependencyProperty.Register("MoveToPreviousStepMode", typeof(MoveToPreviousStepModeEnum), typeof(WizardControl), new UIPropertyMetadata(MoveToPreviousStepModeEnum.Deny));

        /// <summary>
        /// Header display choices; only Title is read here, by the converter below.
        /// </summary>
        public enum ShowHeaderModeEnum
        {
            Tab,
            Title,
            None,
        }
        [Category("WizardControl")]
        public ShowHeaderModeEnum ShowHeaderMode
        {
            get { return (ShowHeaderModeEnum)GetValue(ShowHeaderModeProperty); }
            set { SetValue(ShowHeaderModeProperty, value); }
        }
        /// <summary>
        /// Default is None; the change callback does nothing.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderModeProperty =
            DependencyProperty.Register("ShowHeaderMode", typeof(ShowHeaderModeEnum), typeof(WizardControl), new UIPropertyMetadata(ShowHeaderModeEnum.None,
                (sender, e) =>
                {

                }));

        /// <summary>
        /// Values set through the dependency property, such as styles, bindings and XAML
        /// attributes, bypass the CLR setter. The callback therefore re-assigns the value through
        /// the setter to reach OnCancelButtonVisibleChanged; storing an equal value does not call
        /// the callback again.
        /// </summary>
        public static readonly DependencyProperty CancelButtonVisibleProperty =
                    DependencyProperty.Register("CancelButtonVisible", typeof(Boolean), typeof(WizardControl), new UIPropertyMetadata(true,
                        (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
                        {
                            var wc = (sender as WizardControl);
                            wc.CancelButtonVisible = wc.CancelButtonVisible;
                        }));

        [Category("WizardControl")]
        public bool CancelButtonVisible
        {
            get { return (bool)GetValue(CancelButtonVisibleProperty); }
            set
            {
                SetValue(CancelButtonVisibleProperty, value);
                OnCancelButtonVisibleChanged(value);
            }
        }
        /// <summary>
        /// Shows or collapses the Cancel button's disabled display once the template exists.
        /// SetupLogic calls it at the end so CI_Cancel picks up the current value.
        /// </summary>
        protected virtual void OnCancelButtonVisibleChanged(bool newValue)
        {
            if (IsApplyingTemplate)
                CI_Cancel.DisabledDisplay = newValue ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Same re-assignment pattern as CancelButtonVisibleProperty, routing any change to
        /// OnSummaryButtonVisibleChanged.
        /// </summary>
        public static readonly DependencyProperty SummaryButtonVisibleProperty =
            DependencyProperty.Register("SummaryButtonVisible", typeof(bool), typeof(WizardControl), new UIPropertyMetadata(true,
                (DependencyObject sender, DependencyPropertyChangedEventArgs e) =>
                {
                    var wc = (sender as WizardControl);
                    wc.SummaryButtonVisible = wc.SummaryButtonVisible;
                }));

        /// <summary>
        /// Also part of the Summary cell's availability check.
        /// </summary>
        [Category("WizardControl")]
        public bool SummaryButtonVisible
        {
            get { return (bool)GetValue(SummaryButtonVisibleProperty); }
            set
            {
                SetValue(SummaryButtonVisibleProperty, value);
                OnSummaryButtonVisibleChanged(value);
            }
        } 
        protected virtual void OnSummaryButtonVisibleChanged(bool newValue)
        {
            if (IsApplyingTemplate)
                CI_Summary.DisabledDisplay = newValue ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The setter goes through OnSharedStepContentChanged, which moves the element in the
        /// template panel.
        /// </summary>
        public FrameworkElement SharedStepContent { get { return _SharedStepContent; } set { OnSharedStepContentChanged(value); } }
        /// <summary>
        /// With a template, swaps the old element for the new one in the shared-content panel.
        /// Without one, it only stores the element, and SetupLogic adds it later. Null removes the
        /// old element and adds nothing.
        /// </summary>
        protected virtual void OnSharedStepContentChanged(FrameworkElement newSharedStepContent)
        {
            if (IsApplyingTemplate)
            {
                if (_SharedStepContent != null)
                    DockPanel_SharedContent.Children.Remove(_SharedStepContent);

                if (newSharedStepContent != null)
                    DockPanel_SharedContent.Children.Add(newSharedStepContent);
            }

            _SharedStepContent = newSharedStepContent;
        }
        private FrameworkElement _SharedStepContent = null;

        #endregion

        #region Template Parts

        /// <summary>
        /// Looked up under the name DockPanel_ShareContent in the template.
        /// </summary>
        private DockPanel DockPanel_SharedContent
        {
            get
            {
                return GetControlFromRootPanel(_DockPanel_SharedContent, "DockPanel_ShareContent");
            }
        }

        private DockPanel _DockPanel_SharedContent = null;

        /// <summary>
        /// Template buttons are found by name on each read; null before the template is applied.
        /// </summary>
        public Button Button_Back
        {
            get
            {
                return GetControlFromRootPanel(_Button_Back, "Button_Back");
            }
        }

        private Button _Button_Back = null;

        public Button Button_Next
        {
            get
            {
                return GetControlFromRootPanel(_Button_Next, "Button_Next");
            }
        }

        private Button _Button_Next = null;

        public Button Button_Summary
        {
            get
            {
                return GetControlFromRootPanel(_Button_Summary, "Button_Summary");
            }
        }

        private Button _Button_Summary = null;

        public Button Button_Finish
        {
            get
            {
                return GetControlFromRootPanel(_Button_Finish, "Button_Finish");
            }
        }

        private Button _Button_Finish = null;

        public Button Button_Cancel
        {
            get
            {
                return GetControlFromRootPanel(_Button_Cancel, "Button_Cancel");
            }
        }

        private Button _Button_Cancel = null;

        public TextBlock TextBlock_Header
        {
            get
            {
                return GetControlFromRootPanel(_TextBlock_Header, "TextBlock_Header");
            }
        }

        private TextBlock _TextBlock_Header = null;

        #endregion
        #region demo convertor
        /// <summary>
        /// Visible only for ShowHeaderModeEnum.Title, Collapsed for Tab and None; a value that is
        /// not that enum makes the cast throw. Conversion is one-way only.
        /// </summary>
        class TextBlock_Header_VisibilityConverter : System.Windows.Data.IValueConverter
        {
            #region IValueConverter Members

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                var showHeaderMode = (WizardControl.ShowHeaderModeEnum)value;


                return showHeaderMode == ShowHeaderModeEnum.Title ? Visibility.Visible : Visibility.Collapsed;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }

            #endregion
        }
        #endregion
    }
}
