namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.OrderStock: a purchase or sale order ("N" or "X" in Type) whose lines are the
    /// OrderDetails. StatusOrder turns true once the order has been processed.
    /// </summary>
    [Table(Name = "dbo.OrderStock")]
    [DataContract()]
    public class OrderStock : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _OrderStockId;
        private System.DateTime _EntDate;
        private string _OrderNumber;
        private string _Type;
        private int _TypeId;
        private long _StockId;
        private long _SupplierId;
        private long _UserId;
        private decimal _TotalMoney;
        private bool _StatusOrder;
        private string _Note;
        private string _ClientCode;
        private string _SyncCode;
        private Binary _TimeStamp;
        private Binary _TimeStampCode;
        private EntitySet<OrderDetail> _OrderDetails;
        private EntityRef<Stock> _Stock;
        private EntityRef<Supplier> _Supplier;
        /// <summary>
        /// Not a DataMember. It is true only between OnSerializing and OnSerialized, and only the
        /// OrderDetails getter reads it.
        /// </summary>
        private bool serializing;

        public OrderStock()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key filled by the database and copied back by AutoSync after insert. A new
        /// order reads 0 until then.
        /// </summary>
        [Column(Storage="_OrderStockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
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
                    this.SendPropertyChanging();
                    this._OrderStockId = value;
                    this.SendPropertyChanged("OrderStockId");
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

        [Column(Storage="_OrderNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public string OrderNumber
        {
            get
            {
                return this._OrderNumber;
            }
            set
            {
                if ((this._OrderNumber != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }

        [Column(Storage="_Type", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        [Column(Storage="_TypeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public int TypeId
        {
            get
            {
                return this._TypeId;
            }
            set
            {
                if ((this._TypeId != value))
                {
                    this.SendPropertyChanging();
                    this._TypeId = value;
                    this.SendPropertyChanged("TypeId");
                }
            }
        }

        [Column(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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
                    // Once Stock is loaded or assigned, change the stock only through that
                    // property. Setting the number directly then throws.
                    if (this._Stock.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
                }
            }
        }

        [Column(Storage="_SupplierId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
                    // Same rule for the supplier: once that reference is loaded or assigned,
                    // change it through Supplier.
                    if (this._Supplier.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SupplierId = value;
                    this.SendPropertyChanged("SupplierId");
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

        [Column(Storage="_TotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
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

        [Column(Storage="_StatusOrder", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public bool StatusOrder
        {
            get
            {
                return this._StatusOrder;
            }
            set
            {
                if ((this._StatusOrder != value))
                {
                    this.SendPropertyChanging();
                    this._StatusOrder = value;
                    this.SendPropertyChanged("StatusOrder");
                }
            }
        }

        [Column(Storage="_Note", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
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

        [Column(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 12)]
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
        [DataMember(Order = 13)]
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
        /// The database writes a rowversion on every insert and update, and AutoSync.Always reads
        /// it back after both. As the version column, it alone is compared with the stored row on
        /// update and delete, and a mismatch throws ChangeConflictException on submit. Overwriting
        /// it by hand changes the version that check compares against.
        /// </summary>
        [Column(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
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

        /// <summary>
        /// Despite the name, this is an ordinary column: not generated and not the version. It
        /// changes only when code sets it and holds at most 8 bytes, the size of a rowversion.
        /// </summary>
        [Column(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 15)]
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

        /// <summary>
        /// This is the parent side of the link, with no IsForeignKey. Details are matched through
        /// their own OrderStockId.
        /// </summary>
        [Association(Name="OrderStock_OrderDetail", Storage="_OrderDetails", ThisKey="OrderStockId", OtherKey="OrderStockId")]
        [DataMember(Order = 16, EmitDefaultValue = false)]
        public EntitySet<OrderDetail> OrderDetails
        {
            get
            {
                // While serializing, a set that was never loaded returns null instead of itself.
                // Enumerating it would run a deferred query for the details, and with
                // EmitDefaultValue=false the null member is left out of the output.
                if ((this.serializing && (this._OrderDetails.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._OrderDetails;
            }
            set
            {
                // Assign replaces the contents, so the detach and attach callbacks run for each
                // removed and added detail. The set object itself is never replaced.
                this._OrderDetails.Assign(value);
            }
        }

        [Association(Name="Stock_OrderStock", Storage="_Stock", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
        public Stock Stock
        {
            get
            {
                return this._Stock.Entity;
            }
            set
            {
                Stock previousValue = this._Stock.Entity;
                // The second test lets a first assignment through even when the value matches, so
                // the holder becomes assigned and the key is set.
                if (((previousValue != value) 
                            || (this._Stock.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The holder is cleared before Remove, and set before Add below, so a
                        // callback from the parent's collection that reassigns this property finds
                        // nothing to change.
                        this._Stock.Entity = null;
                        previousValue.OrderStocks.Remove(this);
                    }
                    this._Stock.Entity = value;
                    if ((value != null))
                    {
                        value.OrderStocks.Add(this);
                        this._StockId = value.StockId;
                    }
                    else
                    {
                        // Clearing the reference leaves key 0 in a NOT NULL column, not null.
                        this._StockId = default(long);
                    }
                    this.SendPropertyChanged("Stock");
                }
            }
        }

        [Association(Name="Supplier_OrderStock", Storage="_Supplier", ThisKey="SupplierId", OtherKey="SupplierId", IsForeignKey=true)]
        public Supplier Supplier
        {
            get
            {
                return this._Supplier.Entity;
            }
            set
            {
                Supplier previousValue = this._Supplier.Entity;
                if (((previousValue != value) 
                            || (this._Supplier.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Supplier.Entity = null;
                        previousValue.OrderStocks.Remove(this);
                    }
                    this._Supplier.Entity = value;
                    if ((value != null))
                    {
                        value.OrderStocks.Add(this);
                        this._SupplierId = value.SupplierId;
                    }
                    else
                    {
                        this._SupplierId = default(long);
                    }
                    this.SendPropertyChanged("Supplier");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before the field is written so the tracker can snapshot this order's old values.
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
        /// Runs when a detail is added to OrderDetails. Raising the changing event first lets the
        /// tracker snapshot this order before the detail is pointed back at it.
        /// </summary>
        private void attach_OrderDetails(OrderDetail entity)
        {
            this.SendPropertyChanging();
            entity.OrderStock = this;
        }

        /// <summary>
        /// Runs when a detail is removed. The detail's own setter decides what happens to its key;
        /// this class does not touch it.
        /// </summary>
        private void detach_OrderDetails(OrderDetail entity)
        {
            this.SendPropertyChanging();
            entity.OrderStock = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            // The set must exist before any use, since the getter and Assign dereference it. The
            // two callbacks keep each detail's back reference in step with membership.
            this._OrderDetails = new EntitySet<OrderDetail>(new Action<OrderDetail>(this.attach_OrderDetails), new Action<OrderDetail>(this.detach_OrderDetails));
            // Default holders are neither loaded nor assigned, so StockId and SupplierId may be
            // set directly until a reference is touched.
            this._Stock = default(EntityRef<Stock>);
            this._Supplier = default(EntityRef<Supplier>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // Runs before any member is read, so OrderDetails exists when the serializer fills it.
            this.Initialize();
        }

        [OnSerializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }

        /// <summary>
        /// These map nullable columns, where null becomes SQL NULL. Their DataMember orders
        /// continue at 17 to 19, after OrderDetails at 16.
        /// </summary>
        private System.Nullable<System.DateTime> _UpdateLastTime;
        private System.Nullable<long> _UpdateLastByUser;
        private System.Nullable<long> _DeleteByUser;

        [Column(Storage="_UpdateLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 17)]
        public System.Nullable<System.DateTime> UpdateLastTime
        {
            get
            {
                return this._UpdateLastTime;
            }
            set
            {
                // The lifted comparison treats null against a date as a change and null against
                // null as no change, so clearing an already-null value raises nothing.
                if ((this._UpdateLastTime != value))
                {
                    this.SendPropertyChanging();
                    this._UpdateLastTime = value;
                    this.SendPropertyChanged("UpdateLastTime");
                }
            }
        }

        [Column(Storage="_UpdateLastByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 18)]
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
        [DataMember(Order = 19)]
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
    }
}
