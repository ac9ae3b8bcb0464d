/*
 * Common base of log viewer sources. Each source keeps an Entries collection for display and a
 * filter profile, and implements refresh and clear. GetCategories lists the names of the
 * registered categories.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Threading;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    [DebuggerStepThrough]
    internal abstract class LogViewerSourceBase
    {
        public readonly ObservableCollection<LogEntryViewItem> Entries = new ObservableCollection<LogEntryViewItem>();

        public LogFilterViewerProfile Profile = LogFilterViewerProfile.TryGetDefaultProfile();

        public abstract void RefreshSource();

        public abstract void ClearSource();
        public virtual string[] GetCategories()
        {
            string[] re;
            var mgr = LogManager.Instance;
            // Takes the manager's lock, as its Categories property requires, and copies the names
            // out so the caller gets a snapshot.
            lock (mgr)
            {
                re = (from one in mgr.Categories.Values select one.Name).ToArray();
            }

            return re;
        }
    }
}
