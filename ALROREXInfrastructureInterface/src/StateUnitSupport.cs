using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ALROREX.Infrastructure.Interface
{
    /// <summary>
    /// The valid states of a StateUnit: the public static readonly fields of type T that the
    /// derived class declares.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class StateEnum<T>
    {
        public IEnumerable<T> GetValues()
        {
            return GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(f => f.FieldType == typeof(T) && f.IsInitOnly)
                .Select(f => (T)f.GetValue(null))
                .ToArray();
        }
    }

    /// <summary>
    /// A state unit seen without its state type.
    /// </summary>
    public interface IUntyped_StateUnit
    {
        string Name { get; }
        object Untyped_State { get; }
        bool StateLocked { get; }
        bool ReEnterEnabled { get; set; }
        ThreadSafeList<Func<IUntyped_StateUnit, object, bool>> Untyped_CanEnterStateCheckers { get; }
        event Action<IUntyped_StateUnit, object> Untyped_OnStateChanging;
        event Action<IUntyped_StateUnit> Untyped_OnStateChanged;
        event Action<IUntyped_StateUnit, object> Untyped_OnStateCanceled;
        bool Untyped_TryEnter(object state);
        void Untyped_ChangeStateTo(object state);
        bool Untyped_CanEnterState(object state);
        bool Untyped_IsInState(params object[] _states);
        bool Untyped_IsValidState(object state);
    }

    public interface IStateUnit<T> where T : IComparable
    {
        T State { get; set; }
        T LastState { get; }
        bool CanEnterState(T destinedState);
        bool TryEnter(T state);
        bool IsInState(params T[] _states);
        void AddStateQueue(params T[] _States);
        event Action<StateUnit<T>> StateChanged;
    }

    /// <summary>
    /// Writes what a state unit does to the debug output, when enabled.
    /// </summary>
    [DebuggerStepThrough]
    public sealed class StateUnitDebugger : IDisposable
    {
        private static int lastID = new Random().Next(1000, 9000);
        private readonly bool enabled;

        public StateUnitDebugger(bool DebugEnabled)
        {
            enabled = DebugEnabled;
            if (enabled)
                Debug.Indent();
        }

        /// <summary>A number not given before, to name unnamed state units.</summary>
        public static int RandomID()
        {
            return Interlocked.Increment(ref lastID);
        }

        public void Output(object Sender, string Message)
        {
            if (enabled)
            {
                IUntyped_StateUnit unit = Sender as IUntyped_StateUnit;
                Debug.Write((unit != null ? unit.Name : Convert.ToString(Sender)) + ": " + Message);
            }
        }

        public void Dispose()
        {
            if (enabled)
                Debug.Unindent();
        }
    }

    public enum StateUnitSyncMode
    {
        /// <summary>The target follows the source.</summary>
        Normal,
        /// <summary>The target follows the source.</summary>
        OneWay,
        /// <summary>Each follows the other.</summary>
        Synsame,
    }

    /// <summary>
    /// When the source unit enters SourceState, the target unit is moved to TargetState (and, with
    /// Synsame, the other way round as well).
    /// </summary>
    [DebuggerStepThrough]
    public class StateUnitSynchronizer
    {
        public readonly IUntyped_StateUnit Source;
        public readonly object SourceState;
        public readonly IUntyped_StateUnit Target;
        public readonly object TargetState;
        public readonly StateUnitSyncMode SyncMode;

        public StateUnitSynchronizer(IUntyped_StateUnit Source, object SourceState, IUntyped_StateUnit Target, object TargetState, StateUnitSyncMode SyncMode = StateUnitSyncMode.Normal)
        {
            this.Source = Source;
            this.SourceState = SourceState;
            this.Target = Target;
            this.TargetState = TargetState;
            this.SyncMode = SyncMode;
            Source.Untyped_OnStateChanged += su => Follow(su, SourceState, Target, TargetState);
            if (SyncMode == StateUnitSyncMode.Synsame)
                Target.Untyped_OnStateChanged += su => Follow(su, TargetState, Source, SourceState);
        }

        private static void Follow(IUntyped_StateUnit changed, object watchedState, IUntyped_StateUnit other, object otherState)
        {
            if (changed.Untyped_IsInState(watchedState) && !other.Untyped_IsInState(otherState))
                other.Untyped_TryEnter(otherState);
        }
    }

    /// <summary>
    /// The constrained unit may enter its constrained states only while the constraint unit is in
    /// one of the constraint states.
    /// </summary>
    [DebuggerStepThrough]
    public class StateUnitConstraint
    {
        private readonly List<object> constraintStates = new List<object>();
        private readonly List<object> constraintedStates = new List<object>();
        public readonly IUntyped_StateUnit Constrained;
        public readonly IUntyped_StateUnit Constraint;

        public StateUnitConstraint(IUntyped_StateUnit Constrained, IUntyped_StateUnit Constraint)
        {
            this.Constrained = Constrained;
            this.Constraint = Constraint;
            Constrained.Untyped_CanEnterStateCheckers.Add(CanEnter);
        }

        /// <summary>States of the constraint unit.</summary>
        public StateUnitConstraint AddConstraintStates(params object[] States)
        {
            constraintStates.AddRange(States);
            return this;
        }

        /// <summary>States of the constrained unit.</summary>
        public StateUnitConstraint AddConstraintedStates(params object[] States)
        {
            constraintedStates.AddRange(States);
            return this;
        }

        private bool CanEnter(IUntyped_StateUnit unit, object destinedState)
        {
            if (!constraintedStates.Any(s => s.Equals(destinedState)))
                return true;
            return Constraint.Untyped_IsInState(constraintStates.ToArray());
        }
    }

    /// <summary>
    /// Shows an element while a state unit is in a state, and collapses it otherwise.
    /// </summary>
    [DebuggerStepThrough]
    public class StateUnitVisibilityLink
    {
        public readonly IUntyped_StateUnit StateUnit;
        public readonly UIElement Element;
        public readonly object VisibleState;

        public StateUnitVisibilityLink(IUntyped_StateUnit StateUnit, UIElement Element, object VisibleState)
        {
            this.StateUnit = StateUnit;
            this.Element = Element;
            this.VisibleState = VisibleState;
            StateUnit.Untyped_OnStateChanged += su => Apply();
            Apply();
        }

        private void Apply()
        {
            Visibility visibility = StateUnit.Untyped_IsInState(VisibleState) ? Visibility.Visible : Visibility.Collapsed;
            ActionItem.UIThreadCall(() => Element.Visibility = visibility);
        }
    }

    /// <summary>
    /// Lets buttons (or menu items) move a state unit to TargetState: they are enabled while the
    /// unit can enter it and show DisabledDisplay when it cannot.
    /// </summary>
    [DebuggerStepThrough]
    public class StateUnitInvoker<T> : ICommand where T : IComparable
    {
        private readonly List<FrameworkElement> controls = new List<FrameworkElement>();
        private Visibility disabledDisplay;
        private T targetState;

        public StateUnitInvoker(object parent, StateUnit<T> stateController, T destinedState, object ownerTag, Visibility disabled_Display, FrameworkElement uiSource)
            : this(parent, stateController, true, destinedState, disabled_Display, uiSource)
        {
            OwnerTag = ownerTag;
        }

        public StateUnitInvoker(object main, StateUnit<T> _StateUnit, bool bDefinedState, T State, Visibility VisibleFlags, params FrameworkElement[] Controls)
        {
            Owner = main;
            StateController = _StateUnit;
            targetState = State;
            disabledDisplay = VisibleFlags;
            AllowFinishState = true;
            StateController.StateChanged += su => Requery();
            foreach (FrameworkElement control in Controls)
            {
                if (control == null)
                    continue;
                controls.Add(control);
                if (control is ButtonBase)
                    ((ButtonBase)control).Command = this;
                else if (control is MenuItem)
                    ((MenuItem)control).Command = this;
                FrameworkElement shown = control;
                shown.IsEnabledChanged += (s, e) => shown.Visibility = shown.IsEnabled ? Visibility.Visible : disabledDisplay;
            }
        }

        public object Owner { get; private set; }
        public object OwnerTag { get; private set; }
        public string Name { get; set; }
        public StateUnit<T> StateController { get; private set; }

        /// <summary>
        /// The Visibility of the controls while the unit cannot enter TargetState.
        /// </summary>
        public Visibility DisabledDisplay
        {
            get { return disabledDisplay; }
            set
            {
                disabledDisplay = value;
                foreach (FrameworkElement control in controls)
                    control.Visibility = control.IsEnabled ? Visibility.Visible : disabledDisplay;
            }
        }

        /// <summary>
        /// The state the controls move the unit to.
        /// </summary>
        public T TargetState
        {
            get { return targetState; }
            set
            {
                targetState = value;
                Requery();
            }
        }

        /// <summary>
        /// When false, the controls are disabled while the unit is in TargetState.
        /// </summary>
        public bool AllowFinishState { get; set; }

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
            if (!AllowFinishState && StateController.State.Equals(targetState))
                return false;
            return StateController.CanEnterState(targetState);
        }

        public void Execute(object parameter)
        {
            StateController.TryEnter(targetState);
        }
    }
}
