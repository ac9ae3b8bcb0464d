/*
 * Presents one category and storage pair of the log filter settings as a bindable cell. Every
 * property reads LogManager.Instance.FilterSettings afresh, keyed by nStorageId and the parent's
 * CategoryIndex, so no value is cached. Set and Reset write those settings and then raise
 * PropertyChanged for the derived properties so bound views re-read them.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
    class LogFilterStorageManagerDataCell : INotifyPropertyChanged
    {
        public readonly LogFilterStorageManagerDataItem parent;
        public readonly int nStorageId;
        
        public LogFilterStorageManagerDataCell(LogFilterStorageManagerDataItem parent, int nStorageId)
        {
            this.parent = parent;
            this.nStorageId = nStorageId;
        }

        /// <summary>
        /// A setting counts as defined only when an item exists and its Enabled has a value; Reset
        /// clears Enabled to null, which makes this false again.
        /// </summary>
        private bool IsDefined()
        {
            LogFilterStorageSettingsItem item = LogManager.Instance.FilterSettings.Get(nStorageId, parent.CategoryIndex, false);
            return (item != null && item.Enabled.HasValue);
        }
        public LogFilterStorageSettingsItem GetItem()
        {
            return LogManager.Instance.FilterSettings.Get(nStorageId, parent.CategoryIndex, true);
        }

        /// <summary>
        /// Shows the minimum priorities each followed by a plus, e.g. MinPriority Verbose and
        /// MinUserPriority 2 give "Verbose+, 2+"; a missing item, or Enabled null or false, gives
        /// "Disabled".
        /// </summary>
        public string Info
        {
            get
            {
                LogFilterStorageSettingsItem item = GetItem();
                return (item != null && item.Enabled.HasValue && item.Enabled.Value) ? string.Format("{0}+, {1}+", item.MinPriority, item.MinUserPriority) : "Disabled";
            }
        }      
        public string CategoryName
        {
            get
            {
                return parent.CategoryName;
            }
        }
        /// <summary>
        /// A negative storage id stands for the default storage; any other id indexes
        /// LogManager.Instance.Storages directly.
        /// </summary>
        public string StorageName
        {
            get
            {
                return (nStorageId < 0) ? "<Default Storage>" : LogManager.Instance.Storages[nStorageId].Name;
            }
        }

        public Visibility ResetVisibility
        {
            get 
            {
                return IsDefined() ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Brush TextColor
        {
            get
            {
                return IsDefined() ? System.Windows.Media.Brushes.Black : System.Windows.Media.Brushes.LightGray;
            }
        }

        public void Reset()
        {
            LogFilterStorageSettingsItem item = LogManager.Instance.FilterSettings.Get(nStorageId, parent.CategoryIndex, false);
            if(item!=null && item.Enabled.HasValue)
            {
                item.Enabled = null;
                NotifyChanges();
            }
        }

        /// <summary>
        /// Every property change raised by cellParent makes this cell re-raise its own three
        /// derived properties; the anonymous handler is never removed.
        /// </summary>
        public void InheritEvent(LogFilterStorageManagerDataCell cellParent)
        {
            cellParent.PropertyChanged += new PropertyChangedEventHandler(delegate(object sender, PropertyChangedEventArgs e) { NotifyChanges(); });
        }

        static readonly string[] arrsAllNotifyProperties = new string[]
        {
                "Info", "ResetVisibility", "TextColor"
        };
        private void NotifyChanges()
        {
            foreach (string sPropertyName in arrsAllNotifyProperties)
                NotifyChanges(sPropertyName);
        }
        public void NotifyChanges(string sPropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(sPropertyName));
        }

        /// <summary>
        /// Writes a new settings item rather than editing the existing one, then notifies so Info,
        /// ResetVisibility and TextColor refresh.
        /// </summary>
        public void Set(bool bEnabled, LogEntryPriority nMinPriority, int nMinUserPriority)
        {
            LogManager.Instance.FilterSettings.Set(new LogFilterStorageSettingsItem() { CategoryName = parent.CategoryIndex, LogStorageId = nStorageId, Enabled = bEnabled, MinPriority = nMinPriority, MinUserPriority = nMinUserPriority });
            NotifyChanges();
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
