namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.OrderStock as the views read it: the columns of OrderStock without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.OrderStock")]
    [DataContract()]
    public class OrderStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance serves every PropertyChanging event, so a set costs no allocation.
        /// Its empty property name means the event never says which member is about to change.
        /// </summary>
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
        private EntitySet<OrderDetailInfo> _OrderDetailInfos;
        private EntityRef<StockInfo> _StockInfo;
        private EntityRef<SupplierInfo> _SupplierInfo;
        /// <summary>
        /// True only between OnSerializing and OnSerialized. While it is set, the OrderDetailInfos
        /// getter returns null for a set that was never loaded.
        /// </summary>
        private bool serializing;

        public OrderStockInfo()
        {
            // The EntitySet needs this instance's attach and detach callbacks, so it is built here
            // and not in a field initializer.
            this.Initialize();
        }

        /// <summary>
        /// The key comes from the IDENTITY column and is not written on insert. AutoSync.OnInsert
        /// copies the new value back after SubmitChanges, and until then it stays 0.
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
                // Assigning the current value raises no events, so the change tracker does not see
                // the entity as modified.
                if ((this._OrderStockId != value))
                {
                    // Changing must fire before the field is written. This lets the DataContext
                    // copy the original values before the first edit.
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

        /// <summary>
        /// A value longer than 255 characters is rejected by the server at submit and is not cut
        /// short here.
        /// </summary>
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
                    // Once StockInfo has been loaded or assigned, the key can only change through
                    // that reference. Setting StockId directly would leave the key and the
                    // reference out of step, so it throws.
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
                    // Same rule as StockId: once SupplierInfo is loaded or assigned, change the
                    // supplier through that reference.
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

        /// <summary>
        /// Money NOT NULL maps to decimal. A value outside SQL money's range or scale fails or is
        /// rounded by the server, not here.
        /// </summary>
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

        [Association(Name="OrderStockInfo_OrderDetailInfo", Storage="_OrderDetailInfos", ThisKey="OrderStockId", OtherKey="OrderStockId")]
        [DataMember(Order = 12, EmitDefaultValue = false)]
        public EntitySet<OrderDetailInfo> OrderDetailInfos
        {
            get
            {
                // Returning null here lets EmitDefaultValue = false leave the member out of the
                // output. Reading the set would otherwise load it from the database during
                // serialization.
                if ((this.serializing && (this._OrderDetailInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._OrderDetailInfos;
            }
            set
            {
                // Assign replaces the set's contents. The attach and detach callbacks then set or
                // clear each detail's back reference.
                this._OrderDetailInfos.Assign(value);
            }
        }

        [Association(Name="StockInfo_OrderStockInfo", Storage="_StockInfo", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
        public StockInfo StockInfo
        {
            get
            {
                return this._StockInfo.Entity;
            }
            set
            {
                StockInfo previousValue = this._StockInfo.Entity;
                // The second test makes the first assignment count even when it equals the current
                // null. That marks the reference as assigned, and from then on the StockId setter
                // refuses direct changes.
                if (((previousValue != value) 
                            || (this._StockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is touched.
                        // If that removal calls back into this setter, it finds nothing left to
                        // detach and stops.
                        this._StockInfo.Entity = null;
                        previousValue.OrderStockInfos.Remove(this);
                    }
                    this._StockInfo.Entity = value;
                    if ((value != null))
                    {
                        // The back reference is already set, so a call back into this setter from
                        // Add sees the same value and does nothing.
                        value.OrderStockInfos.Add(this);
                        // The key follows the reference, so both describe the same stock row when
                        // changes are submitted.
                        this._StockId = value.StockId;
                    }
                    else
                    {
                        // Clearing the reference sets StockId to 0 and does not leave the old key
                        // in place.
                        this._StockId = default(long);
                    }
                    this.SendPropertyChanged("StockInfo");
                }
            }
        }

        [Association(Name="SupplierInfo_OrderStockInfo", Storage="_SupplierInfo", ThisKey="SupplierId", OtherKey="SupplierId", IsForeignKey=true)]
        public SupplierInfo SupplierInfo
        {
            get
            {
                return this._SupplierInfo.Entity;
            }
            set
            {
                SupplierInfo previousValue = this._SupplierInfo.Entity;
                // Same steps as the StockInfo setter, applied to the supplier reference and
                // SupplierId.
                if (((previousValue != value) 
                            || (this._SupplierInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SupplierInfo.Entity = null;
                        previousValue.OrderStockInfos.Remove(this);
                    }
                    this._SupplierInfo.Entity = value;
                    if ((value != null))
                    {
                        value.OrderStockInfos.Add(this);
                        this._SupplierId = value.SupplierId;
                    }
                    else
                    {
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This runs when a detail is added to OrderDetailInfos. The order is marked as changing
        /// before the detail's back reference points here.
        /// </summary>
        private void attach_OrderDetailInfos(OrderDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.OrderStockInfo = this;
        }

        /// <summary>
        /// This runs when a detail is removed, and it clears the detail's back reference to this
        /// order.
        /// </summary>
        private void detach_OrderDetailInfos(OrderDetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.OrderStockInfo = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._OrderDetailInfos = new EntitySet<OrderDetailInfo>(new Action<OrderDetailInfo>(this.attach_OrderDetailInfos), new Action<OrderDetailInfo>(this.detach_OrderDetailInfos));
            // An empty EntityRef counts as neither loaded nor assigned, so the first assignment
            // always passes the setter's check.
            this._StockInfo = default(EntityRef<StockInfo>);
            this._SupplierInfo = default(EntityRef<SupplierInfo>);
        }

        /// <summary>
        /// The data contract serializer runs no constructor. This callback fires before members are
        /// read, so the association holders exist when they are filled.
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
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Resetting the flag restores the normal getter, so later reads of OrderDetailInfos
            // load the set again.
            this.serializing = false;
        }
    }
}
