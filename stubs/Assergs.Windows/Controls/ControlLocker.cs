// Stand-in for Assergs.Windows (ribbon and Office-style window library) by Assergs, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Shared.ControlLocker;

namespace Assergs.Windows.Controls
{
    /// <summary>
    /// Holds one child and keeps the lock state and the objects and types excluded from locking.
    /// </summary>
    public class ControlLocker : ContentControl, IControlLocker
    {
        public static readonly DependencyProperty LockedProperty =
            DependencyProperty.Register("Locked", typeof(bool), typeof(ControlLocker), new PropertyMetadata(false));

        public static readonly DependencyProperty ChildrenIsEnabledProperty =
            DependencyProperty.Register("ChildrenIsEnabled", typeof(bool), typeof(ControlLocker), new PropertyMetadata(true));

        private readonly List<DependencyObject> excludeObjects = new List<DependencyObject>();
        private readonly List<Type> excludeTypes = new List<Type>();

        public List<DependencyObject> ExcludeObjects { get { return excludeObjects; } }

        public List<Type> ExcludeTypes { get { return excludeTypes; } }

        public bool Locked
        {
            get { return (bool)GetValue(LockedProperty); }
            set { SetValue(LockedProperty, value); }
        }

        public bool ChildrenIsEnabled
        {
            get { return (bool)GetValue(ChildrenIsEnabledProperty); }
            set { SetValue(ChildrenIsEnabledProperty, value); }
        }

        public void Excluding(params object[] exc)
        {
            if (exc == null) return;
            foreach (object o in exc)
            {
                if (o is Type type)
                {
                    if (!excludeTypes.Contains(type)) excludeTypes.Add(type);
                }
                else if (o is DependencyObject obj)
                {
                    if (!excludeObjects.Contains(obj)) excludeObjects.Add(obj);
                }
            }
        }

        public void Including(params object[] exc)
        {
            if (exc == null) return;
            foreach (object o in exc)
            {
                if (o is Type type) excludeTypes.Remove(type);
                else if (o is DependencyObject obj) excludeObjects.Remove(obj);
            }
        }

        public void ResetLock()
        {
            Locked = false;
            ChildrenIsEnabled = true;
        }

        public void SetChildrenEnableState(bool disable)
        {
            ChildrenIsEnabled = !disable;
        }
    }
}
