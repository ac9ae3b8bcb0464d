/*
 * Maps one row of dbo.Inventory for LINQ to SQL and for data contract serialization. A row holds
 * an identity key, company and user ids, INumber, EntDate, the item's code, name, unit, price and
 * quantity, an account string, three material ids and a material type. Two ids are foreign keys
 * backed by entity references: GrpMaterialId with GrpMaterialInfo, and StockId with StockInfo. In
 * each pair the two share one field, so assigning the entity writes the key, and a loaded or
 * assigned entity blocks direct key edits. Every mapped setter skips equal values; otherwise it
 * wraps the field write between PropertyChanging and PropertyChanged, with optional hooks before
 * and after. Construction and deserialization both go through Initialize, which empties both
 * references and calls OnCreated.
 */
namespace WelviNix
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Inventory")]
    [DataContract()]
    public partial class InventoryInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances and reused for each PropertyChanging notice. It carries no
        /// property name, so a listener cannot tell from it which member is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Zero until an insert is submitted; the identity value generated by the database is then
        /// read back here through AutoSync.OnInsert.
        /// </summary>
        private  long _InventoryId = 0 ;
        
        private  long _CompanyId = 0 ;
        
        /// <summary>
        /// String fields start null even though their columns are NOT NULL and mapped with
        /// CanBeNull=false. INumber, ItemCode, ItemName, Unit and Account each need a value before
        /// the row is inserted.
        /// </summary>
        private  string _INumber = null ;
        
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, which is below the smallest value SQL Server's
        /// datetime type accepts, so EntDate must be set before the row is saved.
        /// </summary>
        private  System.DateTime _EntDate = default(System.DateTime) ;
        
        private  string _ItemCode = null ;
        
        private  string _ItemName = null ;
        
        private  string _Unit = null ;
        
        private  decimal _Price = 0 ;
        
        private  double _Quantity = 0 ;
        
        /// <summary>
        /// Shared with the StockInfo reference. The StockInfo setter writes it directly, and the
        /// StockId setter refuses changes once that reference is loaded or assigned.
        /// </summary>
        private  long _StockId = 0 ;
        
        private  long _UserId = 0 ;
        
        private  string _Account = null ;
        
        /// <summary>
        /// Shared with GrpMaterialInfo in the same way that StockId is shared with StockInfo.
        /// </summary>
        private  long _GrpMaterialId = 0 ;
        
        /// <summary>
        /// TypeMaterialId and TradeMaterialId, like CompanyId and UserId, have no entity reference
        /// in this class, so their setters never throw.
        /// </summary>
        private  long _TypeMaterialId = 0 ;
        
        private  long _TradeMaterialId = 0 ;
        
        private  int _MaterialType = 0 ;
        
        /// <summary>
        /// Both references start empty, neither loaded nor assigned. Their HasLoadedOrAssignedValue
        /// flags lock the matching key setters.
        /// </summary>
        private EntityRef<GrpMaterialInfo> _GrpMaterialInfo;
        
        private EntityRef<StockInfo> _StockInfo;

        /// <summary>
        /// With UpdateCheck.Never on this and every other column, LINQ to SQL checks no column
        /// values when it updates or deletes, so concurrent edits to the same row are not detected.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
        public long InventoryId
        {
            get
            {
                return this._InventoryId;
            }
            set
            {
                if ((this._InventoryId != value))
                {
                    this.OnInventoryIdChanging(value);
                    this.SendPropertyChanging();
                    this._InventoryId = value;
                    this.SendPropertyChanged("InventoryId");
                    this.OnInventoryIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=2)]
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
                    this.OnCompanyIdChanging(value);
                    this.SendPropertyChanging();
                    this._CompanyId = value;
                    this.SendPropertyChanged("CompanyId");
                    this.OnCompanyIdChanged();
                }
            }
        }
        
        /// <summary>
        /// The column holds at most 50 characters, but this setter applies no length check of its
        /// own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=3)]
        public string INumber
        {
            get
            {
                return this._INumber;
            }
            set
            {
                // Contents are compared, so an equal string is ignored, while changing null to an
                // empty string counts as a change.
                if ((this._INumber != value))
                {
                    this.OnINumberChanging(value);
                    this.SendPropertyChanging();
                    this._INumber = value;
                    this.SendPropertyChanged("INumber");
                    this.OnINumberChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=4)]
        public System.DateTime EntDate
        {
            get
            {
                return this._EntDate;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind. A value with the same ticks
                // but a different Kind is treated as equal and is not stored, so the old Kind
                // stays.
                if ((this._EntDate != value))
                {
                    this.OnEntDateChanging(value);
                    this.SendPropertyChanging();
                    this._EntDate = value;
                    this.SendPropertyChanged("EntDate");
                    this.OnEntDateChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=5)]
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
                    this.OnItemCodeChanging(value);
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                    this.OnItemCodeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=6)]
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
                    this.OnItemNameChanging(value);
                    this.SendPropertyChanging();
                    this._ItemName = value;
                    this.SendPropertyChanged("ItemName");
                    this.OnItemNameChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=7)]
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
                    this.OnUnitChanging(value);
                    this.SendPropertyChanging();
                    this._Unit = value;
                    this.SendPropertyChanged("Unit");
                    this.OnUnitChanged();
                }
            }
        }
        
        /// <summary>
        /// The column is Decimal(18,0) and keeps no fractional digits, while this decimal property
        /// can hold them. A price such as 12.5 set here does not come back unchanged after saving
        /// and reloading.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(18,0) NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=8)]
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
                    this.OnPriceChanging(value);
                    this.SendPropertyChanging();
                    this._Price = value;
                    this.SendPropertyChanged("Price");
                    this.OnPriceChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=9)]
        public double Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                // Doubles are compared exactly. Replacing 0.3 with 0.1 + 0.2 counts as a change
                // because the two differ in the last bit. NaN never equals itself, so setting NaN
                // over NaN raises the events every time.
                if ((this._Quantity != value))
                {
                    this.OnQuantityChanging(value);
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                    this.OnQuantityChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=10)]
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
					// With a stock loaded or assigned, a different StockId would contradict the
					// held entity, so the setter throws; move the link through StockInfo instead.
					// Example: with StockInfo loaded with StockId 3, setting StockId to 5 throws.
					if (this._StockInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.OnStockIdChanging(value);
                    this.SendPropertyChanging();
                    this._StockId = value;
                    this.SendPropertyChanged("StockId");
                    this.OnStockIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=11)]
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
                    this.OnUserIdChanging(value);
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                    this.OnUserIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=12)]
        public string Account
        {
            get
            {
                return this._Account;
            }
            set
            {
                if ((this._Account != value))
                {
                    this.OnAccountChanging(value);
                    this.SendPropertyChanging();
                    this._Account = value;
                    this.SendPropertyChanged("Account");
                    this.OnAccountChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=13)]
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
					// The same lock applies to the material group: once GrpMaterialInfo is loaded
					// or set, only that property may change GrpMaterialId.
					if (this._GrpMaterialInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.OnGrpMaterialIdChanging(value);
                    this.SendPropertyChanging();
                    this._GrpMaterialId = value;
                    this.SendPropertyChanged("GrpMaterialId");
                    this.OnGrpMaterialIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=14)]
        public long TypeMaterialId
        {
            get
            {
                return this._TypeMaterialId;
            }
            set
            {
                // No reference guards this key, so any value is accepted.
                if ((this._TypeMaterialId != value))
                {
                    this.OnTypeMaterialIdChanging(value);
                    this.SendPropertyChanging();
                    this._TypeMaterialId = value;
                    this.SendPropertyChanged("TypeMaterialId");
                    this.OnTypeMaterialIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=15)]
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
                    this.OnTradeMaterialIdChanging(value);
                    this.SendPropertyChanging();
                    this._TradeMaterialId = value;
                    this.SendPropertyChanged("TradeMaterialId");
                    this.OnTradeMaterialIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=16)]
        public int MaterialType
        {
            get
            {
                return this._MaterialType;
            }
            set
            {
                if ((this._MaterialType != value))
                {
                    this.OnMaterialTypeChanging(value);
                    this.SendPropertyChanging();
                    this._MaterialType = value;
                    this.SendPropertyChanged("MaterialType");
                    this.OnMaterialTypeChanged();
                }
            }
        }
        
        /// <summary>
        /// Joins GrpMaterialId to the group's own GrpMaterialId. With no DataMember attribute, the
        /// group is left out of data contract serialization, as is StockInfo.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="GrpMaterialInfo_InventoryInfo", Storage="_GrpMaterialInfo", ThisKey="GrpMaterialId", OtherKey="GrpMaterialId", IsForeignKey=true)]
        public GrpMaterialInfo GrpMaterialInfo
        {
            get
            {
                return this._GrpMaterialInfo.Entity;
            }
            set
            {
                GrpMaterialInfo previousValue = this._GrpMaterialInfo.Entity;
                // Passes when a different group is given. It also passes on the first assignment
                // of any value, including null, which then marks the reference assigned and locks
                // GrpMaterialId.
                if (((previousValue != value) 
                            || (this._GrpMaterialInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before this object leaves the old group's InventoryInfos. A
                        // callback into this setter from that removal then finds an assigned
                        // reference already holding null, and it returns without repeating the
                        // removal.
                        this._GrpMaterialInfo.Entity = null;
                        previousValue.InventoryInfos.Remove(this);
                    }
                    this._GrpMaterialInfo.Entity = value;
                    if ((value != null))
                    {
                        // After this object joins the new group's InventoryInfos, the key is
                        // copied into the field rather than through GrpMaterialId, whose setter
                        // would throw at this point. Example: assigning a group with GrpMaterialId
                        // 12 leaves GrpMaterialId reading 12, with only a GrpMaterialInfo notice
                        // raised.
                        value.InventoryInfos.Add(this);
                        this._GrpMaterialId = value.GrpMaterialId;
                    }
                    else
                    {
                        // Removing the group sets the key to 0, which the NOT NULL column stores
                        // as it is.
                        this._GrpMaterialId = default(long);
                    }
                    this.SendPropertyChanged("GrpMaterialInfo");
                }
            }
        }
        
        /// <summary>
        /// Joins StockId to the stock's StockId, with this side holding the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="StockInfo_InventoryInfo", Storage="_StockInfo", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
        public StockInfo StockInfo
        {
            get
            {
                return this._StockInfo.Entity;
            }
            set
            {
                StockInfo previousValue = this._StockInfo.Entity;
                if (((previousValue != value) 
                            || (this._StockInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Same ordering as for the group: clear the reference first, then leave
                        // the old stock's InventoryInfos, so a callback cannot recurse.
                        this._StockInfo.Entity = null;
                        previousValue.InventoryInfos.Remove(this);
                    }
                    this._StockInfo.Entity = value;
                    if ((value != null))
                    {
                        value.InventoryInfos.Add(this);
                        // The key is copied into the field only. The changed notice below names
                        // StockInfo, so listeners on StockId hear nothing about the new key.
                        this._StockId = value.StockId;
                    }
                    else
                    {
                        // With no stock assigned, StockId is left at 0.
                        this._StockId = default(long);
                    }
                    this.SendPropertyChanged("StockInfo");
                }
            }
        }
        
        /// <summary>
        /// Raised only for real changes; setters return early on equal values, so no notice is sent
        /// for them.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
		
		#region Extensibility Method Definitions
        /// <summary>
        /// Hooks for another part of this partial class. Those left unimplemented vanish together
        /// with their calls, so the setters then only raise the two events.
        /// </summary>
        partial void OnCreated();
        partial void OnInventoryIdChanging(long value);
        partial void OnInventoryIdChanged();
        partial void OnCompanyIdChanging(long value);
        partial void OnCompanyIdChanged();
        partial void OnINumberChanging(string value);
        partial void OnINumberChanged();
        partial void OnEntDateChanging(System.DateTime value);
        partial void OnEntDateChanged();
        partial void OnItemCodeChanging(string value);
        partial void OnItemCodeChanged();
        partial void OnItemNameChanging(string value);
        partial void OnItemNameChanged();
        partial void OnUnitChanging(string value);
        partial void OnUnitChanged();
        partial void OnPriceChanging(decimal value);
        partial void OnPriceChanged();
        partial void OnQuantityChanging(double value);
        partial void OnQuantityChanged();
        partial void OnStockIdChanging(long value);
        partial void OnStockIdChanged();
        partial void OnUserIdChanging(long value);
        partial void OnUserIdChanged();
        partial void OnAccountChanging(string value);
        partial void OnAccountChanged();
        partial void OnGrpMaterialIdChanging(long value);
        partial void OnGrpMaterialIdChanged();
        partial void OnTypeMaterialIdChanging(long value);
        partial void OnTypeMaterialIdChanged();
        partial void OnTradeMaterialIdChanging(long value);
        partial void OnTradeMaterialIdChanged();
        partial void OnMaterialTypeChanging(int value);
        partial void OnMaterialTypeChanged();
        #endregion
        
		/// <summary>
		/// The constructor and the deserializing callback share Initialize, so both kinds of object
		/// start with the same empty references.
		/// </summary>
		public InventoryInfo()
		{
			this.Initialize();
		}
		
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
                // A new argument object is built per call because each one carries its own
                // property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        private void Initialize()
        {
			// Both references return to neither loaded nor assigned, which leaves StockId and
			// GrpMaterialId freely settable until an entity is loaded or assigned.
			this._GrpMaterialInfo = default(EntityRef<GrpMaterialInfo>);
			this._StockInfo = default(EntityRef<StockInfo>);
			OnCreated();
        }
		
		/// <summary>
		/// Deserialization skips constructors and field initializers, so this callback restores the
		/// empty references and runs OnCreated before the data members are read.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
		{
			Initialize();
		}
	}
}
