namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.ConfigReachPayment4Branch: the sales target of one branch for one month
    /// (YearMonth holds day 1 of that month).
    /// </summary>
    [Table(Name = "dbo.ConfigReachPayment4Branch")]
    [DataContract()]
    public class ConfigReachPayment4Branch : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared empty-named instance, since the changing event carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ConfigReachPayment4BranchId;
        private long _BranchId;
        private System.DateTime _YearMonth;
        private decimal _ReachPayment;
        private string _Note;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private EntityRef<Branch> _Branch;

        public ConfigReachPayment4Branch()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database sets this identity key on insert, and AutoSync.OnInsert copies it back
        /// afterwards. A value set before insert is not sent. TimeStamp is the version column here,
        /// so updates are checked against it rather than against the other columns.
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
                    // With the Branch reference loaded or assigned, the key may only move through
                    // the Branch property. A direct change would split key and entity, so it
                    // throws.
                    if (this._Branch.HasLoadedOrAssignedValue)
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
        /// The setter stores the value as given. A date with a day other than 1, or with a time
        /// part, is not normalized here.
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

        /// <summary>
        /// Money keeps four decimal places, so further digits of the decimal are lost in storage.
        /// </summary>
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public string ClientCode
        {
            get
            {
                return this._ClientCode;
            }
            set
            {
                if ((this._ClientCode != value))
                {
                    this.SendPropertyChanging();
                    this._ClientCode = value;
                    this.SendPropertyChanged("ClientCode");
                }
            }
        }

        [Column(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public string SyncCode
        {
            get
            {
                return this._SyncCode;
            }
            set
            {
                if ((this._SyncCode != value))
                {
                    this.SendPropertyChanging();
                    this._SyncCode = value;
                    this.SendPropertyChanged("SyncCode");
                }
            }
        }

        /// <summary>
        /// This row version drives optimistic concurrency. Updates and deletes match on it, and a
        /// row changed by another writer since it was read causes a change conflict on submit. It
        /// is refreshed after every insert and update and is null before the first insert.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public Binary TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                if ((this._TimeStamp != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStamp = value;
                    this.SendPropertyChanged("TimeStamp");
                }
            }
        }

        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public Binary TimeStampCode
        {
            get
            {
                return this._TimeStampCode;
            }
            set
            {
                if ((this._TimeStampCode != value))
                {
                    this.SendPropertyChanging();
                    this._TimeStampCode = value;
                    this.SendPropertyChanged("TimeStampCode");
                }
            }
        }

        [Association(Name="Branch_ConfigReachPayment4Branch", Storage="_Branch", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
        public Branch Branch
        {
            get
            {
                return this._Branch.Entity;
            }
            set
            {
                Branch previousValue = this._Branch.Entity;
                // The second test admits the first assignment even when it equals the current
                // null. Assigning null to a fresh row marks the reference as assigned and sets
                // BranchId to 0, and direct changes to BranchId then throw.
                if (((previousValue != value) 
                            || (this._Branch.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // This is cleared before the Remove. If removing calls back into this
                        // setter, previousValue is already null and the unlink does not repeat.
                        this._Branch.Entity = null;
                        previousValue.ConfigReachPayment4Branches.Remove(this);
                    }
                    this._Branch.Entity = value;
                    if ((value != null))
                    {
                        value.ConfigReachPayment4Branches.Add(this);
                        // The key is copied at assignment, so a later change to value.BranchId is
                        // not reflected here.
                        this._BranchId = value.BranchId;
                    }
                    else
                    {
                        // Clearing the link writes 0 into the NOT NULL key rather than keeping the
                        // old branch id.
                        this._BranchId = default(long);
                    }
                    this.SendPropertyChanged("Branch");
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
            this._Branch = default(EntityRef<Branch>);
        }

        /// <summary>
        /// Branch carries no DataMember, so a deserialized row has an empty reference and only
        /// BranchId names the branch.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
