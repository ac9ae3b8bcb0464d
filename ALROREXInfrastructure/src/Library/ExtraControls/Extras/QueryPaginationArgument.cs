/*
 * Routed event argument types that let handlers tell a wizard which WizardItem comes next, which
 * one is the summary step and where Finish leads. QueryFinishStepEventArgs keeps NextStep and
 * NextStepIndex in step with each other through the Items collection. Items must be set before
 * either setter is relied on.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras
{
    public class QueryNextStepEventArgs : System.Windows.RoutedEventArgs
    {
        private WizardItem _NextStep;
        public WizardItem NextStep
        {
            get { return _NextStep; }
            set { _NextStep = value; }
        }

        private WizardItem _PreviewNextStep;
        public WizardItem PreviewNextStep
        {
            get { return _PreviewNextStep; }
            set { _PreviewNextStep = value; }
        }

        public QueryNextStepEventArgs() : base() { }
        public QueryNextStepEventArgs(System.Windows.RoutedEvent routedEvent) : base(routedEvent) { }
    }

    public class QuerySummaryStepEventArgs : System.Windows.RoutedEventArgs
    {
        private WizardItem _SummaryStep;
        public WizardItem SummaryStep
        {
            get { return _SummaryStep; }
            set { _SummaryStep = value; }
        }

        public QuerySummaryStepEventArgs() : base() { }
        public QuerySummaryStepEventArgs(System.Windows.RoutedEvent routedEvent) : base(routedEvent) { }
    }

    public class QueryFinishStepEventArgs : System.Windows.RoutedEventArgs
    {
        private int _NextStepIndex;

        /// <summary>
        /// Only code in this assembly can set this. While it is null, assigning NextStep leaves
        /// NextStepIndex unchanged, and assigning NextStepIndex throws.
        /// </summary>
        internal System.Windows.Controls.ItemCollection Items = null;

        private WizardItem _NextStep = null;     // Be careful when assigning!!!

        public QueryFinishStepEventArgs() : base() { }
        public QueryFinishStepEventArgs(System.Windows.RoutedEvent routedEvent) : base(routedEvent) { }

        public WizardItem NextStep
        {
            get
            {
                return _NextStep;
            }
            set
            {
                _NextStep = value;
                // IndexOf gives -1 when the step is not in Items, for example when NextStep is
                // null.
                if (Items != null)
                    _NextStepIndex = Items.IndexOf(_NextStep);
            }
        }

        public int NextStepIndex
        {
            get
            {
                return _NextStepIndex;
            }
            set
            {
                _NextStepIndex = value;
                System.Diagnostics.Debug.Assert(Items != null && Items.Count > _NextStepIndex + 1, "Items is invalid!");

                // Debug.Assert runs only in debug builds, so in a release build an index outside
                // Items throws here.
                var item = Items[_NextStepIndex];

                System.Diagnostics.Debug.Assert(item is WizardItem, "Only Support for WizardItem");

                // The cast throws InvalidCastException if the item is not a WizardItem. When it
                // succeeds, both fields refer to the same step.
                _NextStep = (WizardItem)item;
            }
        }
    }
}
