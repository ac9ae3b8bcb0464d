using System;
using System.Collections.Generic;
using System.Windows;

namespace Shared.ControlLocker
{
    /// <summary>
    /// Locks a control's children while leaving the excluded objects and types as they are.
    /// </summary>
    public interface IControlLocker
    {
        List<DependencyObject> ExcludeObjects { get; }
        List<Type> ExcludeTypes { get; }
        void Excluding(params object[] exc);
        void Including(params object[] exc);
        bool Locked { get; set; }
        void ResetLock();
        bool ChildrenIsEnabled { get; set; }
        /// <summary>
        /// Set the Control in the state Disable ! and disable all button  in the state!
        /// </summary>
        /// <param name="disable">is Disable State (TRUE), or Enable State (FALSE!)</param>
        void SetChildrenEnableState(bool disable);
    }
}
