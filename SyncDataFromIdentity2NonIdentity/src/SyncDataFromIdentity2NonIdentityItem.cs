/*
 * Describes one table to sync, keyed by the entity type T, and carries its run flags and progress
 * counters. Run_InsertUpdate and Run_Delete pass this item to the matching generic helper method
 * for T. Each property setter raises PropertyChanging directly on the setting thread. It then
 * queues PropertyChanged through ThreadHelper.Runner.RunInMainThread, so listeners receive the
 * changed event from that runner rather than from the thread that set the value.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
    public class SyncDataFromIdentity2NonIdentityItem<T> : INotifyPropertyChanged, ISyncDataFromIdentity2NonIdentityItem
        where T : class, new()
    {
        private String _ItemName;
        private bool _IsRun;
        private bool _Status;
        /// <summary>
        /// One shared instance with an empty property name is sent on every PropertyChanging, so
        /// handlers of that event cannot tell which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private long _TotalNumberRun;
        private long _TotalNumberRunCompleted;

        /// <summary>
        /// Taken from the type name without its namespace; for example, a T named Customer gives
        /// "Customer".
        /// </summary>
        public String TableName
        {
            get
            {
                return typeof(T).Name;
            }
        }
        public String ItemName
        {
            get { return _ItemName; }
            set {
                SendPropertyChanging();
                _ItemName = value;
                SendPropertyChanged("ItemName");
            }
        }

        public bool IsRun
        {
            get { return _IsRun; }
            set
            {
                SendPropertyChanging();
                _IsRun = value;
                SendPropertyChanged("IsRun");
            }
        }
        public bool Status
        {
            get { return _Status; }
            set {
                SendPropertyChanging();
                _Status = value;
                SendPropertyChanged("Status");
            }
        }
        public long TotalNumberRun
        {
            get { return _TotalNumberRun; }
            set
            {
                SendPropertyChanging();
                _TotalNumberRun = value;
                SendPropertyChanged("TotalNumberRun");
            }
        }

        public long TotalNumberRunCompleted
        {
            get { return _TotalNumberRunCompleted; }
            set
            {
                SendPropertyChanging();
                _TotalNumberRunCompleted = value;
                SendPropertyChanged("TotalNumberRunCompleted");
            }
        }

        /// <summary>
        /// The type argument selects the table, and this item is handed to the helper along with
        /// it.
        /// </summary>
        public void Run_InsertUpdate()
        {
            SyncDataFromIdentity2NonIdentityHelper.Identity2NonIdentity_InsertUpdate<T>(this);
        }
        
        public void Run_Delete()
        {
            SyncDataFromIdentity2NonIdentityHelper.Identity2NonIdentity_Delete<T>(this);
        }
        #region Notify-Property
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(String propertyName) {
            // The null check runs inside the delegate, so it sees the handlers attached when the
            // runner executes it, not when the value was set.
            ThreadHelper.Runner.RunInMainThread(() => {
                if ((this.PropertyChanged != null))
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            });
        }
        #endregion
    }
}
