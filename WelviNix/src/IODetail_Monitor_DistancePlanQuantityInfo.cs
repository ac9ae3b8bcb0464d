/*
 * A LINQ to SQL entity for one table row that holds a monitor status code, its text and a note,
 * tied to a parent IODetailInfo through IODetailId, and also serializable as a data contract. Each
 * scalar setter does nothing when the value is unchanged; otherwise it raises PropertyChanging
 * before storing and PropertyChanged after, so change trackers see both the old and new state. The
 * IODetailInfo setter keeps both sides of the link in step: it moves this row between the parents'
 * child collections and copies the parent's key. Construction and deserialization both run
 * Initialize, so the association starts empty either way.
 */
namespace WelviNix
{
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    [Table(Name="dbo.IODetail_Monitor_DistancePlanQuantity"), DataContract]
    public class IODetail_Monitor_DistancePlanQuantityInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private PropertyChangingEventHandler PropertyChangingEvent;
        private PropertyChangedEventHandler PropertyChangedEvent;
        private long _Id;
        private long _IODetailId;
        private int _MonitorStatus;
        private string _MonitorStatusText;
        private string _Note;
        private EntityRef<IODetailInfo> _IODetailInfo;
        /// <summary>
        /// One shared instance with an empty property name, passed on every changing notification,
        /// so listeners are not told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        public IODetail_Monitor_DistancePlanQuantityInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database assigns this identity value, and AutoSync.OnInsert reads it back into the
        /// object after an insert; callers normally leave it unset.
        /// </summary>
        [Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never), DataMember(Order=1)]
        public long Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [Column(Storage="_IODetailId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never), DataMember(Order=2)]
        public long IODetailId
        {
            get
            {
                return this._IODetailId;
            }
            set
            {
                if (this._IODetailId != value)
                {
                    // Once a parent is loaded or assigned, the key can only change by assigning
                    // IODetailInfo. Setting it directly here would make the key disagree with the
                    // referenced entity, so it throws.
                    if (this._IODetailInfo.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IODetailId = value;
                    this.SendPropertyChanged("IODetailId");
                }
            }
        }

        [DataMember(Order=3), Column(Storage="_MonitorStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int MonitorStatus
        {
            get
            {
                return this._MonitorStatus;
            }
            set
            {
                if (this._MonitorStatus != value)
                {
                    this.SendPropertyChanging();
                    this._MonitorStatus = value;
                    this.SendPropertyChanged("MonitorStatus");
                }
            }
        }

        [Column(Storage="_MonitorStatusText", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never), DataMember(Order=4)]
        public string MonitorStatusText
        {
            get
            {
                return this._MonitorStatusText;
            }
            set
            {
                if (this._MonitorStatusText != value)
                {
                    this.SendPropertyChanging();
                    this._MonitorStatusText = value;
                    this.SendPropertyChanged("MonitorStatusText");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never), DataMember(Order=5)]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                if (this._Note != value)
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey both name IODetailId, so the link matches this row's IODetailId to
        /// the parent's IODetailId.
        /// </summary>
        [Association(Name="IODetailInfo_IODetail_Monitor_DistancePlanQuantityInfo", Storage="_IODetailInfo", ThisKey="IODetailId", OtherKey="IODetailId", IsForeignKey=true)]
        public IODetailInfo IODetailInfo
        {
            get
            {
                return this._IODetailInfo.Entity;
            }
            set
            {
                IODetailInfo entity = this._IODetailInfo.Entity;
                // Also runs when nothing was ever loaded or assigned, so even a first assignment
                // of null marks the reference as assigned and sets the key to 0.
                if ((entity != value) || !this._IODetailInfo.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (entity != null)
                    {
                        this._IODetailInfo.Entity = null;
                        // Removes this row from the old parent's collection so the old parent no
                        // longer lists it.
                        entity.IODetail_Monitor_DistancePlanQuantityInfos.Remove(this);
                    }
                    this._IODetailInfo.Entity = value;
                    if (value != null)
                    {
                        value.IODetail_Monitor_DistancePlanQuantityInfos.Add(this);
                        // Writes the field directly rather than going through the IODetailId
                        // setter, which would throw now that the reference has a value. For
                        // example, assigning a parent whose IODetailId is 42 makes this row's
                        // IODetailId 42.
                        this._IODetailId = value.IODetailId;
                    }
                    else
                    {
                        // With no parent, the key falls back to 0. That is not a real parent id,
                        // because the column cannot hold null.
                        this._IODetailId = 0L;
                    }
                    this.SendPropertyChanged("IODetailInfo");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this.PropertyChangedEvent += value;
            }
            remove
            {
                this.PropertyChangedEvent -= value;
            }
        }

        public event PropertyChangingEventHandler PropertyChanging
        {
            add
            {
                this.PropertyChangingEvent += value;
            }
            remove
            {
                this.PropertyChangingEvent -= value;
            }
        }

        private void Initialize()
        {
            // Resets the association to an empty, unloaded reference.
            this._IODetailInfo = default(EntityRef<IODetailInfo>);
        }

        /// <summary>
        /// Data contract deserialization does not run the constructor, so this hook runs Initialize
        /// before the members are filled in.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChangedEvent != null)
            {
                // Unlike the changing notification, each changed notification carries the name of
                // the property that changed.
                this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChangingEvent != null)
            {
                this.PropertyChangingEvent(this, emptyChangingEventArgs);
            }
        }
    }
}
