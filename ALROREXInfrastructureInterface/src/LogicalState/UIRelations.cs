using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ALROREX.Infrastructure.Interface.LogicalState
{
    /// <summary>
    /// Lets a button (or menu item, or any element clicked with the mouse) set a cell to a state:
    /// the element is enabled while the cell can enter the state, and shows DisabledDisplay when
    /// it cannot. With ReverseStateWhenDone (the default), the cell goes back once the state has
    /// been entered, so every click is one pulse.
    /// </summary>
    [DebuggerStepThrough]
    public class CellInvoker : CellRelation, ICommand
    {
        public readonly ICell Cell;
        public readonly bool State;
        public readonly FrameworkElement Invoker;
        private Visibility disabledDisplay = Visibility.Visible;

        public CellInvoker(object Owner, ICell Cell, bool State, FrameworkElement Invoker, bool AutoGarbageCollected = true)
            : base(Owner, AutoGarbageCollected)
        {
            this.Cell = Cell;
            this.State = State;
            this.Invoker = Invoker;
            ReverseStateWhenDone = true;

            if (Invoker is ButtonBase)
                ((ButtonBase)Invoker).Command = this;
            else if (Invoker is MenuItem)
                ((MenuItem)Invoker).Command = this;
            else
            {
                Invoker.MouseLeftButtonUp += (s, e) => { if (CanExecute(null)) Execute(null); };
                CommandManager.RequerySuggested += RequerySuggested;
            }
            Invoker.IsEnabledChanged += (s, e) => ShowEnabled();
            AddHandler(Cell, null, null, (C, P) => { Requery(); return null; });
            Requery();
        }

        public override string NameSeed
        {
            get { return "CellInvoker"; }
        }

        public bool ReverseStateWhenDone { get; set; }

        /// <summary>
        /// The Visibility of the invoker while the cell cannot enter the state.
        /// </summary>
        public Visibility DisabledDisplay
        {
            get { return disabledDisplay; }
            set
            {
                disabledDisplay = value;
                ShowEnabled();
            }
        }

        private void RequerySuggested(object sender, EventArgs e)
        {
            Invoker.IsEnabled = CanExecute(null);
        }

        private void ShowEnabled()
        {
            Invoker.Visibility = Invoker.IsEnabled ? Visibility.Visible : disabledDisplay;
        }

        private static void Requery()
        {
            if (Application.Current != null)
                Application.Current.Dispatcher.BeginInvoke((Action)CommandManager.InvalidateRequerySuggested);
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return Cell.CanEnterState(State, null) && (Cell.State != State || Cell.ReEnterEnabled);
        }

        public void Execute(object parameter)
        {
            CellPath path = new CellPath(Invoker, "Invoked by " + Name);
            if (Cell.SetState(State, path) && ReverseStateWhenDone)
                Cell.EnterIfNotInState(!State, path);
        }
    }

    /// <summary>
    /// Shows the UI elements while every condition (a cell in a state) holds, and collapses them
    /// (or hides them, for a condition added with Hidden) otherwise.
    /// </summary>
    [DebuggerStepThrough]
    public class CellVisibilityLink : CellRelation
    {
        private readonly List<KeyValuePair<ICell, bool>> conditions = new List<KeyValuePair<ICell, bool>>();
        private readonly List<FrameworkElement> elements = new List<FrameworkElement>();
        private bool hidden;

        public CellVisibilityLink(object Owner, bool AutoGarbageCollected = true)
            : base(Owner, AutoGarbageCollected)
        {
        }

        public override string NameSeed
        {
            get { return "CellVisibilityLink"; }
        }

        public CellVisibilityLink AddCondition(bool Hidden, ICell Cell, bool State)
        {
            hidden |= Hidden;
            conditions.Add(new KeyValuePair<ICell, bool>(Cell, State));
            AddHandler(Cell, null, null, (C, P) => { Apply(); return null; });
            Apply();
            return this;
        }

        public CellVisibilityLink AddUIElements(params FrameworkElement[] Elements)
        {
            elements.AddRange(Elements);
            Apply();
            return this;
        }

        private void Apply()
        {
            Visibility visibility = conditions.All(c => c.Key.State == c.Value) ? Visibility.Visible
                : hidden ? Visibility.Hidden : Visibility.Collapsed;
            ActionItem.UIThreadCall(() =>
            {
                foreach (FrameworkElement element in elements)
                    element.Visibility = visibility;
            });
        }
    }
}
