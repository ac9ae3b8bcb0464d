namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.ConfigReachPayment4Branch as the views read it: the columns of ConfigReachPayment4Branch without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.ConfigReachPayment4Branch")]
    [DataContract()]
    public class ConfigReachPayment4BranchInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args object with an empty name is shared by every PropertyChanging call, so
        /// listeners learn that the row is about to change but not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ConfigReachPayment4BranchId;
        private long _BranchId;
        private System.DateTime _YearMonth;
        private decimal _ReachPayment;
        private string _Note;
        private EntityRef<BranchInfo> _BranchInfo;

        public ConfigReachPayment4BranchInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates the id, and AutoSync.OnInsert reads it back after the insert;
        /// until then it stays 0. Like every column here it has UpdateCheck.Never, so it takes no
        /// part in update conflict checks.
        /// </summary>
        [Column(Storage="_ConfigReachPayment4BranchId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long ConfigReachPayment4BranchId
        {
            get
            {
                return this._ConfigReachPayment4BranchId;
            }
            set
            {
                if ((this._ConfigReachPayment4BranchId != value))
                {
                    this.SendPropertyChanging();
                    this._ConfigReachPayment4BranchId = value;
                    this.SendPropertyChanged("ConfigReachPayment4BranchId");
                }
            }
        }

        [Column(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long BranchId
        {
            get
            {
                return this._BranchId;
            }
            set
            {
                if ((this._BranchId != value))
                {
                    // Once BranchInfo has been loaded or assigned, BranchId can't be set on its
                    // own. Set BranchInfo instead, which writes the id.
                    if (this._BranchInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._BranchId = value;
                    this.SendPropertyChanged("BranchId");
                }
            }
        }

        /// <summary>
        /// Starts at default(DateTime), which lies below the range of the SQL DateTime type, so it
        /// needs a real date before an insert. Nothing here limits the day or time part.
        /// </summary>
        [Column(Storage="_YearMonth", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public System.DateTime YearMonth
        {
            get
            {
                return this._YearMonth;
            }
            set
            {
                if ((this._YearMonth != value))
                {
                    this.SendPropertyChanging();
                    this._YearMonth = value;
                    this.SendPropertyChanged("YearMonth");
                }
            }
        }

        [Column(Storage="_ReachPayment", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public decimal ReachPayment
        {
            get
            {
                return this._ReachPayment;
            }
            set
            {
                if ((this._ReachPayment != value))
                {
                    this.SendPropertyChanging();
                    this._ReachPayment = value;
                    this.SendPropertyChanged("ReachPayment");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                if ((this._Note != value))
                {
                    this.SendPropertyChanging();
                    this._Note = value;
                    this.SendPropertyChanged("Note");
                }
            }
        }

        /// <summary>
        /// BranchInfo has no DataMember, so serialization carries only BranchId.
        /// </summary>
        [Association(Name="BranchInfo_ConfigReachPayment4BranchInfo", Storage="_BranchInfo", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
        public BranchInfo BranchInfo
        {
            get
            {
                return this._BranchInfo.Entity;
            }
            set
            {
                BranchInfo previousValue = this._BranchInfo.Entity;
                // The second test lets a first assignment through even when it equals the current
                // entity, for example null on a new row, so the reference counts as assigned
                // afterwards.
                if (((previousValue != value) 
                            || (this._BranchInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._BranchInfo.Entity = null;
                        previousValue.ConfigReachPayment4BranchInfos.Remove(this);
                    }
                    this._BranchInfo.Entity = value;
                    if ((value != null))
                    {
                        value.ConfigReachPayment4BranchInfos.Add(this);
                        // The key is copied straight into the field, so BranchId's own guard and
                        // events don't run. Assigning a branch whose BranchId is 7 sets BranchId
                        // to 7, and assigning null sets it to 0.
                        this._BranchId = value.BranchId;
                    }
                    else
                    {
                        this._BranchId = default(long);
                    }
                    this.SendPropertyChanged("BranchInfo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._BranchInfo = default(EntityRef<BranchInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
