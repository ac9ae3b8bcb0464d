using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Shared.ControlLocker;

namespace ALROREX.Infrastructure.Library.Controls
{
    /// <summary>
    /// Holds one part of a screen and locks its children: while an action runs (Locked) or while the
    /// part is out of edit mode (ChildrenIsEnabled false). The excluded objects and types keep their
    /// own state; the panels on the way to them stay enabled and only their other children are locked.
    /// </summary>
    public class ControlLocker : ContentControl, IControlLocker
    {
        public static readonly DependencyProperty ChildrenIsEnabledProperty =
            DependencyProperty.Register("ChildrenIsEnabled", typeof(bool), typeof(ControlLocker),
                new PropertyMetadata(true, (d, e) => ((ControlLocker)d).ApplyLock()));

        private readonly List<DependencyObject> _ExcludeObjects = new List<DependencyObject>();
        private readonly List<Type> _ExcludeTypes = new List<Type>();
        private bool _Locked;

        public ControlLocker()
        {
            Focusable = false;
            Loaded += (s, e) => ApplyLock();
        }

        public List<DependencyObject> ExcludeObjects { get { return _ExcludeObjects; } }

        public List<Type> ExcludeTypes { get { return _ExcludeTypes; } }

        /// <summary>
        /// Set by the action items that name this locker: true while their action runs.
        /// </summary>
        public bool Locked
        {
            get { return _Locked; }
            set
            {
                if (_Locked == value) return;
                _Locked = value;
                ApplyLock();
            }
        }

        public bool ChildrenIsEnabled
        {
            get { return (bool)GetValue(ChildrenIsEnabledProperty); }
            set { SetValue(ChildrenIsEnabledProperty, value); }
        }

        /// <summary>
        /// Adds objects (DependencyObject) or types (Type) the locker leaves as they are.
        /// </summary>
        public void Excluding(params object[] exc)
        {
            if (exc == null) return;
            foreach (object o in exc)
            {
                if (o is Type && !_ExcludeTypes.Contains((Type)o)) _ExcludeTypes.Add((Type)o);
                else if (o is DependencyObject && !_ExcludeObjects.Contains((DependencyObject)o)) _ExcludeObjects.Add((DependencyObject)o);
            }
            ApplyLock();
        }

        /// <summary>
        /// Takes objects or types out of the exclusions again, so the locker locks them with the rest.
        /// </summary>
        public void Including(params object[] exc)
        {
            if (exc == null) return;
            foreach (object o in exc)
            {
                if (o is Type) _ExcludeTypes.Remove((Type)o);
                else if (o is DependencyObject) _ExcludeObjects.Remove((DependencyObject)o);
            }
            ApplyLock();
        }

        public void ResetLock()
        {
            _Locked = false;
            ApplyLock();
        }

        /// <summary>
        /// Set the Control in the state Disable ! and disable all button  in the state!
        /// </summary>
        /// <param name="disable">is Disable State (TRUE), or Enable State (FALSE!)</param>
        public void SetChildrenEnableState(bool disable)
        {
            ChildrenIsEnabled = !disable;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            ApplyLock();
        }

        private void ApplyLock()
        {
            bool enabled = ChildrenIsEnabled && !_Locked;
            SetEnabled(Content as DependencyObject, enabled);
        }

        private bool IsExcluded(DependencyObject element)
        {
            return _ExcludeObjects.Contains(element) || _ExcludeTypes.Any(t => t.IsInstanceOfType(element));
        }

        private bool HoldsExcluded(DependencyObject element)
        {
            if (IsExcluded(element)) return true;
            return LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>().Any(HoldsExcluded);
        }

        private void SetEnabled(DependencyObject element, bool enabled)
        {
            if (element == null || IsExcluded(element)) return;
            // A disabled parent disables all it holds, so a part that holds an excluded object
            // stays enabled and its other children are set one by one.
            if (LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>().Any(HoldsExcluded))
            {
                if (element is UIElement) ((UIElement)element).IsEnabled = true;
                foreach (DependencyObject child in LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>().ToList())
                    SetEnabled(child, enabled);
            }
            else if (element is UIElement)
                ((UIElement)element).IsEnabled = enabled;
        }
    }
}
