namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.ChangeStock as the views read it: the columns of ChangeStock without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.ChangeStock")]
    [DataContract()]
    public class ChangeStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name. The changing event only tells
        /// listeners, such as the DataContext change tracker, that this row is about to be
        /// modified, so every setter can raise it without allocating.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ChangeStockId;
        private long _CompanyId;
        private string _EntNumber;
        private System.DateTime _EntDate;
        private long _StockSource;
        private long _StockTaget;
        private decimal _TotalMoney;
        private bool _StatusSend;
        private bool _NumOfDetail;
        private bool _StatusReceive;
        private string _Note;
        private long _UserSendId;
        private System.Nullable<long> _UserReceiveId;
        private EntityRef<StockInfo> _StockInfo;
        private EntityRef<StockInfo> _StockInfo1;

        public ChangeStockInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// There is no IDENTITY and no IsDbGenerated here, so the id must be set before the row is
        /// inserted. Every column uses UpdateCheck.Never and there is no version column, so an
        /// update matches on this key alone and the last submit wins.
        /// </summary>
        [Column(Storage="_ChangeStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long ChangeStockId
        {
            get
            {
                return this._ChangeStockId;
            }
            set
            {
                if ((this._ChangeStockId != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeStockId = value;
                    this.SendPropertyChanged("ChangeStockId");
                }
            }
        }

        [Column(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

        [Column(Storage="_EntNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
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

        [Column(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

        [Column(Storage="_StockSource", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public long StockSource
        {
            get
            {
                return this._StockSource;
            }
            set
            {
                if ((this._StockSource != value))
                {
                    // Once the source stock is loaded or assigned, this key may only change
                    // through the StockInfo property. A direct change would leave the key and the
                    // entity disagreeing, so it throws instead.
                    if (this._StockInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._StockSource = value;
                    this.SendPropertyChanged("StockSource");
                }
            }
        }

        [Column(Storage="_StockTaget", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public long StockTaget
        {
            get
            {
                return this._StockTaget;
            }
            set
            {
                if ((this._StockTaget != value))
                {
                    // Same rule as StockSource, guarded by the target stock reference, so change
                    // it through StockInfo1.
                    if (this._StockInfo1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._StockTaget = value;
                    this.SendPropertyChanged("StockTaget");
                }
            }
        }

        /// <summary>
        /// Money keeps four decimal places, so digits beyond the fourth do not survive a round
        /// trip.
        /// </summary>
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

        [Column(Storage="_StatusSend", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public bool StatusSend
        {
            get
            {
                return this._StatusSend;
            }
            set
            {
                if ((this._StatusSend != value))
                {
                    this.SendPropertyChanging();
                    this._StatusSend = value;
                    this.SendPropertyChanged("StatusSend");
                }
            }
        }

        [Column(Storage="_NumOfDetail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public bool NumOfDetail
        {
            get
            {
                return this._NumOfDetail;
            }
            set
            {
                if ((this._NumOfDetail != value))
                {
                    this.SendPropertyChanging();
                    this._NumOfDetail = value;
                    this.SendPropertyChanged("NumOfDetail");
                }
            }
        }

        [Column(Storage="_StatusReceive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public bool StatusReceive
        {
            get
            {
                return this._StatusReceive;
            }
            set
            {
                if ((this._StatusReceive != value))
                {
                    this.SendPropertyChanging();
                    this._StatusReceive = value;
                    this.SendPropertyChanged("StatusReceive");
                }
            }
        }

        /// <summary>
        /// Unlike the other strings, Note maps to a NOT NULL column, so it needs a non-null value
        /// before the row is submitted.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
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

        [Column(Storage="_UserSendId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public long UserSendId
        {
            get
            {
                return this._UserSendId;
            }
            set
            {
                if ((this._UserSendId != value))
                {
                    this.SendPropertyChanging();
                    this._UserSendId = value;
                    this.SendPropertyChanged("UserSendId");
                }
            }
        }

        /// <summary>
        /// This is the only optional id in the row, and null maps to NULL in the column.
        /// </summary>
        [Column(Storage="_UserReceiveId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
        public System.Nullable<long> UserReceiveId
        {
            get
            {
                return this._UserReceiveId;
            }
            set
            {
                if ((this._UserReceiveId != value))
                {
                    this.SendPropertyChanging();
                    this._UserReceiveId = value;
                    this.SendPropertyChanged("UserReceiveId");
                }
            }
        }

        /// <summary>
        /// This is the source stock link. It fills StockSource and is listed in the stock's
        /// ChangeStock1s, while the target link below uses ChangeStockInfos. Keep each pair matched
        /// when editing either setter.
        /// </summary>
        [Association(Name="StockInfo_ChangeStockInfo", Storage="_StockInfo", ThisKey="StockSource", OtherKey="StockId", IsForeignKey=true)]
        public StockInfo StockInfo
        {
            get
            {
                return this._StockInfo.Entity;
            }
            set
            {
                StockInfo previousValue = this._StockInfo.Entity;
                // The second test lets the first assignment through even when it equals the
                // current null. Assigning null to a fresh row marks the reference as assigned and
                // writes 0 into StockSource, after which setting StockSource directly throws.
                if (((previousValue != value) 
                            || (this._StockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // This is cleared before the Remove. If removing calls back into this
                        // setter, previousValue is already null and the unlink does not run twice.
                        this._StockInfo.Entity = null;
                        previousValue.ChangeStock1s.Remove(this);
                    }
                    this._StockInfo.Entity = value;
                    if ((value != null))
                    {
                        value.ChangeStock1s.Add(this);
                        // The key is copied once here, so a later change to value.StockId is not
                        // carried into StockSource.
                        this._StockSource = value.StockId;
                    }
                    else
                    {
                        // Clearing the link writes 0 into the NOT NULL key rather than keeping the
                        // old stock id.
                        this._StockSource = default(long);
                    }
                    this.SendPropertyChanged("StockInfo");
                }
            }
        }

        /// <summary>
        /// This is the target stock link. It fills StockTaget and is listed in the stock's
        /// ChangeStockInfos.
        /// </summary>
        [Association(Name="StockInfo_ChangeStockInfo1", Storage="_StockInfo1", ThisKey="StockTaget", OtherKey="StockId", IsForeignKey=true)]
        public StockInfo StockInfo1
        {
            get
            {
                return this._StockInfo1.Entity;
            }
            set
            {
                StockInfo previousValue = this._StockInfo1.Entity;
                if (((previousValue != value) 
                            || (this._StockInfo1.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the Remove for the same reason as in StockInfo.
                        this._StockInfo1.Entity = null;
                        previousValue.ChangeStockInfos.Remove(this);
                    }
                    this._StockInfo1.Entity = value;
                    if ((value != null))
                    {
                        value.ChangeStockInfos.Add(this);
                        this._StockTaget = value.StockId;
                    }
                    else
                    {
                        this._StockTaget = default(long);
                    }
                    this.SendPropertyChanged("StockInfo1");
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
            this._StockInfo = default(EntityRef<StockInfo>);
            this._StockInfo1 = default(EntityRef<StockInfo>);
        }

        /// <summary>
        /// This runs before any member is read. The two stock links carry no DataMember, so after
        /// deserialization they are empty and only StockSource and StockTaget hold the link.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
