namespace WelviNix
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;

    /// <summary>
    /// Row of dbo.BuildDetail as the views read it: the columns of BuildDetail without the sync bookkeeping.
    /// </summary>
    [Table(Name = "dbo.BuildDetail")]
    [DataContract()]
    public class BuildDetailInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every Changing event. The name
        /// carries no meaning for listeners, and the shared instance saves an allocation on each
        /// set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _BuildDetailId;
        private System.DateTime _EntDate;
        private long _BuildId;
        private string _ItemCode;
        private string _ItemName;
        private string _Unit;
        private double _Quantity;
        private decimal _BuyPrice;
        private decimal _Price;
        private decimal _Discount;
        private System.Nullable<long> _DiscountOnItemId;
        private int _VAT;
        private decimal _TotalPrice;
        private long _GrpMaterialId;
        private long _TypeMaterialId;
        private long _TradeMaterialId;
        private long _UserId;
        private long _CounterId;
        private string _Note;
        private System.Nullable<long> _PromotionServiceId;
        private bool _PromotionType;
        private System.Nullable<long> _PromotionBuildDetailId;
        private int _ItemType;
        private string _BuildNumber;
        private decimal _DiscountOnItemItemMoney;
        private decimal _DiscountOnItemItemPercent;
        private double _KitchenQuantityOfItem;
        private int _KitchenPrintCount;
        private int _KitchenFinishQuantityOfItem;
        private EntityRef<CounterInfo> _CounterInfo;
        private EntityRef<TypeGoodInfo> _TypeGoodInfo;
        private EntityRef<DisCountOnItemInfo> _DisCountOnItemInfo;
        private EntityRef<GrpMaterialInfo> _GrpMaterialInfo;
        private EntityRef<PromotionInfo> _PromotionInfo;

        public BuildDetailInfo()
        {
            this.Initialize();
        }

        /// <summary>
        /// IsDbGenerated together with AutoSync.OnInsert means the database assigns the identity
        /// and it is read back into this field after the insert. A value set beforehand is not
        /// sent.
        /// </summary>
        [Column(Storage="_BuildDetailId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
        public long BuildDetailId
        {
            get
            {
                return this._BuildDetailId;
            }
            set
            {
                // Each setter returns early on an equal value, so assigning a value the row
                // already holds raises no events and leaves the row unchanged for change tracking.
                if ((this._BuildDetailId != value))
                {
                    this.SendPropertyChanging();
                    this._BuildDetailId = value;
                    this.SendPropertyChanged("BuildDetailId");
                }
            }
        }

        /// <summary>
        /// Every column is UpdateCheck.Never, so updates and deletes match the row by BuildDetailId
        /// alone and compare no other column values.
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

        [Column(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 3)]
        public long BuildId
        {
            get
            {
                return this._BuildId;
            }
            set
            {
                if ((this._BuildId != value))
                {
                    this.SendPropertyChanging();
                    this._BuildId = value;
                    this.SendPropertyChanged("BuildId");
                }
            }
        }

        /// <summary>
        /// NVarChar(255): SQL Server rejects a longer string when the row is saved instead of
        /// cutting it off.
        /// </summary>
        [Column(Storage="_ItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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

        /// <summary>
        /// CanBeNull=false matches the NOT NULL column, so ItemName must be set before the row is
        /// inserted.
        /// </summary>
        [Column(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
        [DataMember(Order = 6)]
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
        /// Float maps to double, and the equality test in the setter is exact, so a quantity that
        /// differs only by rounding still counts as a change.
        /// </summary>
        [Column(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                if ((this._Quantity != value))
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// SQL money keeps four decimal places, so a decimal with more is rounded on save: 12.34567
        /// becomes 12.3457 when read back.
        /// </summary>
        [Column(Storage="_BuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
        [DataMember(Order = 9)]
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
        [DataMember(Order = 10)]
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

        [Column(Storage="_DiscountOnItemId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
        public System.Nullable<long> DiscountOnItemId
        {
            get
            {
                return this._DiscountOnItemId;
            }
            set
            {
                if ((this._DiscountOnItemId != value))
                {
                    // Once the DisCountOnItemInfo reference has been loaded or assigned, the id
                    // can no longer be set on its own; this throws instead of letting the key and
                    // the referenced object disagree. To change it, assign DisCountOnItemInfo,
                    // which writes the field directly.
                    if (this._DisCountOnItemInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._DiscountOnItemId = value;
                    this.SendPropertyChanged("DiscountOnItemId");
                }
            }
        }

        [Column(Storage="_VAT", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
        public int VAT
        {
            get
            {
                return this._VAT;
            }
            set
            {
                if ((this._VAT != value))
                {
                    this.SendPropertyChanging();
                    this._VAT = value;
                    this.SendPropertyChanged("VAT");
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

        [Column(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 14)]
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
                    // Same rule as DiscountOnItemId: after GrpMaterialInfo is loaded or assigned,
                    // changing the id here throws ForeignKeyReferenceAlreadyHasValueException, so
                    // the change has to go through the GrpMaterialInfo property.
                    if (this._GrpMaterialInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._GrpMaterialId = value;
                    this.SendPropertyChanged("GrpMaterialId");
                }
            }
        }

        [Column(Storage="_TypeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 15)]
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
                    // TypeMaterialId is the key of the TypeGoodInfo association (matched to
                    // TypeGoodsId), so it locks once that reference is loaded or assigned and
                    // setting it afterwards throws.
                    if (this._TypeGoodInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._TypeMaterialId = value;
                    this.SendPropertyChanged("TypeMaterialId");
                }
            }
        }

        /// <summary>
        /// TradeMaterialId belongs to no association here, so it can always be set freely.
        /// </summary>
        [Column(Storage="_TradeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 16)]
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

        [Column(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 17)]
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
        [DataMember(Order = 18)]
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
                    // CounterId locks once CounterInfo is loaded or assigned; assigning
                    // CounterInfo is then the only way to move this row to another counter.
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

        [Column(Storage="_PromotionServiceId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 20)]
        public System.Nullable<long> PromotionServiceId
        {
            get
            {
                return this._PromotionServiceId;
            }
            set
            {
                if ((this._PromotionServiceId != value))
                {
                    // PromotionServiceId is the key of the PromotionInfo association (matched to
                    // PromotionId) and locks the same way once that reference is loaded or
                    // assigned.
                    if (this._PromotionInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PromotionServiceId = value;
                    this.SendPropertyChanged("PromotionServiceId");
                }
            }
        }

        [Column(Storage="_PromotionType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 21)]
        public bool PromotionType
        {
            get
            {
                return this._PromotionType;
            }
            set
            {
                if ((this._PromotionType != value))
                {
                    this.SendPropertyChanging();
                    this._PromotionType = value;
                    this.SendPropertyChanged("PromotionType");
                }
            }
        }

        /// <summary>
        /// No association is mapped for this id, so nothing locks it and nothing keeps it in step
        /// with another row.
        /// </summary>
        [Column(Storage="_PromotionBuildDetailId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 22)]
        public System.Nullable<long> PromotionBuildDetailId
        {
            get
            {
                return this._PromotionBuildDetailId;
            }
            set
            {
                if ((this._PromotionBuildDetailId != value))
                {
                    this.SendPropertyChanging();
                    this._PromotionBuildDetailId = value;
                    this.SendPropertyChanged("PromotionBuildDetailId");
                }
            }
        }

        [Column(Storage="_ItemType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 23)]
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

        [Column(Storage="_BuildNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 24)]
        public string BuildNumber
        {
            get
            {
                return this._BuildNumber;
            }
            set
            {
                if ((this._BuildNumber != value))
                {
                    this.SendPropertyChanging();
                    this._BuildNumber = value;
                    this.SendPropertyChanged("BuildNumber");
                }
            }
        }

        [Column(Storage="_DiscountOnItemItemMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 25)]
        public decimal DiscountOnItemItemMoney
        {
            get
            {
                return this._DiscountOnItemItemMoney;
            }
            set
            {
                if ((this._DiscountOnItemItemMoney != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountOnItemItemMoney = value;
                    this.SendPropertyChanged("DiscountOnItemItemMoney");
                }
            }
        }

        /// <summary>
        /// Stored as money like the amount columns, so a percentage keeps at most four decimal
        /// places, for example 7.12345 becomes 7.1235.
        /// </summary>
        [Column(Storage="_DiscountOnItemItemPercent", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 26)]
        public decimal DiscountOnItemItemPercent
        {
            get
            {
                return this._DiscountOnItemItemPercent;
            }
            set
            {
                if ((this._DiscountOnItemItemPercent != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountOnItemItemPercent = value;
                    this.SendPropertyChanged("DiscountOnItemItemPercent");
                }
            }
        }

        [Column(Storage="_KitchenQuantityOfItem", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 27)]
        public double KitchenQuantityOfItem
        {
            get
            {
                return this._KitchenQuantityOfItem;
            }
            set
            {
                if ((this._KitchenQuantityOfItem != value))
                {
                    this.SendPropertyChanging();
                    this._KitchenQuantityOfItem = value;
                    this.SendPropertyChanged("KitchenQuantityOfItem");
                }
            }
        }

        [Column(Storage="_KitchenPrintCount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 28)]
        public int KitchenPrintCount
        {
            get
            {
                return this._KitchenPrintCount;
            }
            set
            {
                if ((this._KitchenPrintCount != value))
                {
                    this.SendPropertyChanging();
                    this._KitchenPrintCount = value;
                    this.SendPropertyChanged("KitchenPrintCount");
                }
            }
        }

        [Column(Storage="_KitchenFinishQuantityOfItem", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 29)]
        public int KitchenFinishQuantityOfItem
        {
            get
            {
                return this._KitchenFinishQuantityOfItem;
            }
            set
            {
                if ((this._KitchenFinishQuantityOfItem != value))
                {
                    this.SendPropertyChanging();
                    this._KitchenFinishQuantityOfItem = value;
                    this.SendPropertyChanged("KitchenFinishQuantityOfItem");
                }
            }
        }

        /// <summary>
        /// There is no DataMember on the associations, so serialization carries only the id
        /// columns. After deserialization every reference is empty, and the id setters accept
        /// changes again.
        /// </summary>
        [Association(Name="CounterInfo_BuildDetailInfo", Storage="_CounterInfo", ThisKey="CounterId", OtherKey="CounterId", IsForeignKey=true)]
        public CounterInfo CounterInfo
        {
            get
            {
                // Reading this may load the counter from the database when the row is attached to
                // a DataContext and the reference has not been loaded yet.
                return this._CounterInfo.Entity;
            }
            set
            {
                CounterInfo previousValue = this._CounterInfo.Entity;
                // The second test lets the first assignment go through even when the value equals
                // the current one, null included, so the reference becomes "assigned" and the
                // matching id setter starts to throw.
                if (((previousValue != value) 
                            || (this._CounterInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the row leaves the old parent's
                        // collection, so anything run by that Remove which reads or sets this
                        // property finds it already null and does not come back into the old
                        // value.
                        this._CounterInfo.Entity = null;
                        previousValue.BuildDetailInfos.Remove(this);
                    }
                    this._CounterInfo.Entity = value;
                    if ((value != null))
                    {
                        value.BuildDetailInfos.Add(this);
                        // The key field is written directly, bypassing the CounterId setter and
                        // its lock check. No separate CounterId notification is raised; the single
                        // Changing event covers both fields.
                        this._CounterId = value.CounterId;
                    }
                    else
                    {
                        // Clearing the reference leaves CounterId at 0, not null, because the
                        // column is NOT NULL; a row saved like that points at counter 0.
                        this._CounterId = default(long);
                    }
                    this.SendPropertyChanged("CounterInfo");
                }
            }
        }

        [Association(Name="TypeGoodInfo_BuildDetailInfo", Storage="_TypeGoodInfo", ThisKey="TypeMaterialId", OtherKey="TypeGoodsId", IsForeignKey=true)]
        public TypeGoodInfo TypeGoodInfo
        {
            get
            {
                return this._TypeGoodInfo.Entity;
            }
            set
            {
                TypeGoodInfo previousValue = this._TypeGoodInfo.Entity;
                if (((previousValue != value) 
                            || (this._TypeGoodInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TypeGoodInfo.Entity = null;
                        previousValue.BuildDetailInfos.Remove(this);
                    }
                    this._TypeGoodInfo.Entity = value;
                    if ((value != null))
                    {
                        value.BuildDetailInfos.Add(this);
                        this._TypeMaterialId = value.TypeGoodsId;
                    }
                    else
                    {
                        this._TypeMaterialId = default(long);
                    }
                    this.SendPropertyChanged("TypeGoodInfo");
                }
            }
        }

        [Association(Name="DisCountOnItemInfo_BuildDetailInfo", Storage="_DisCountOnItemInfo", ThisKey="DiscountOnItemId", OtherKey="DisCountOnItemId", IsForeignKey=true)]
        public DisCountOnItemInfo DisCountOnItemInfo
        {
            get
            {
                return this._DisCountOnItemInfo.Entity;
            }
            set
            {
                DisCountOnItemInfo previousValue = this._DisCountOnItemInfo.Entity;
                if (((previousValue != value) 
                            || (this._DisCountOnItemInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._DisCountOnItemInfo.Entity = null;
                        previousValue.BuildDetailInfos.Remove(this);
                    }
                    this._DisCountOnItemInfo.Entity = value;
                    if ((value != null))
                    {
                        value.BuildDetailInfos.Add(this);
                        this._DiscountOnItemId = value.DisCountOnItemId;
                    }
                    else
                    {
                        // DiscountOnItemId is nullable, so clearing the reference stores null
                        // rather than 0.
                        this._DiscountOnItemId = default(System.Nullable<long>);
                    }
                    this.SendPropertyChanged("DisCountOnItemInfo");
                }
            }
        }

        [Association(Name="GrpMaterialInfo_BuildDetailInfo", Storage="_GrpMaterialInfo", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId", IsForeignKey=true)]
        public GrpMaterialInfo GrpMaterialInfo
        {
            get
            {
                return this._GrpMaterialInfo.Entity;
            }
            set
            {
                GrpMaterialInfo previousValue = this._GrpMaterialInfo.Entity;
                if (((previousValue != value) 
                            || (this._GrpMaterialInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._GrpMaterialInfo.Entity = null;
                        previousValue.BuildDetailInfos.Remove(this);
                    }
                    this._GrpMaterialInfo.Entity = value;
                    if ((value != null))
                    {
                        value.BuildDetailInfos.Add(this);
                        this._GrpMaterialId = value.GrpMaterialId;
                    }
                    else
                    {
                        this._GrpMaterialId = default(long);
                    }
                    this.SendPropertyChanged("GrpMaterialInfo");
                }
            }
        }

        [Association(Name="PromotionInfo_BuildDetailInfo", Storage="_PromotionInfo", ThisKey="PromotionServiceId", OtherKey="PromotionId", IsForeignKey=true)]
        public PromotionInfo PromotionInfo
        {
            get
            {
                return this._PromotionInfo.Entity;
            }
            set
            {
                PromotionInfo previousValue = this._PromotionInfo.Entity;
                if (((previousValue != value) 
                            || (this._PromotionInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PromotionInfo.Entity = null;
                        previousValue.BuildDetailInfos.Remove(this);
                    }
                    this._PromotionInfo.Entity = value;
                    if ((value != null))
                    {
                        value.BuildDetailInfos.Add(this);
                        this._PromotionServiceId = value.PromotionId;
                    }
                    else
                    {
                        // PromotionServiceId is nullable, so removing the promotion stores null.
                        this._PromotionServiceId = default(System.Nullable<long>);
                    }
                    this.SendPropertyChanged("PromotionInfo");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before a field changes, while the old values can still be read; a change tracker
        /// that copies the original state needs this to come first.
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
            this._CounterInfo = default(EntityRef<CounterInfo>);
            this._TypeGoodInfo = default(EntityRef<TypeGoodInfo>);
            this._DisCountOnItemInfo = default(EntityRef<DisCountOnItemInfo>);
            this._GrpMaterialInfo = default(EntityRef<GrpMaterialInfo>);
            this._PromotionInfo = default(EntityRef<PromotionInfo>);
        }

        /// <summary>
        /// Runs before the data members are filled in; the holders have to be empty by then so that
        /// no stale reference blocks the id setters.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
