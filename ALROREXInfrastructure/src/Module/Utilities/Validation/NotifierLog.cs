/*
 * Builds a PropertyChangeNotifier from _UE, _DP and _EH and disposes it in RemoveNotifier; the
 * static ActiveNotifier goes up once per construction and down once per removal, across all
 * instances.
 */
using System;
using System.Windows;
using ALROREX.Infrastructure.Module.Utilities.Dependency;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    class NotifierLog
    {
        private static int ActiveNotifier = 0;
        private PropertyChangeNotifier PC;

        public NotifierLog(DependencyProperty _DP, Type _Type, DependencyObject _UE, EventHandler _EH)
        {
            ActiveNotifier++;
            PC = new PropertyChangeNotifier(_UE, _DP, _EH);
        }
        public void RemoveNotifier()
        {
            ActiveNotifier--;
            if (PC != null)
                PC.Dispose();
        }
    }

}
