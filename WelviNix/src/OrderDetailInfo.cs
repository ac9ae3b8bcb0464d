namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.OrderDetail as the views read it: the columns of OrderDetail without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.OrderDetail")]
    [DataContract()]
    public class OrderDetailInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _OrderDetailId;
        private System.DateTime _EntDate;
        private long _StockId;
        private long _OrderStockId;
        private string _ItemCode;
        private string _ItemName;
        private string _Unit;
        private double _QuantityPlan;
        private double _QuantityReal;
        private decimal _BuyPrice;
        private decimal _Price;
        private decimal _TotalPrice;
        private string _Debit;
        private string _Credit;
        private long _GrpMaterialId;
        private long _TypeMaterialId;
        private long _TradeMaterialId;
        /// <summary>
        /// EntityRef is a struct whose default holds no entity and counts as neither loaded nor
        /// assigned. Until a reference is touched, the key setters accept new values directly.
        /// </summary>
        private EntityRef<StockInfo> _StockInfo;
        private EntityRef<OrderStockInfo> _OrderStockInfo;

        public OrderDetailInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database does not generate this key, so it must be set before insert. Left at 0,
        /// every new row shares key 0, and a second new row with the same key is refused.
        /// </summary>
        [Column(Storage="_OrderDetailId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long OrderDetailId
        {
            get
            {
                return this._OrderDetailId;
            }
            set
            {
                if ((this._OrderDetailId != value))
                {
                    this.SendPropertyChanging();
                    this._OrderDetailId = value;
                    this.SendPropertyChanged("OrderDetailId");
                }
            }
        }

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

        [Column(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public long StockId
        {
            get
            {
                return this._StockId;
            }
            set
            {
                if ((this._StockId != value))
                {
                    // Once the reference is loaded or assigned, the key may change only through
                    // the StockInfo property, which keeps key and reference in step. Setting the
                    // number directly then throws.
                    if (this._StockInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
                }
            }
        }

        [Column(Storage="_OrderStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public long OrderStockId
        {
            get
            {
                return this._OrderStockId;
            }
            set
            {
                if ((this._OrderStockId != value))
                {
                    // Same rule for the order key: once that reference is loaded or assigned,
                    // change it through OrderStockInfo.
                    if (this._OrderStockInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._OrderStockId = value;
                    this.SendPropertyChanged("OrderStockId");
                }
            }
        }

        /// <summary>
        /// ItemCode, Unit, Debit and Credit map nullable columns. ItemName is NOT NULL and cannot
        /// be stored while null.
        /// </summary>
        [Column(Storage="_ItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [Column(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }
            set
            {
                if ((this._ItemName != value))
                {
                    this.SendPropertyChanging();
                    this._ItemName = value;
                    this.SendPropertyChanged("ItemName");
                }
            }
        }

        [Column(Storage="_Unit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public string Unit
        {
            get
            {
                return this._Unit;
            }
            set
            {
                if ((this._Unit != value))
                {
                    this.SendPropertyChanging();
                    this._Unit = value;
                    this.SendPropertyChanged("Unit");
                }
            }
        }

        /// <summary>
        /// Float maps to double, so the inequality test is exact: 0.1 + 0.2 differs from 0.3 and
        /// raises both events.
        /// </summary>
        [Column(Storage="_QuantityPlan", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public double QuantityPlan
        {
            get
            {
                return this._QuantityPlan;
            }
            set
            {
                if ((this._QuantityPlan != value))
                {
                    this.SendPropertyChanging();
                    this._QuantityPlan = value;
                    this.SendPropertyChanged("QuantityPlan");
                }
            }
        }

        [Column(Storage="_QuantityReal", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public double QuantityReal
        {
            get
            {
                return this._QuantityReal;
            }
            set
            {
                if ((this._QuantityReal != value))
                {
                    this.SendPropertyChanging();
                    this._QuantityReal = value;
                    this.SendPropertyChanged("QuantityReal");
                }
            }
        }

        /// <summary>
        /// Money keeps four decimal places, so a price such as 1.23456 is stored as 1.2346 and
        /// reads back changed.
        /// </summary>
        [Column(Storage="_BuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public decimal BuyPrice
        {
            get
            {
                return this._BuyPrice;
            }
            set
            {
                if ((this._BuyPrice != value))
                {
                    this.SendPropertyChanging();
                    this._BuyPrice = value;
                    this.SendPropertyChanged("BuyPrice");
                }
            }
        }

        [Column(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public decimal Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this.SendPropertyChanging();
                    this._Price = value;
                    this.SendPropertyChanged("Price");
                }
            }
        }

        /// <summary>
        /// Stored as given. Nothing in this class derives it from Price and the quantities.
        /// </summary>
        [Column(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public decimal TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }
            set
            {
                if ((this._TotalPrice != value))
                {
                    this.SendPropertyChanging();
                    this._TotalPrice = value;
                    this.SendPropertyChanged("TotalPrice");
                }
            }
        }

        [Column(Storage="_Debit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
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

        [Column(Storage="_Credit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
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

        /// <summary>
        /// The three material ids have no association on this side, so no reference rule guards
        /// their setters.
        /// </summary>
        [Column(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
        public long GrpMaterialId
        {
            get
            {
                return this._GrpMaterialId;
            }
            set
            {
                if ((this._GrpMaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._GrpMaterialId = value;
                    this.SendPropertyChanged("GrpMaterialId");
                }
            }
        }

        [Column(Storage="_TypeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 16)]
        public long TypeMaterialId
        {
            get
            {
                return this._TypeMaterialId;
            }
            set
            {
                if ((this._TypeMaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._TypeMaterialId = value;
                    this.SendPropertyChanged("TypeMaterialId");
                }
            }
        }

        [Column(Storage="_TradeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 17)]
        public long TradeMaterialId
        {
            get
            {
                return this._TradeMaterialId;
            }
            set
            {
                if ((this._TradeMaterialId != value))
                {
                    this.SendPropertyChanging();
                    this._TradeMaterialId = value;
                    this.SendPropertyChanged("TradeMaterialId");
                }
            }
        }

        /// <summary>
        /// Neither association carries a DataMember. A serialized copy therefore holds StockId and
        /// OrderStockId but not the referenced rows.
        /// </summary>
        [Association(Name="StockInfo_OrderDetailInfo", Storage="_StockInfo", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
        public StockInfo StockInfo
        {
            get
            {
                return this._StockInfo.Entity;
            }
            set
            {
                StockInfo previousValue = this._StockInfo.Entity;
                // The second test lets the first assignment through even when the value matches.
                // For example, null assigned onto a never-loaded reference still marks the holder
                // as assigned and sets the key.
                if (((previousValue != value) 
                            || (this._StockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The holder is cleared before Remove. If the collection's remove callback
                        // sets this property back to null, it finds nothing to change, so the two
                        // calls do not recurse.
                        this._StockInfo.Entity = null;
                        previousValue.OrderDetailInfos.Remove(this);
                    }
                    // Set before Add for the same reason: a callback from Add that assigns this
                    // entity again sees the same value and stops.
                    this._StockInfo.Entity = value;
                    if ((value != null))
                    {
                        value.OrderDetailInfos.Add(this);
                        // The key is copied from the parent at this moment. A later change to the
                        // parent's StockId does not reach this field.
                        this._StockId = value.StockId;
                    }
                    else
                    {
                        // Clearing the reference leaves key 0 in a NOT NULL column, not null.
                        this._StockId = default(long);
                    }
                    // Listeners see only "StockInfo". No changed event is raised for StockId,
                    // although it moved too.
                    this.SendPropertyChanged("StockInfo");
                }
            }
        }

        [Association(Name="OrderStockInfo_OrderDetailInfo", Storage="_OrderStockInfo", ThisKey="OrderStockId", OtherKey="OrderStockId", IsForeignKey=true)]
        public OrderStockInfo OrderStockInfo
        {
            get
            {
                return this._OrderStockInfo.Entity;
            }
            set
            {
                OrderStockInfo previousValue = this._OrderStockInfo.Entity;
                if (((previousValue != value) 
                            || (this._OrderStockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._OrderStockInfo.Entity = null;
                        previousValue.OrderDetailInfos.Remove(this);
                    }
                    this._OrderStockInfo.Entity = value;
                    if ((value != null))
                    {
                        value.OrderDetailInfos.Add(this);
                        this._OrderStockId = value.OrderStockId;
                    }
                    else
                    {
                        this._OrderStockId = default(long);
                    }
                    this.SendPropertyChanged("OrderStockInfo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before any field is written so the tracker can snapshot the old values. Keep it
        /// ahead of every assignment.
        /// </summary>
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
            this._OrderStockInfo = default(EntityRef<OrderStockInfo>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
