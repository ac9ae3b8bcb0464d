namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.IODetail as the views read it: the columns of IODetail without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.IODetail")]
    [DataContract()]
    public class IODetailInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single shared instance with an empty name. PropertyChanging never says which property
        /// is changing; it only signals that this row is about to become dirty.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _IODetailId;
        private System.DateTime _EntDate;
        private long _StockId;
        private long _IOStockId;
        private string _ItemCode;
        private string _ItemName;
        private int _ItemType;
        private string _Unit;
        private double _Quantity;
        private decimal _BuyPrice;
        private decimal _Price;
        private decimal _Discount;
        private decimal _TotalPrice;
        private int _IOTypeId;
        private string _IOType;
        private string _Debit;
        private string _Credit;
        private long _GrpMaterialId;
        private long _TypeMaterialId;
        private long _TradeMaterialId;
        private System.Nullable<bool> _FromPos;
        private System.Nullable<bool> _IsFromMaGop;
        private double _PlanQuantity;
        private string _Note;
        private System.Nullable<System.DateTime> _ExpireDate4Used;
        private string _ItemNumberLine;
        private decimal _PriceCost;
        private string _Price_ForeignCurrencyCode;
        private System.Nullable<decimal> _Price_ForeignCurrencyValue;
        private System.Nullable<float> _Price_ForeignCurrencyRate;
        private System.Nullable<System.DateTime> _CreateTime;
        private System.Nullable<System.DateTime> _PrintLastTime;
        private System.Nullable<System.DateTime> _UpdateLastTime;
        private System.Nullable<long> _UpdateLastByUser;
        private System.Nullable<long> _DeleteByUser;
        private string _SerialNumber;
        private EntitySet<IODetail_Monitor_DistancePlanQuantityInfo> _IODetail_Monitor_DistancePlanQuantityInfos;
        private EntityRef<StockInfo> _StockInfo;
        private EntityRef<IOStockInfo> _IOStockInfo;
        /// <summary>
        /// True only between OnSerializing and OnSerialized. The association getter reads it to
        /// avoid loading unloaded children.
        /// </summary>
        private bool serializing;

        public IODetailInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// Every column uses UpdateCheck.Never. Updates are matched on this key alone, with no
        /// check that other columns still hold the values originally read, so a concurrent edit by
        /// another writer is overwritten.
        /// </summary>
        [Column(Storage="_IODetailId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long IODetailId
        {
            get
            {
                return this._IODetailId;
            }
            set
            {
                // Raising the events only on a real change keeps an unchanged assignment from
                // marking the row dirty.
                if ((this._IODetailId != value))
                {
                    this.SendPropertyChanging();
                    this._IODetailId = value;
                    this.SendPropertyChanged("IODetailId");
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
                    // Once the StockInfo reference is loaded or assigned, the key can only change
                    // through the StockInfo property. Otherwise the key and the referenced entity
                    // would disagree, so the setter throws rather than let them drift.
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

        [Column(Storage="_IOStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public long IOStockId
        {
            get
            {
                return this._IOStockId;
            }
            set
            {
                if ((this._IOStockId != value))
                {
                    // Same rule as StockId: after the IOStockInfo reference is loaded or assigned,
                    // change the key only by assigning IOStockInfo.
                    if (this._IOStockInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._IOStockId = value;
                    this.SendPropertyChanged("IOStockId");
                }
            }
        }

        /// <summary>
        /// NVarChar(255) holds up to 255 characters, and a longer value fails when submitted. The
        /// same limit applies to every NVarChar(255) column here.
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
                // String inequality compares contents, not references, so assigning an equal
                // string raises no events.
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        /// <summary>
        /// The mapping declares the column non-null, but the setter accepts null. A null ItemName
        /// is only rejected by the database when the row is submitted.
        /// </summary>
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

        [Column(Storage="_ItemType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public int ItemType
        {
            get
            {
                return this._ItemType;
            }
            set
            {
                if ((this._ItemType != value))
                {
                    this.SendPropertyChanging();
                    this._ItemType = value;
                    this.SendPropertyChanged("ItemType");
                }
            }
        }

        [Column(Storage="_Unit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
        /// The SQL Float type maps to a double, so quantities such as 0.1 are held in binary and
        /// may not be exact.
        /// </summary>
        [Column(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                // Any NaN compares unequal to itself, so assigning NaN raises both events on every
                // assignment, even when the field already holds NaN.
                if ((this._Quantity != value))
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// Money keeps four decimal places, so a decimal with more is stored rounded. For example,
        /// 1.23456 is saved as 1.2346. The same applies to every Money column here.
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

        [Column(Storage="_Discount", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public decimal Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this.SendPropertyChanging();
                    this._Discount = value;
                    this.SendPropertyChanged("Discount");
                }
            }
        }

        [Column(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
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

        [Column(Storage="_IOTypeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
        public int IOTypeId
        {
            get
            {
                return this._IOTypeId;
            }
            set
            {
                if ((this._IOTypeId != value))
                {
                    this.SendPropertyChanging();
                    this._IOTypeId = value;
                    this.SendPropertyChanged("IOTypeId");
                }
            }
        }

        [Column(Storage="_IOType", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
        public string IOType
        {
            get
            {
                return this._IOType;
            }
            set
            {
                if ((this._IOType != value))
                {
                    this.SendPropertyChanging();
                    this._IOType = value;
                    this.SendPropertyChanged("IOType");
                }
            }
        }

        [Column(Storage="_Debit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 16)]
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
        [DataMember(Order = 17)]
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

        [Column(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 18)]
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
        [DataMember(Order = 19)]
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
        [DataMember(Order = 20)]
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

        [Column(Storage="_FromPos", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 21)]
        public System.Nullable<bool> FromPos
        {
            get
            {
                return this._FromPos;
            }
            set
            {
                // Lifted comparison: null equals null, and null differs from false.
                if ((this._FromPos != value))
                {
                    this.SendPropertyChanging();
                    this._FromPos = value;
                    this.SendPropertyChanged("FromPos");
                }
            }
        }

        [Column(Storage="_IsFromMaGop", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 22)]
        public System.Nullable<bool> IsFromMaGop
        {
            get
            {
                return this._IsFromMaGop;
            }
            set
            {
                if ((this._IsFromMaGop != value))
                {
                    this.SendPropertyChanging();
                    this._IsFromMaGop = value;
                    this.SendPropertyChanged("IsFromMaGop");
                }
            }
        }

        [Column(Storage="_PlanQuantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 23)]
        public double PlanQuantity
        {
            get
            {
                return this._PlanQuantity;
            }
            set
            {
                if ((this._PlanQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._PlanQuantity = value;
                    this.SendPropertyChanged("PlanQuantity");
                }
            }
        }

        /// <summary>
        /// Same as ItemName: a null Note passes the setter and fails at submit. At most 250
        /// characters are stored.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 24)]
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

        [Column(Storage="_ExpireDate4Used", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 25)]
        public System.Nullable<System.DateTime> ExpireDate4Used
        {
            get
            {
                return this._ExpireDate4Used;
            }
            set
            {
                if ((this._ExpireDate4Used != value))
                {
                    this.SendPropertyChanging();
                    this._ExpireDate4Used = value;
                    this.SendPropertyChanged("ExpireDate4Used");
                }
            }
        }

        [Column(Storage="_ItemNumberLine", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 26)]
        public string ItemNumberLine
        {
            get
            {
                return this._ItemNumberLine;
            }
            set
            {
                if ((this._ItemNumberLine != value))
                {
                    this.SendPropertyChanging();
                    this._ItemNumberLine = value;
                    this.SendPropertyChanged("ItemNumberLine");
                }
            }
        }

        [Column(Storage="_PriceCost", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 27)]
        public decimal PriceCost
        {
            get
            {
                return this._PriceCost;
            }
            set
            {
                if ((this._PriceCost != value))
                {
                    this.SendPropertyChanging();
                    this._PriceCost = value;
                    this.SendPropertyChanged("PriceCost");
                }
            }
        }

        [Column(Storage="_Price_ForeignCurrencyCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 28)]
        public string Price_ForeignCurrencyCode
        {
            get
            {
                return this._Price_ForeignCurrencyCode;
            }
            set
            {
                if ((this._Price_ForeignCurrencyCode != value))
                {
                    this.SendPropertyChanging();
                    this._Price_ForeignCurrencyCode = value;
                    this.SendPropertyChanged("Price_ForeignCurrencyCode");
                }
            }
        }

        /// <summary>
        /// Nullable, unlike Price: a row may carry no foreign-currency value.
        /// </summary>
        [Column(Storage="_Price_ForeignCurrencyValue", DbType="Money", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 29)]
        public System.Nullable<decimal> Price_ForeignCurrencyValue
        {
            get
            {
                return this._Price_ForeignCurrencyValue;
            }
            set
            {
                if ((this._Price_ForeignCurrencyValue != value))
                {
                    this.SendPropertyChanging();
                    this._Price_ForeignCurrencyValue = value;
                    this.SendPropertyChanged("Price_ForeignCurrencyValue");
                }
            }
        }

        /// <summary>
        /// Real is single precision, so the rate keeps about seven significant digits.
        /// </summary>
        [Column(Storage="_Price_ForeignCurrencyRate", DbType="Real", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 30)]
        public System.Nullable<float> Price_ForeignCurrencyRate
        {
            get
            {
                return this._Price_ForeignCurrencyRate;
            }
            set
            {
                if ((this._Price_ForeignCurrencyRate != value))
                {
                    this.SendPropertyChanging();
                    this._Price_ForeignCurrencyRate = value;
                    this.SendPropertyChanged("Price_ForeignCurrencyRate");
                }
            }
        }

        [Column(Storage="_CreateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 31)]
        public System.Nullable<System.DateTime> CreateTime
        {
            get
            {
                return this._CreateTime;
            }
            set
            {
                if ((this._CreateTime != value))
                {
                    this.SendPropertyChanging();
                    this._CreateTime = value;
                    this.SendPropertyChanged("CreateTime");
                }
            }
        }

        [Column(Storage="_PrintLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 32)]
        public System.Nullable<System.DateTime> PrintLastTime
        {
            get
            {
                return this._PrintLastTime;
            }
            set
            {
                if ((this._PrintLastTime != value))
                {
                    this.SendPropertyChanging();
                    this._PrintLastTime = value;
                    this.SendPropertyChanged("PrintLastTime");
                }
            }
        }

        [Column(Storage="_UpdateLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 33)]
        public System.Nullable<System.DateTime> UpdateLastTime
        {
            get
            {
                return this._UpdateLastTime;
            }
            set
            {
                if ((this._UpdateLastTime != value))
                {
                    this.SendPropertyChanging();
                    this._UpdateLastTime = value;
                    this.SendPropertyChanged("UpdateLastTime");
                }
            }
        }

        [Column(Storage="_UpdateLastByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 34)]
        public System.Nullable<long> UpdateLastByUser
        {
            get
            {
                return this._UpdateLastByUser;
            }
            set
            {
                if ((this._UpdateLastByUser != value))
                {
                    this.SendPropertyChanging();
                    this._UpdateLastByUser = value;
                    this.SendPropertyChanged("UpdateLastByUser");
                }
            }
        }

        [Column(Storage="_DeleteByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 35)]
        public System.Nullable<long> DeleteByUser
        {
            get
            {
                return this._DeleteByUser;
            }
            set
            {
                if ((this._DeleteByUser != value))
                {
                    this.SendPropertyChanging();
                    this._DeleteByUser = value;
                    this.SendPropertyChanged("DeleteByUser");
                }
            }
        }

        [Column(Storage="_SerialNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 36)]
        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
            set
            {
                if ((this._SerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._SerialNumber = value;
                    this.SendPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// Only rows whose IODetailId matches this row's key belong here. Order 37 places it after
        /// all column members in the serialized form.
        /// </summary>
        [Association(Name="IODetailInfo_IODetail_Monitor_DistancePlanQuantityInfo", Storage="_IODetail_Monitor_DistancePlanQuantityInfos", ThisKey="IODetailId", OtherKey="IODetailId")]
        [DataMember(Order = 37, EmitDefaultValue = false)]
        public EntitySet<IODetail_Monitor_DistancePlanQuantityInfo> IODetail_Monitor_DistancePlanQuantityInfos
        {
            get
            {
                // While this object is being serialized, an association that was never loaded
                // reads as null. Walking it would otherwise trigger a deferred database load. With
                // EmitDefaultValue = false the null member is then left out of the output
                // entirely.
                if ((this.serializing && (this._IODetail_Monitor_DistancePlanQuantityInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._IODetail_Monitor_DistancePlanQuantityInfos;
            }
            set
            {
                // Assign replaces the collection's contents. Each removed child goes through the
                // detach callback and each added child through the attach callback, so
                // back-references follow.
                this._IODetail_Monitor_DistancePlanQuantityInfos.Assign(value);
            }
        }

        /// <summary>
        /// This reference has no DataMember, so the parent stock is never serialized with the
        /// detail row. That keeps the parent-child cycle out of the output.
        /// </summary>
        [Association(Name="StockInfo_IODetailInfo", Storage="_StockInfo", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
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
                // current value, for example null on a fresh object. That marks the reference as
                // assigned, which from then on locks the StockId setter.
                if (((previousValue != value) 
                            || (this._StockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this row from the old parent's
                        // collection. If that removal leads back into this setter, previousValue
                        // is already null and the parent is not touched a second time.
                        this._StockInfo.Entity = null;
                        previousValue.IODetailInfos.Remove(this);
                    }
                    this._StockInfo.Entity = value;
                    if ((value != null))
                    {
                        value.IODetailInfos.Add(this);
                        // The backing field is written directly because the StockId setter would
                        // now throw: the reference has just been assigned.
                        this._StockId = value.StockId;
                    }
                    else
                    {
                        // Assigning null sets the key to 0, not to a null key, since the column is
                        // NOT NULL. Submitting the row in that state leaves it pointing at StockId
                        // 0.
                        this._StockId = default(long);
                    }
                    this.SendPropertyChanged("StockInfo");
                }
            }
        }

        /// <summary>
        /// Like StockInfo, this parent is left out of serialization.
        /// </summary>
        [Association(Name="IOStockInfo_IODetailInfo", Storage="_IOStockInfo", ThisKey="IOStockId", OtherKey="IOStockId", IsForeignKey=true)]
        public IOStockInfo IOStockInfo
        {
            get
            {
                return this._IOStockInfo.Entity;
            }
            set
            {
                IOStockInfo previousValue = this._IOStockInfo.Entity;
                if (((previousValue != value) 
                            || (this._IOStockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._IOStockInfo.Entity = null;
                        previousValue.IODetailInfos.Remove(this);
                    }
                    this._IOStockInfo.Entity = value;
                    if ((value != null))
                    {
                        value.IODetailInfos.Add(this);
                        // Written directly for the same reason as StockId in StockInfo: the
                        // IOStockId setter throws once the reference is assigned.
                        this._IOStockId = value.IOStockId;
                    }
                    else
                    {
                        // As with StockInfo, clearing the reference leaves IOStockId at 0.
                        this._IOStockId = default(long);
                    }
                    this.SendPropertyChanged("IOStockInfo");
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
                // A new args object is made per call because each carries the property name,
                // unlike the shared changing args.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void attach_IODetail_Monitor_DistancePlanQuantityInfos(IODetail_Monitor_DistancePlanQuantityInfo entity)
        {
            this.SendPropertyChanging();
            // Points the child back at this row. SendPropertyChanging first tells any change
            // tracker that this row is about to change.
            entity.IODetailInfo = this;
        }

        private void detach_IODetail_Monitor_DistancePlanQuantityInfos(IODetail_Monitor_DistancePlanQuantityInfo entity)
        {
            this.SendPropertyChanging();
            // Clears the child's back-reference when it leaves this collection.
            entity.IODetailInfo = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // The attach and detach callbacks keep each child's IODetailInfo pointing at this row
            // whenever the collection is added to, removed from or replaced.
            this._IODetail_Monitor_DistancePlanQuantityInfos = new EntitySet<IODetail_Monitor_DistancePlanQuantityInfo>(new Action<IODetail_Monitor_DistancePlanQuantityInfo>(this.attach_IODetail_Monitor_DistancePlanQuantityInfos), new Action<IODetail_Monitor_DistancePlanQuantityInfo>(this.detach_IODetail_Monitor_DistancePlanQuantityInfos));
            // A default EntityRef holds no entity and counts as neither loaded nor assigned, so
            // the key setters stay usable until a reference is set.
            this._StockInfo = default(EntityRef<StockInfo>);
            this._IOStockInfo = default(EntityRef<IOStockInfo>);
        }

        /// <summary>
        /// The data contract serializer builds the object without running the constructor. Without
        /// this call the EntitySet field would still be in its default state when members are read
        /// back, and the setter's Assign call would have no usable collection.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // Set before any member is read, so the association getter already sees it.
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Reset afterwards so that normal reads of the association load it again when needed.
            this.serializing = false;
        }
    }
}
