namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.Build as the views read it: the columns of Build without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.Build")]
    [DataContract()]
    public class BuildInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused for every changing notification because it carries no per-property data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _BuildId;
        private System.DateTime _EntDate;
        private string _IONumber;
        private decimal _TradeMoney;
        private decimal _DiscountOnItem;
        private decimal _VATMoney;
        private decimal _TotalMoney;
        private long _UserId;
        private long _CounterId;
        private string _Note;
        private bool _StatusBill;
        private decimal _DiscountOnBuildByTotalMoney;
        private System.Nullable<long> _DiscountOnBuildByTotalMoneyId;
        private string _DiscountOnBuildByTotalMoneyDescription;
        private System.Nullable<long> _CustomerPaymentId;
        private decimal _DiscountOnBuild;
        private int _DiscountPercentOnBuild;
        private string _VoucherNumber;
        private bool _VoucherType;
        private int _VoucherPercent;
        private decimal _VoucherMoney;
        private bool _DiscountByUserType;
        private int _DiscountByUserPecent;
        private decimal _DiscountByUserMoney;
        private string _DiscountByNote;
        private System.Nullable<long> _TableId;
        private bool _DebtStatus;
        private decimal _DebtMoney;
        private string _DebtNote;
        private System.Nullable<System.DateTime> _DebtDate;
        private int _PrintStatus;
        private System.Nullable<System.DateTime> _PaymentTime;
        private EntitySet<SalesCustomerInfo> _SalesCustomerInfos;
        private EntitySet<CustomerPaymentInfo> _CustomerPaymentInfos;
        private EntityRef<CounterInfo> _CounterInfo;
        private EntityRef<ResTableInfo> _ResTableInfo;
        /// <summary>
        /// True only between OnSerializing and OnSerialized.
        /// </summary>
        private bool serializing;

        public BuildInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity column filled by the database. After an insert the generated value is read back
        /// into this field, so a value set before insert is not what gets stored.
        /// </summary>
        [Column(Storage="_BuildId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long BuildId
        {
            get
            {
                return this._BuildId;
            }
            set
            {
                // Every setter skips both events when the value is unchanged, so assigning the
                // same value never marks the row dirty.
                if ((this._BuildId != value))
                {
                    this.SendPropertyChanging();
                    this._BuildId = value;
                    this.SendPropertyChanged("BuildId");
                }
            }
        }

        /// <summary>
        /// SQL Server datetime starts at 1 January 1753. An unset DateTime.MinValue here is out of
        /// range on insert.
        /// </summary>
        [Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public System.DateTime EntDate
        {
            get
            {
                return this._EntDate;
            }
            set
            {
                if ((this._EntDate != value))
                {
                    this.SendPropertyChanging();
                    this._EntDate = value;
                    this.SendPropertyChanged("EntDate");
                }
            }
        }

        /// <summary>
        /// Holds at most 255 characters in the column.
        /// </summary>
        [Column(Storage="_IONumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string IONumber
        {
            get
            {
                return this._IONumber;
            }
            set
            {
                // String comparison here is ordinal and case-sensitive. A change in case alone
                // counts as a change.
                if ((this._IONumber != value))
                {
                    this.SendPropertyChanging();
                    this._IONumber = value;
                    this.SendPropertyChanged("IONumber");
                }
            }
        }

        /// <summary>
        /// The money type keeps four decimal places. Digits of the decimal beyond that are not
        /// stored.
        /// </summary>
        [Column(Storage="_TradeMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public decimal TradeMoney
        {
            get
            {
                return this._TradeMoney;
            }
            set
            {
                if ((this._TradeMoney != value))
                {
                    this.SendPropertyChanging();
                    this._TradeMoney = value;
                    this.SendPropertyChanged("TradeMoney");
                }
            }
        }

        [Column(Storage="_DiscountOnItem", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public decimal DiscountOnItem
        {
            get
            {
                return this._DiscountOnItem;
            }
            set
            {
                if ((this._DiscountOnItem != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountOnItem = value;
                    this.SendPropertyChanged("DiscountOnItem");
                }
            }
        }

        [Column(Storage="_VATMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public decimal VATMoney
        {
            get
            {
                return this._VATMoney;
            }
            set
            {
                if ((this._VATMoney != value))
                {
                    this.SendPropertyChanging();
                    this._VATMoney = value;
                    this.SendPropertyChanged("VATMoney");
                }
            }
        }

        [Column(Storage="_TotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public decimal TotalMoney
        {
            get
            {
                return this._TotalMoney;
            }
            set
            {
                if ((this._TotalMoney != value))
                {
                    this.SendPropertyChanging();
                    this._TotalMoney = value;
                    this.SendPropertyChanged("TotalMoney");
                }
            }
        }

        [Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public long UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        [Column(Storage="_CounterId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public long CounterId
        {
            get
            {
                return this._CounterId;
            }
            set
            {
                if ((this._CounterId != value))
                {
                    // Once the counter reference is loaded or assigned, the key may only change
                    // through CounterInfo. Otherwise the key and the referenced entity could
                    // disagree, so this throws instead.
                    if (this._CounterInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CounterId = value;
                    this.SendPropertyChanged("CounterId");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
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

        [Column(Storage="_StatusBill", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public bool StatusBill
        {
            get
            {
                return this._StatusBill;
            }
            set
            {
                if ((this._StatusBill != value))
                {
                    this.SendPropertyChanging();
                    this._StatusBill = value;
                    this.SendPropertyChanged("StatusBill");
                }
            }
        }

        [Column(Storage="_DiscountOnBuildByTotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public decimal DiscountOnBuildByTotalMoney
        {
            get
            {
                return this._DiscountOnBuildByTotalMoney;
            }
            set
            {
                if ((this._DiscountOnBuildByTotalMoney != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountOnBuildByTotalMoney = value;
                    this.SendPropertyChanged("DiscountOnBuildByTotalMoney");
                }
            }
        }

        [Column(Storage="_DiscountOnBuildByTotalMoneyId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
        public System.Nullable<long> DiscountOnBuildByTotalMoneyId
        {
            get
            {
                return this._DiscountOnBuildByTotalMoneyId;
            }
            set
            {
                // Nullable comparison treats two nulls as equal, and null against any number as
                // different.
                if ((this._DiscountOnBuildByTotalMoneyId != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountOnBuildByTotalMoneyId = value;
                    this.SendPropertyChanged("DiscountOnBuildByTotalMoneyId");
                }
            }
        }

        /// <summary>
        /// NOT NULL column mapped with CanBeNull false. A new instance starts with null in this
        /// field, so it must be set before insert.
        /// </summary>
        [Column(Storage="_DiscountOnBuildByTotalMoneyDescription", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
        public string DiscountOnBuildByTotalMoneyDescription
        {
            get
            {
                return this._DiscountOnBuildByTotalMoneyDescription;
            }
            set
            {
                if ((this._DiscountOnBuildByTotalMoneyDescription != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountOnBuildByTotalMoneyDescription = value;
                    this.SendPropertyChanged("DiscountOnBuildByTotalMoneyDescription");
                }
            }
        }

        [Column(Storage="_CustomerPaymentId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
        public System.Nullable<long> CustomerPaymentId
        {
            get
            {
                return this._CustomerPaymentId;
            }
            set
            {
                if ((this._CustomerPaymentId != value))
                {
                    this.SendPropertyChanging();
                    this._CustomerPaymentId = value;
                    this.SendPropertyChanged("CustomerPaymentId");
                }
            }
        }

        [Column(Storage="_DiscountOnBuild", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 16)]
        public decimal DiscountOnBuild
        {
            get
            {
                return this._DiscountOnBuild;
            }
            set
            {
                if ((this._DiscountOnBuild != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountOnBuild = value;
                    this.SendPropertyChanged("DiscountOnBuild");
                }
            }
        }

        /// <summary>
        /// Whole percent only. The column is Int, so fractions cannot be stored.
        /// </summary>
        [Column(Storage="_DiscountPercentOnBuild", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 17)]
        public int DiscountPercentOnBuild
        {
            get
            {
                return this._DiscountPercentOnBuild;
            }
            set
            {
                if ((this._DiscountPercentOnBuild != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountPercentOnBuild = value;
                    this.SendPropertyChanged("DiscountPercentOnBuild");
                }
            }
        }

        [Column(Storage="_VoucherNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 18)]
        public string VoucherNumber
        {
            get
            {
                return this._VoucherNumber;
            }
            set
            {
                if ((this._VoucherNumber != value))
                {
                    this.SendPropertyChanging();
                    this._VoucherNumber = value;
                    this.SendPropertyChanged("VoucherNumber");
                }
            }
        }

        [Column(Storage="_VoucherType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 19)]
        public bool VoucherType
        {
            get
            {
                return this._VoucherType;
            }
            set
            {
                if ((this._VoucherType != value))
                {
                    this.SendPropertyChanging();
                    this._VoucherType = value;
                    this.SendPropertyChanged("VoucherType");
                }
            }
        }

        [Column(Storage="_VoucherPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 20)]
        public int VoucherPercent
        {
            get
            {
                return this._VoucherPercent;
            }
            set
            {
                if ((this._VoucherPercent != value))
                {
                    this.SendPropertyChanging();
                    this._VoucherPercent = value;
                    this.SendPropertyChanged("VoucherPercent");
                }
            }
        }

        [Column(Storage="_VoucherMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 21)]
        public decimal VoucherMoney
        {
            get
            {
                return this._VoucherMoney;
            }
            set
            {
                if ((this._VoucherMoney != value))
                {
                    this.SendPropertyChanging();
                    this._VoucherMoney = value;
                    this.SendPropertyChanged("VoucherMoney");
                }
            }
        }

        [Column(Storage="_DiscountByUserType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 22)]
        public bool DiscountByUserType
        {
            get
            {
                return this._DiscountByUserType;
            }
            set
            {
                if ((this._DiscountByUserType != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountByUserType = value;
                    this.SendPropertyChanged("DiscountByUserType");
                }
            }
        }

        [Column(Storage="_DiscountByUserPecent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 23)]
        public int DiscountByUserPecent
        {
            get
            {
                return this._DiscountByUserPecent;
            }
            set
            {
                if ((this._DiscountByUserPecent != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountByUserPecent = value;
                    this.SendPropertyChanged("DiscountByUserPecent");
                }
            }
        }

        [Column(Storage="_DiscountByUserMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 24)]
        public decimal DiscountByUserMoney
        {
            get
            {
                return this._DiscountByUserMoney;
            }
            set
            {
                if ((this._DiscountByUserMoney != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountByUserMoney = value;
                    this.SendPropertyChanged("DiscountByUserMoney");
                }
            }
        }

        /// <summary>
        /// NOT NULL like the description above. It must hold a string, possibly empty, before the
        /// row is written.
        /// </summary>
        [Column(Storage="_DiscountByNote", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 25)]
        public string DiscountByNote
        {
            get
            {
                return this._DiscountByNote;
            }
            set
            {
                if ((this._DiscountByNote != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountByNote = value;
                    this.SendPropertyChanged("DiscountByNote");
                }
            }
        }

        [Column(Storage="_TableId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 26)]
        public System.Nullable<long> TableId
        {
            get
            {
                return this._TableId;
            }
            set
            {
                if ((this._TableId != value))
                {
                    // Same rule as CounterId: after ResTableInfo is loaded or assigned, TableId is
                    // read-only here and must be changed through the association.
                    if (this._ResTableInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TableId = value;
                    this.SendPropertyChanged("TableId");
                }
            }
        }

        [Column(Storage="_DebtStatus", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 27)]
        public bool DebtStatus
        {
            get
            {
                return this._DebtStatus;
            }
            set
            {
                if ((this._DebtStatus != value))
                {
                    this.SendPropertyChanging();
                    this._DebtStatus = value;
                    this.SendPropertyChanged("DebtStatus");
                }
            }
        }

        [Column(Storage="_DebtMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 28)]
        public decimal DebtMoney
        {
            get
            {
                return this._DebtMoney;
            }
            set
            {
                if ((this._DebtMoney != value))
                {
                    this.SendPropertyChanging();
                    this._DebtMoney = value;
                    this.SendPropertyChanged("DebtMoney");
                }
            }
        }

        /// <summary>
        /// NOT NULL as well. It needs a value even when DebtStatus is false.
        /// </summary>
        [Column(Storage="_DebtNote", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 29)]
        public string DebtNote
        {
            get
            {
                return this._DebtNote;
            }
            set
            {
                if ((this._DebtNote != value))
                {
                    this.SendPropertyChanging();
                    this._DebtNote = value;
                    this.SendPropertyChanged("DebtNote");
                }
            }
        }

        [Column(Storage="_DebtDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 30)]
        public System.Nullable<System.DateTime> DebtDate
        {
            get
            {
                return this._DebtDate;
            }
            set
            {
                if ((this._DebtDate != value))
                {
                    this.SendPropertyChanging();
                    this._DebtDate = value;
                    this.SendPropertyChanged("DebtDate");
                }
            }
        }

        [Column(Storage="_PrintStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 31)]
        public int PrintStatus
        {
            get
            {
                return this._PrintStatus;
            }
            set
            {
                if ((this._PrintStatus != value))
                {
                    this.SendPropertyChanging();
                    this._PrintStatus = value;
                    this.SendPropertyChanged("PrintStatus");
                }
            }
        }

        [Column(Storage="_PaymentTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 32)]
        public System.Nullable<System.DateTime> PaymentTime
        {
            get
            {
                return this._PaymentTime;
            }
            set
            {
                if ((this._PaymentTime != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentTime = value;
                    this.SendPropertyChanged("PaymentTime");
                }
            }
        }

        /// <summary>
        /// Rows of SalesCustomerInfo whose BuildId equals this row's BuildId. This side holds no
        /// key for it.
        /// </summary>
        [Association(Name="BuildInfo_SalesCustomerInfo", Storage="_SalesCustomerInfos", ThisKey="BuildId", OtherKey="BuildId")]
        [DataMember(Order = 33, EmitDefaultValue = false)]
        public EntitySet<SalesCustomerInfo> SalesCustomerInfos
        {
            get
            {
                // While serializing, a set that was never loaded or assigned reads as null. The
                // serializer then does not trigger a lazy load, and with EmitDefaultValue false
                // the member is left out.
                if ((this.serializing && (this._SalesCustomerInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._SalesCustomerInfos;
            }
            set
            {
                // Assign replaces the set's contents. Each added or removed item goes through the
                // attach or detach callback, which moves that item's BuildInfo reference.
                this._SalesCustomerInfos.Assign(value);
            }
        }

        /// <summary>
        /// Rows of CustomerPaymentInfo whose BuildId equals this BuildId.
        /// </summary>
        [Association(Name="BuildInfo_CustomerPaymentInfo", Storage="_CustomerPaymentInfos", ThisKey="BuildId", OtherKey="BuildId")]
        [DataMember(Order = 34, EmitDefaultValue = false)]
        public EntitySet<CustomerPaymentInfo> CustomerPaymentInfos
        {
            get
            {
                // Same rule as SalesCustomerInfos: an untouched set is reported as null only while
                // the serializing flag is on.
                if ((this.serializing && (this._CustomerPaymentInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._CustomerPaymentInfos;
            }
            set
            {
                this._CustomerPaymentInfos.Assign(value);
            }
        }

        /// <summary>
        /// This side holds the foreign key: CounterId here matches CounterId on the counter.
        /// </summary>
        [Association(Name="CounterInfo_BuildInfo", Storage="_CounterInfo", ThisKey="CounterId", OtherKey="CounterId", IsForeignKey=true)]
        public CounterInfo CounterInfo
        {
            get
            {
                return this._CounterInfo.Entity;
            }
            set
            {
                // Clearing the reference before removing this row from the old counter's
                // collection matters. If that removal sets this property back to null, the setter
                // sees no change on an already-assigned reference and returns instead of
                // recursing.
                CounterInfo previousValue = this._CounterInfo.Entity;
                // The second test lets a first assignment go through even when the value equals
                // the current null entity. That marks the reference as assigned, which from then
                // on blocks writes to CounterId.
                if (((previousValue != value) 
                            || (this._CounterInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._CounterInfo.Entity = null;
                        previousValue.BuildInfos.Remove(this);
                    }
                    this._CounterInfo.Entity = value;
                    if ((value != null))
                    {
                        value.BuildInfos.Add(this);
                        // The key is copied from the counter at assignment time. A later change to
                        // the counter's own key is not reflected here.
                        this._CounterId = value.CounterId;
                    }
                    else
                    {
                        // Clearing the counter stores 0 in the key rather than null, because
                        // CounterId is a non-nullable BigInt NOT NULL column.
                        this._CounterId = default(long);
                    }
                    this.SendPropertyChanged("CounterInfo");
                }
            }
        }

        /// <summary>
        /// Foreign key TableId, nullable, so a build may have no table.
        /// </summary>
        [Association(Name="ResTableInfo_BuildInfo", Storage="_ResTableInfo", ThisKey="TableId", OtherKey="TableId", IsForeignKey=true)]
        public ResTableInfo ResTableInfo
        {
            get
            {
                return this._ResTableInfo.Entity;
            }
            set
            {
                // Mirrors the CounterInfo setter: clear, detach from the old table's collection,
                // attach to the new one, then copy its key.
                ResTableInfo previousValue = this._ResTableInfo.Entity;
                if (((previousValue != value) 
                            || (this._ResTableInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ResTableInfo.Entity = null;
                        previousValue.BuildInfos.Remove(this);
                    }
                    this._ResTableInfo.Entity = value;
                    if ((value != null))
                    {
                        value.BuildInfos.Add(this);
                        this._TableId = value.TableId;
                    }
                    else
                    {
                        // Clearing the table reference sets TableId to null, which the nullable
                        // BigInt column allows.
                        this._TableId = default(System.Nullable<long>);
                    }
                    this.SendPropertyChanged("ResTableInfo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can change or add to how notifications are raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // One shared instance with an empty name is used for every property. Listeners
                // learn that something is about to change but not which member.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The changed event carries the real property name, unlike the changing event, so
                // a new args object is made each time.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void attach_SalesCustomerInfos(SalesCustomerInfo entity)
        {
            this.SendPropertyChanging();
            // The changing event is raised before the child is pointed at this row, so a change
            // tracker sees this entity before the link moves.
            entity.BuildInfo = this;
        }

        private void detach_SalesCustomerInfos(SalesCustomerInfo entity)
        {
            this.SendPropertyChanging();
            // Detaching clears the child's back reference. The child stays in memory and is not
            // deleted by this.
            entity.BuildInfo = null;
        }

        private void attach_CustomerPaymentInfos(CustomerPaymentInfo entity)
        {
            this.SendPropertyChanging();
            entity.BuildInfo = this;
        }

        private void detach_CustomerPaymentInfos(CustomerPaymentInfo entity)
        {
            this.SendPropertyChanging();
            entity.BuildInfo = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // The sets are built with callbacks so that adding or removing a child keeps the
            // child's BuildInfo reference in step.
            this._SalesCustomerInfos = new EntitySet<SalesCustomerInfo>(new Action<SalesCustomerInfo>(this.attach_SalesCustomerInfos), new Action<SalesCustomerInfo>(this.detach_SalesCustomerInfos));
            this._CustomerPaymentInfos = new EntitySet<CustomerPaymentInfo>(new Action<CustomerPaymentInfo>(this.attach_CustomerPaymentInfos), new Action<CustomerPaymentInfo>(this.detach_CustomerPaymentInfos));
            // A default reference counts as neither loaded nor assigned, so the key setters accept
            // writes until an entity is set.
            this._CounterInfo = default(EntityRef<CounterInfo>);
            this._ResTableInfo = default(EntityRef<ResTableInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Without this, a deserialized instance would have null sets, and the callbacks wired
            // in Initialize would be absent.
            this.Initialize();
        }

        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // Turns on the null-for-unloaded behaviour of the set getters for the duration of this
            // serialization.
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Turns the flag off again so later reads return the sets as usual.
            this.serializing = false;
        }
    }
}
