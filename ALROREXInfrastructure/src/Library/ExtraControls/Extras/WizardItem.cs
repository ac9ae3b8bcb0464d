/*
 * Defines a tab page that serves as one wizard step, plus an empty holder subclass for its cells.
 * The constructor creates the cell holder and attaches a handler block to each of the Back, Next,
 * Summary, Finish, Cancel and Last cells. Each block's predicate reads this step's dependency
 * properties together with the Last and Valid cells. Three bubbling routed events let ancestors
 * choose the next, summary or finish target: the next and summary raisers seed their arguments
 * from the current property and write back whatever a handler left, and the finish raiser returns
 * its arguments to the caller.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using ALROREX.Infrastructure.Interface.LogicalState;
using System.ComponentModel;
using ALROREX.Infrastructure.Interface;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras
{
    public class WizardItem : TabItem
    {
        public WizardItem()
        {
            // The handlers are attached during construction, so Cells is populated before markup
            // property setters or EndInit run.
            SetupLogic();
        }

        public override void EndInit()
        {
            // The new style is based on the application resource keyed by the TabItem type, so the
            // step looks like an ordinary tab. EndInit runs after markup attributes are applied,
            // so a Style set in markup is replaced here.
            Style = new Style(typeof(WizardItem), (Style)Application.Current.Resources[typeof(TabItem)]);
            base.EndInit();
        }

        void SetupLogic()
        {
            Cells = new WizardItem_Cells_Holder();

            //--Additional listener to wizard control button state change.
            Cells.Back.AddHandler(new CellHandlerBlockSlim(this, (cell, state, senderlog) => { return CanBack; }, null, null, WizardControl.actionTempStateCannotBeChanged, false, true) { Name = "CHB_WizardItem_Back" });
            
            // Next is enabled only when CanMoveNext is true, the Last cell cannot enter its true
            // state and the Valid cell can. For example, with IsLast set to true the Last
            // predicate returns true, so this block reports false.
            Cells.Next.AddHandler(new CellHandlerBlockSlim(this, (cell, state, senderlog) => { return CanMoveNext && !Cells.Last.CanEnterState(true) && Cells.Valid.CanEnterState(true); }, null, null, WizardControl.actionTempStateCannotBeChanged, false, true) { Name = "CHB_WizardItem_Next" });

            // Summary follows the same rule as Next, but it is gated by CanMoveSummary.
            Cells.Summary.AddHandler(new CellHandlerBlockSlim(this, (cell,state, senderlog) => { return CanMoveSummary && !Cells.Last.CanEnterState(true) && Cells.Valid.CanEnterState(true); }, null, null, WizardControl.actionTempStateCannotBeChanged, false, true) { Name = "CHB_WizardItem_Summary" });

            Cells.Finish.AddHandler(new CellHandlerBlockSlim(this, (cell, state, senderlog) =>
                {
                    var ret = CanFinish;

                    ret &= Cells.Valid.CanEnterState(true);
                    // The Last check applies only while Finish has at most one handler, i.e. this
                    // block alone. Once another handler is added, finishing no longer requires
                    // this step to be last, though CanFinish and Valid still apply.
                    if (((HandledCell)cell).Handlers.Count <= 1)
                        ret &= Cells.Last.CanEnterState(true);
                    return ret;

                }, null, null, 
                    WizardControl.actionTempStateCannotBeChanged, false, true) { Name = "CHB_WizardItem_Finish" });

            // Back and Cancel depend only on their own property, with no Valid or Last check.
            Cells.Cancel.AddHandler(new CellHandlerBlockSlim(this, (cell, state, senderlog) => { return CanCancel; }, null, null, WizardControl.actionTempStateCannotBeChanged, false, true) { Name = "CHB_WizardItem_Cancel" });

            //--Control state according its items.last and hosting WizardControl's can-move-next and can-move-summary
            Cells.Last.AddHandler(new CellHandlerBlockSlim(this, (cell, state, senderlog) => {
                // An explicit IsLast wins. When IsLast is null, the step counts as last only if
                // the Last cell has more than one handler: with one handler the result is false,
                // with two it is true.
                return IsLast.HasValue ? IsLast.Value : ((HandledCell)cell).Handlers.Count > 1; 
            }, null, null, null, false, true));
        }

        /// <summary>
        /// Assigned once in the constructor; the private setter keeps outside code from replacing
        /// the holder whose cells carry the handlers above.
        /// </summary>
        public WizardItem_Cells_Holder Cells { get; private set; }

        #region DependencyProperty

        /// <summary>
        /// default value is null. 
        /// true means for all step
        /// null: false for first and others are true. 
        /// desc: means this step is the last step.
        /// </summary>
        public static readonly DependencyProperty IsLastProperty =
            DependencyProperty.Register("IsLast", typeof(bool?), typeof(WizardItem), new UIPropertyMetadata(null));
        [Category("WizardItem")]
        public bool? IsLast
        {
            get { return (bool?)GetValue(IsLastProperty); }
            set{ SetValue(IsLastProperty, value); }
        }

        public static readonly DependencyProperty CanBackProperty =
            DependencyProperty.Register("CanBack", typeof(bool), typeof(WizardItem), new UIPropertyMetadata(true));
        [Category("WizardItem")]
        public bool CanBack
        {
            get { return (bool)GetValue(CanBackProperty); }
            set { SetValue(CanBackProperty, value); }
        }

        public static readonly DependencyProperty CanMoveNextProperty =
            DependencyProperty.Register("CanMoveNext", typeof(bool), typeof(WizardItem), new UIPropertyMetadata(true));
        [Category("WizardItem")]
        public bool CanMoveNext
        {
            get { return (bool)GetValue(CanMoveNextProperty); }
            set { SetValue(CanMoveNextProperty, value); }
        }

        public static readonly DependencyProperty CanMoveSummaryProperty =
            DependencyProperty.Register("CanMoveSummary", typeof(bool?), typeof(WizardItem), new UIPropertyMetadata(true));
        [Category("WizardItem")]
        public bool CanMoveSummary
        {
            get {
                return (bool)GetValue(CanMoveSummaryProperty);
            }
            set { SetValue(CanMoveSummaryProperty, value); }
        }

        public static readonly DependencyProperty CanFinishProperty =
            DependencyProperty.Register("CanFinish", typeof(bool), typeof(WizardItem), new UIPropertyMetadata(true));
        [Category("WizardItem")]
        public bool CanFinish
        {
            get { return (bool)GetValue(CanFinishProperty); }
            set { SetValue(CanFinishProperty, value); }
        }

        public static readonly DependencyProperty CanCancelProperty =
            DependencyProperty.Register("CanCancel", typeof(bool), typeof(WizardItem), new UIPropertyMetadata(true));
        [Category("WizardItem")]
        public bool CanCancel
        {
            get { return (bool)GetValue(CanCancelProperty); }
            set { SetValue(CanCancelProperty, value); }
        }

        /// <summary>
        /// NextStep and SummaryStep default to null and are overwritten by the query raisers after
        /// handlers run.
        /// </summary>
        public static readonly DependencyProperty NextStepProperty =
            DependencyProperty.Register("NextStep", typeof(WizardItem), typeof(WizardItem), new UIPropertyMetadata(null));
        [Category("WizardItem")]
        public WizardItem NextStep
        {
            get { return (WizardItem)GetValue(NextStepProperty); }
            set { SetValue(NextStepProperty, value); }
        }

        public static readonly DependencyProperty SummaryStepProperty =
            DependencyProperty.Register("SummaryStep", typeof(WizardItem), typeof(WizardItem), new UIPropertyMetadata(null));
        [Category("WizardItem")]
        public WizardItem SummaryStep
        {
            get { return (WizardItem)GetValue(SummaryStepProperty); }
            set { SetValue(SummaryStepProperty, value); }
        }

        #endregion DependencyProperty

        #region Event - QueryNextStep

        /// <summary>
        /// Holds the arguments of the most recent raise; a fresh instance is created on every
        /// raise.
        /// </summary>
        private QueryNextStepEventArgs _queryNextStepEventArgs;
        public static readonly RoutedEvent QueryNextStepEvent = EventManager.RegisterRoutedEvent(
            "QueryNextStep", RoutingStrategy.Bubble, typeof(QueryNextStepEventHandler),
            typeof(WizardItem) );

        public event QueryNextStepEventHandler QueryNextStep
        {
            add { AddHandler(QueryNextStepEvent, value); }
            remove { RemoveHandler(QueryNextStepEvent, value); }
        }

        private void RaiseQueryNextStepEvent()
        {
            // Raises with no preview step, so handlers see PreviewNextStep as null.
            RaiseQueryNextStepEvent(null);
        }

        internal void RaiseQueryNextStepEvent(WizardItem previewNextStep)
        {
            // The arguments start from the current NextStep, so a handler that leaves them alone
            // keeps it. Whatever remains after the bubble, including null, is written back to
            // NextStep.
            _queryNextStepEventArgs = new QueryNextStepEventArgs(QueryNextStepEvent);
            _queryNextStepEventArgs.NextStep = NextStep;
            _queryNextStepEventArgs.PreviewNextStep = previewNextStep;
            RaiseEvent(_queryNextStepEventArgs);
            NextStep = _queryNextStepEventArgs.NextStep;
        }

        #endregion Event

        #region Event - QuerySummaryStep

        private QuerySummaryStepEventArgs _querySummaryStepEventArgs;
        public static readonly RoutedEvent QuerySummaryStepEvent = EventManager.RegisterRoutedEvent(
            "QuerySummaryStep", RoutingStrategy.Bubble, typeof(QuerySummaryStepEventHandler),
            typeof(WizardItem));

        public event QuerySummaryStepEventHandler QuerySummaryStep
        {
            add { AddHandler(QuerySummaryStepEvent, value); }
            remove { RemoveHandler(QuerySummaryStepEvent, value); }
        }

        internal void RaiseQuerySummaryStepEvent()
        {
            // Uses the same seed-and-write-back pattern as the next-step query, without a preview
            // value.
            _querySummaryStepEventArgs = new QuerySummaryStepEventArgs(QuerySummaryStepEvent);
            _querySummaryStepEventArgs.SummaryStep = SummaryStep;
            RaiseEvent(_querySummaryStepEventArgs);
            SummaryStep = _querySummaryStepEventArgs.SummaryStep;
        }

        #endregion Event

        #region Event - QueryFinishStep

        private QueryFinishStepEventArgs _queryFinishStepEventArgs;
        public static readonly RoutedEvent QueryFinishStepEvent = EventManager.RegisterRoutedEvent(
            "QueryFinishStep", RoutingStrategy.Bubble, typeof(QueryFinishStepEventHandler),
            typeof(WizardItem));

        public event QueryFinishStepEventHandler QueryFinishStep
        {
            add { AddHandler(QueryFinishStepEvent, value); }
            remove { RemoveHandler(QueryFinishStepEvent, value); }
        }

        internal QueryFinishStepEventArgs RaiseQueryFinishStepEvent(ItemCollection items)
        {
            // Nothing is written back to this step. The caller reads the returned arguments, which
            // carry the given items and any values handlers placed on them.
            _queryFinishStepEventArgs = new QueryFinishStepEventArgs(QueryFinishStepEvent);
            _queryFinishStepEventArgs.Items = items;
            RaiseEvent(_queryFinishStepEventArgs);

            return _queryFinishStepEventArgs;
        }

        #endregion Event

    }

    /// <summary>
    /// Adds nothing to the inherited cells; each step builds its own instance in SetupLogic.
    /// </summary>
    public class WizardItem_Cells_Holder : WizardControl_Cells_Holder
    {
        public WizardItem_Cells_Holder()
        {
        }
    }
}
