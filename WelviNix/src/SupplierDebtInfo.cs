namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.SupplierDebt as the views read it: the columns of SupplierDebt without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.SupplierDebt")]
    [DataContract()]
    public class SupplierDebtInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// SupplierDebt maps the same table, but a DataContext tracks each class on its own. A row
        /// loaded through both gives two objects, and an edit to one is not seen in the other until
        /// it is reloaded.
        /// </summary>
        private long _SupplierDebtId;
        private long _CompanyId;
        private string _CompanyCode;
        private System.DateTime _EntDate;
        private string _EntNumber;
        private long _SupplierId;
        private string _SupplierCode;
        private string _SupplierName;
        private string _Address;
        private decimal _MoneyDebt;
        private string _Content;
        private string _Debit;
        private string _Credit;
        private string _Note;
        private long _UserId;
        private EntityRef<SupplierInfo> _SupplierInfo;

        /// <summary>
        /// Initialize runs here and in OnDeserializing, so _SupplierInfo starts empty whichever way
        /// the object is made.
        /// </summary>
        public SupplierDebtInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// This mapping does not mark the key as generated, so an insert through this class sends
        /// whatever value is set here. The key also does not come back from the server.
        /// </summary>
        [Column(Storage="_SupplierDebtId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long SupplierDebtId
        {
            get
            {
                return this._SupplierDebtId;
            }
            set
            {
                if ((this._SupplierDebtId != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierDebtId = value;
                    this.SendPropertyChanged("SupplierDebtId");
                }
            }
        }

        [Column(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public long CompanyId
        {
            get
            {
                return this._CompanyId;
            }
            set
            {
                if ((this._CompanyId != value))
                {
                    this.SendPropertyChanging();
                    this._CompanyId = value;
                    this.SendPropertyChanged("CompanyId");
                }
            }
        }

        [Column(Storage="_CompanyCode", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string CompanyCode
        {
            get
            {
                return this._CompanyCode;
            }
            set
            {
                if ((this._CompanyCode != value))
                {
                    this.SendPropertyChanging();
                    this._CompanyCode = value;
                    this.SendPropertyChanged("CompanyCode");
                }
            }
        }

        [Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 4)]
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

        [Column(Storage="_EntNumber", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string EntNumber
        {
            get
            {
                return this._EntNumber;
            }
            set
            {
                if ((this._EntNumber != value))
                {
                    this.SendPropertyChanging();
                    this._EntNumber = value;
                    this.SendPropertyChanged("EntNumber");
                }
            }
        }

        [Column(Storage="_SupplierId", DbType="BigInt NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public long SupplierId
        {
            get
            {
                return this._SupplierId;
            }
            set
            {
                if ((this._SupplierId != value))
                {
                    // A direct key change is refused once SupplierInfo is loaded or assigned. It
                    // fails before any event, so the row is left as it was.
                    if (this._SupplierInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SupplierId = value;
                    this.SendPropertyChanged("SupplierId");
                }
            }
        }

        [Column(Storage="_SupplierCode", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public string SupplierCode
        {
            get
            {
                return this._SupplierCode;
            }
            set
            {
                if ((this._SupplierCode != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierCode = value;
                    this.SendPropertyChanged("SupplierCode");
                }
            }
        }

        [Column(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                if ((this._SupplierName != value))
                {
                    this.SendPropertyChanging();
                    this._SupplierName = value;
                    this.SendPropertyChanged("SupplierName");
                }
            }
        }

        [Column(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if ((this._Address != value))
                {
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// The column is money, so values round to four decimal places and must stay within about
        /// ±922 trillion.
        /// </summary>
        [Column(Storage="_MoneyDebt", DbType="Money NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public decimal MoneyDebt
        {
            get
            {
                return this._MoneyDebt;
            }
            set
            {
                if ((this._MoneyDebt != value))
                {
                    this.SendPropertyChanging();
                    this._MoneyDebt = value;
                    this.SendPropertyChanged("MoneyDebt");
                }
            }
        }

        /// <summary>
        /// Content allows 250 characters, not 255, and null is rejected on write.
        /// </summary>
        [Column(Storage="_Content", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                if ((this._Content != value))
                {
                    this.SendPropertyChanging();
                    this._Content = value;
                    this.SendPropertyChanged("Content");
                }
            }
        }

        [Column(Storage="_Debit", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public string Debit
        {
            get
            {
                return this._Debit;
            }
            set
            {
                if ((this._Debit != value))
                {
                    this.SendPropertyChanging();
                    this._Debit = value;
                    this.SendPropertyChanged("Debit");
                }
            }
        }

        [Column(Storage="_Credit", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 13)]
        public string Credit
        {
            get
            {
                return this._Credit;
            }
            set
            {
                if ((this._Credit != value))
                {
                    this.SendPropertyChanging();
                    this._Credit = value;
                    this.SendPropertyChanged("Credit");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 14)]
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

        [Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [DataMember(Order = 15)]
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
                    // UserId is the last mapped column. ClientCode, SyncCode and both timestamp
                    // columns are not mapped, so an insert through this class sends no value for
                    // them.
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        /// <summary>
        /// This class has no version column and every column is UpdateCheck.Never. An update
        /// through it therefore checks nothing, and the last write wins.
        /// </summary>
        [Association(Name="SupplierInfo_SupplierDebtInfo", Storage="_SupplierInfo", ThisKey="SupplierId", OtherKey="SupplierId", IsForeignKey=true)]
        public SupplierInfo SupplierInfo
        {
            get
            {
                return this._SupplierInfo.Entity;
            }
            set
            {
                SupplierInfo previousValue = this._SupplierInfo.Entity;
                // An untouched reference is marked assigned even when null is set. After that,
                // SupplierId can no longer be changed directly.
                if (((previousValue != value) 
                            || (this._SupplierInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared first, so a callback from the collection
                        // removal into this setter finds no previous value and returns.
                        this._SupplierInfo.Entity = null;
                        previousValue.SupplierDebtInfos.Remove(this);
                    }
                    this._SupplierInfo.Entity = value;
                    if ((value != null))
                    {
                        value.SupplierDebtInfos.Add(this);
                        // The field is written directly, because the SupplierId setter would now
                        // throw. Only the SupplierInfo notice is raised.
                        this._SupplierId = value.SupplierId;
                    }
                    else
                    {
                        // Without a supplier the key becomes 0, which is what a submit writes to
                        // the NOT NULL column.
                        this._SupplierId = default(long);
                    }
                    this.SendPropertyChanged("SupplierInfo");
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
                // Each call gets its own args object because the property name varies. The
                // changing notice can share one instance since it carries no useful name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._SupplierInfo = default(EntityRef<SupplierInfo>);
        }

        /// <summary>
        /// This runs before any member is filled. SupplierInfo is not a DataMember, so a
        /// deserialized row keeps only SupplierId and no loaded supplier.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
