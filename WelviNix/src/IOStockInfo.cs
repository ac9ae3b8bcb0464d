namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.IOStock as the views read it: the columns of IOStock without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.IOStock")]
    [DataContract()]
    public class IOStockInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One args instance with an empty property name is reused for every PropertyChanging
        /// event, so raising it allocates nothing. Listeners cannot tell from it which property is
        /// about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _IOStockId;
        private System.DateTime _EntDate;
        private long _CompanyId;
        private long _StockId;
        private string _IONumber;
        private long _SupplierId;
        private decimal _TradeMoney;
        private System.Nullable<double> _DiscountPercent;
        private System.Nullable<decimal> _DiscountMoney;
        private System.Nullable<int> _TaxType;
        private System.Nullable<decimal> _TaxMoney;
        private System.Nullable<bool> _StatusTax;
        private string _TaxSeri;
        private string _TaxNumber;
        private decimal _TotalMoney;
        private int _IOTypeId;
        private string _IOType;
        private long _UserId;
        private string _Note;
        private int _PaymentForm;
        private long _UserInputId;
        private decimal _TotalSpend;
        private int _SendDiscountType;
        private System.Nullable<System.DateTime> _SendDiscountDate;
        private int _SendDiscountStatus;
        private System.Nullable<System.DateTime> _PrintLastTime;
        private System.Nullable<System.DateTime> _UpdateLastTime;
        private System.Nullable<long> _UpdateLastByUser;
        private System.Nullable<long> _DeleteByUser;
        private EntitySet<IODetailInfo> _IODetailInfos;
        private EntitySet<OutputStockDate4PaymentInfo> _OutputStockDate4PaymentInfos;
        private EntityRef<StockInfo> _StockInfo;
        private EntityRef<SupplierInfo> _SupplierInfo;
        /// <summary>
        /// True only between OnSerializing and OnSerialized. While it is set, association sets that
        /// were never loaded read as null, so the serializer skips them instead of loading them.
        /// </summary>
        private bool serializing;

        /// <summary>
        /// Runs only for objects built in code. Deserialized instances get the same setup from
        /// OnDeserializing.
        /// </summary>
        public IOStockInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// Every column is mapped with UpdateCheck.Never and there is no version column, so updates
        /// carry no concurrency check and the last submit wins. The key is not marked as generated,
        /// so IOStockId must be set before insert. The DataMember Order values fix the element
        /// order in serialized output, so renumbering them changes that format.
        /// </summary>
        [Column(Storage="_IOStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 1)]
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
                    this.SendPropertyChanging();
                    this._IOStockId = value;
                    this.SendPropertyChanged("IOStockId");
                }
            }
        }

        /// <summary>
        /// SQL Server DateTime cannot hold dates before 1753, so a row whose EntDate is left at
        /// default(DateTime) cannot be saved.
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

        [Column(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 3)]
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

        [Column(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
                    // Once the StockInfo reference is loaded or assigned, the raw id may not
                    // change on its own, because it would then disagree with the referenced
                    // entity. Change the StockInfo property instead, which updates StockId itself.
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

        [Column(Storage="_IONumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string IONumber
        {
            get
            {
                return this._IONumber;
            }
            set
            {
                if ((this._IONumber != value))
                {
                    this.SendPropertyChanging();
                    this._IONumber = value;
                    this.SendPropertyChanged("IONumber");
                }
            }
        }

        [Column(Storage="_SupplierId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    // Same rule as StockId: with SupplierInfo loaded or assigned, change the
                    // SupplierInfo property rather than this id.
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

        /// <summary>
        /// Money keeps four decimal places, so values with more digits are rounded when stored.
        /// </summary>
        [Column(Storage="_TradeMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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

        [Column(Storage="_DiscountPercent", DbType="Float", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
        public System.Nullable<double> DiscountPercent
        {
            get
            {
                return this._DiscountPercent;
            }
            set
            {
                if ((this._DiscountPercent != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountPercent = value;
                    this.SendPropertyChanged("DiscountPercent");
                }
            }
        }

        [Column(Storage="_DiscountMoney", DbType="Money", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
        public System.Nullable<decimal> DiscountMoney
        {
            get
            {
                return this._DiscountMoney;
            }
            set
            {
                if ((this._DiscountMoney != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountMoney = value;
                    this.SendPropertyChanged("DiscountMoney");
                }
            }
        }

        [Column(Storage="_TaxType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
        public System.Nullable<int> TaxType
        {
            get
            {
                return this._TaxType;
            }
            set
            {
                if ((this._TaxType != value))
                {
                    this.SendPropertyChanging();
                    this._TaxType = value;
                    this.SendPropertyChanged("TaxType");
                }
            }
        }

        [Column(Storage="_TaxMoney", DbType="Money", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public System.Nullable<decimal> TaxMoney
        {
            get
            {
                return this._TaxMoney;
            }
            set
            {
                if ((this._TaxMoney != value))
                {
                    this.SendPropertyChanging();
                    this._TaxMoney = value;
                    this.SendPropertyChanged("TaxMoney");
                }
            }
        }

        [Column(Storage="_StatusTax", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public System.Nullable<bool> StatusTax
        {
            get
            {
                return this._StatusTax;
            }
            set
            {
                if ((this._StatusTax != value))
                {
                    this.SendPropertyChanging();
                    this._StatusTax = value;
                    this.SendPropertyChanged("StatusTax");
                }
            }
        }

        [Column(Storage="_TaxSeri", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 13)]
        public string TaxSeri
        {
            get
            {
                return this._TaxSeri;
            }
            set
            {
                if ((this._TaxSeri != value))
                {
                    this.SendPropertyChanging();
                    this._TaxSeri = value;
                    this.SendPropertyChanged("TaxSeri");
                }
            }
        }

        [Column(Storage="_TaxNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
        public string TaxNumber
        {
            get
            {
                return this._TaxNumber;
            }
            set
            {
                if ((this._TaxNumber != value))
                {
                    this.SendPropertyChanging();
                    this._TaxNumber = value;
                    this.SendPropertyChanged("TaxNumber");
                }
            }
        }

        [Column(Storage="_TotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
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

        [Column(Storage="_IOTypeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 16)]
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
        [DataMember(Order = 17)]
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

        [Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 18)]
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
        /// The mapping declares this column non-null, but the setter accepts null. Note must hold a
        /// string before the row is submitted.
        /// </summary>
        [Column(Storage="_Note", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 19)]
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

        [Column(Storage="_PaymentForm", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 20)]
        public int PaymentForm
        {
            get
            {
                return this._PaymentForm;
            }
            set
            {
                if ((this._PaymentForm != value))
                {
                    this.SendPropertyChanging();
                    this._PaymentForm = value;
                    this.SendPropertyChanged("PaymentForm");
                }
            }
        }

        [Column(Storage="_UserInputId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 21)]
        public long UserInputId
        {
            get
            {
                return this._UserInputId;
            }
            set
            {
                if ((this._UserInputId != value))
                {
                    this.SendPropertyChanging();
                    this._UserInputId = value;
                    this.SendPropertyChanged("UserInputId");
                }
            }
        }

        [Column(Storage="_TotalSpend", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 22)]
        public decimal TotalSpend
        {
            get
            {
                return this._TotalSpend;
            }
            set
            {
                if ((this._TotalSpend != value))
                {
                    this.SendPropertyChanging();
                    this._TotalSpend = value;
                    this.SendPropertyChanged("TotalSpend");
                }
            }
        }

        [Column(Storage="_SendDiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 23)]
        public int SendDiscountType
        {
            get
            {
                return this._SendDiscountType;
            }
            set
            {
                if ((this._SendDiscountType != value))
                {
                    this.SendPropertyChanging();
                    this._SendDiscountType = value;
                    this.SendPropertyChanged("SendDiscountType");
                }
            }
        }

        [Column(Storage="_SendDiscountDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 24)]
        public System.Nullable<System.DateTime> SendDiscountDate
        {
            get
            {
                return this._SendDiscountDate;
            }
            set
            {
                if ((this._SendDiscountDate != value))
                {
                    this.SendPropertyChanging();
                    this._SendDiscountDate = value;
                    this.SendPropertyChanged("SendDiscountDate");
                }
            }
        }

        [Column(Storage="_SendDiscountStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 25)]
        public int SendDiscountStatus
        {
            get
            {
                return this._SendDiscountStatus;
            }
            set
            {
                if ((this._SendDiscountStatus != value))
                {
                    this.SendPropertyChanging();
                    this._SendDiscountStatus = value;
                    this.SendPropertyChanged("SendDiscountStatus");
                }
            }
        }

        [Column(Storage="_PrintLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 26)]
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
        [DataMember(Order = 27)]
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
        [DataMember(Order = 28)]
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
        [DataMember(Order = 29)]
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

        /// <summary>
        /// EmitDefaultValue is false, so when the getter returns null during serialization the set
        /// is left out of the output rather than written empty.
        /// </summary>
        [Association(Name="IOStockInfo_IODetailInfo", Storage="_IODetailInfos", ThisKey="IOStockId", OtherKey="IOStockId")]
        [DataMember(Order = 30, EmitDefaultValue = false)]
        public EntitySet<IODetailInfo> IODetailInfos
        {
            get
            {
                // Returning null here keeps serialization from triggering a deferred load of the
                // detail rows. Sets already loaded or assigned are serialized as they are.
                if ((this.serializing && (this._IODetailInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._IODetailInfos;
            }
            set
            {
                // Assign replaces the contents of the existing set, not the set itself, so the
                // attach and detach handlers wired in Initialize keep running for each item.
                this._IODetailInfos.Assign(value);
            }
        }

        [Association(Name="IOStockInfo_OutputStockDate4PaymentInfo", Storage="_OutputStockDate4PaymentInfos", ThisKey="IOStockId", OtherKey="IOStockId")]
        [DataMember(Order = 31, EmitDefaultValue = false)]
        public EntitySet<OutputStockDate4PaymentInfo> OutputStockDate4PaymentInfos
        {
            get
            {
                // Same serialization rule as IODetailInfos.
                if ((this.serializing && (this._OutputStockDate4PaymentInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._OutputStockDate4PaymentInfos;
            }
            set
            {
                this._OutputStockDate4PaymentInfos.Assign(value);
            }
        }

        /// <summary>
        /// Not a DataMember, so the referenced stock is never serialized. After deserialization
        /// only StockId carries the link.
        /// </summary>
        [Association(Name="StockInfo_IOStockInfo", Storage="_StockInfo", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
        public StockInfo StockInfo
        {
            get
            {
                return this._StockInfo.Entity;
            }
            set
            {
                StockInfo previousValue = this._StockInfo.Entity;
                // The second test lets an assignment through while the reference is still
                // unloaded, even when it equals the current value. That first assignment marks the
                // reference as assigned and brings StockId into line.
                if (((previousValue != value) 
                            || (this._StockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old stock's collection is updated.
                        // If that removal sets this property back to null, the setter then sees no
                        // change and returns without recursing.
                        this._StockInfo.Entity = null;
                        previousValue.IOStockInfos.Remove(this);
                    }
                    this._StockInfo.Entity = value;
                    if ((value != null))
                    {
                        value.IOStockInfos.Add(this);
                        // The foreign key follows the new entity's key. For example, assigning a
                        // stock with StockId 12 sets StockId to 12 without going through the
                        // guarded StockId setter.
                        this._StockId = value.StockId;
                    }
                    else
                    {
                        // Clearing the reference resets StockId to 0, and the row then carries 0
                        // on submit.
                        this._StockId = default(long);
                    }
                    this.SendPropertyChanged("StockInfo");
                }
            }
        }

        [Association(Name="SupplierInfo_IOStockInfo", Storage="_SupplierInfo", ThisKey="SupplierId", OtherKey="SupplierId", IsForeignKey=true)]
        public SupplierInfo SupplierInfo
        {
            get
            {
                return this._SupplierInfo.Entity;
            }
            set
            {
                // Works like StockInfo above, for the supplier side.
                SupplierInfo previousValue = this._SupplierInfo.Entity;
                if (((previousValue != value) 
                            || (this._SupplierInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SupplierInfo.Entity = null;
                        previousValue.IOStockInfos.Remove(this);
                    }
                    this._SupplierInfo.Entity = value;
                    if ((value != null))
                    {
                        value.IOStockInfos.Add(this);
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

        /// <summary>
        /// Always sends the shared empty-name args. Overrides must still raise the event before the
        /// field changes, so that change tracking records the original value.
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
        /// Called by the IODetailInfos set for each row added, so that the detail row's own
        /// reference points at this row.
        /// </summary>
        private void attach_IODetailInfos(IODetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.IOStockInfo = this;
        }

        /// <summary>
        /// Called for each row removed from the set, and clears that row's back reference.
        /// </summary>
        private void detach_IODetailInfos(IODetailInfo entity)
        {
            this.SendPropertyChanging();
            entity.IOStockInfo = null;
        }

        /// <summary>
        /// Same pair of handlers, for OutputStockDate4PaymentInfos.
        /// </summary>
        private void attach_OutputStockDate4PaymentInfos(OutputStockDate4PaymentInfo entity)
        {
            this.SendPropertyChanging();
            entity.IOStockInfo = this;
        }

        private void detach_OutputStockDate4PaymentInfos(OutputStockDate4PaymentInfo entity)
        {
            this.SendPropertyChanging();
            entity.IOStockInfo = null;
        }

        /// <summary>
        /// Shared by the constructor and deserialization: the data contract serializer runs no
        /// constructor, so the association holders are set up here.
        /// </summary>
        private void Initialize()
        {
            this._IODetailInfos = new EntitySet<IODetailInfo>(new Action<IODetailInfo>(this.attach_IODetailInfos), new Action<IODetailInfo>(this.detach_IODetailInfos));
            this._OutputStockDate4PaymentInfos = new EntitySet<OutputStockDate4PaymentInfo>(new Action<OutputStockDate4PaymentInfo>(this.attach_OutputStockDate4PaymentInfos), new Action<OutputStockDate4PaymentInfo>(this.detach_OutputStockDate4PaymentInfos));
            // Resetting to default leaves both references unloaded, so the first assignment to
            // StockInfo or SupplierInfo always passes the setter's check.
            this._StockInfo = default(EntityRef<StockInfo>);
            this._SupplierInfo = default(EntityRef<SupplierInfo>);
        }

        /// <summary>
        /// Runs before any member is read from the stream, so the sets exist by the time the
        /// serializer assigns IODetailInfos and OutputStockDate4PaymentInfos.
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
            // While this object is written, the association getters return null for sets that were
            // never loaded.
            this.serializing = true;
        }

        [OnSerialized()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }
    }
}
