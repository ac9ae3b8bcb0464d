/*
 * Maps one row of the dbo.CustomerConfig4Sale table for LINQ to SQL and for data contract
 * serialization: a customer key plus detail-sale and whole-sale discount percent, money and type
 * values. Each mapped setter skips unchanged values; otherwise it calls an optional Changing hook,
 * raises PropertyChanging, writes the field, raises PropertyChanged and calls an optional Changed
 * hook. CustomerId and the SupplierInfo reference share the _CustomerId field. Once the reference
 * is loaded or assigned, the key can only move through SupplierInfo. Three string properties
 * ending in _IM raise the same events but map to no column and no data member.
 */
namespace WelviNix
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerConfig4Sale")]
    [DataContract()]
    public partial class CustomerConfig4SaleInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and passed with every PropertyChanging event of every instance, so raising
        /// the event allocates nothing. Its empty name tells a listener nothing about which
        /// property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Starts at 0. The identity column supplies the real value, and AutoSync.OnInsert copies
        /// it back into this field after the insert is submitted.
        /// </summary>
        private  long _CustomerConfig4SaleId = 0 ;

        /// <summary>
        /// The SupplierInfo setter writes this field directly, so the key can change without any
        /// CustomerId event or hook.
        /// </summary>
        private  long _CustomerId = 0 ;

        private  int _DetailSaleDiscountPercent = 0 ;

        private  decimal _DetailSaleDiscountMoney = 0 ;

        private  int _DetailSaleDiscountType = 0 ;

        private  int _WholeSaleDiscountPercent = 0 ;

        private  decimal _WholeSaleDiscountMoney = 0 ;

        private  int _WholeSaleDiscountType = 0 ;
        
        /// <summary>
        /// Its default state means neither loaded nor assigned. HasLoadedOrAssignedValue on it
        /// decides whether CustomerId may still be set directly.
        /// </summary>
        private EntityRef<SupplierInfo> _SupplierInfo;

        /// <summary>
        /// UpdateCheck.Never is used on every column here. It keeps the column out of the
        /// concurrency check that LINQ to SQL adds to UPDATE and DELETE, so a row changed elsewhere
        /// since it was read is overwritten without a conflict.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerConfig4SaleId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=1)]
        public long CustomerConfig4SaleId
        {
            get
            {
                return this._CustomerConfig4SaleId;
            }
            set
            {
                // Equal values return at once, so writing back the current id raises no events and
                // marks nothing as changed.
                if ((this._CustomerConfig4SaleId != value))
                {
                    this.OnCustomerConfig4SaleIdChanging(value);
                    // Raised before the write because LINQ to SQL's change tracker copies the
                    // original values on this notice. Raising it after the write would record the
                    // new value as the original.
                    this.SendPropertyChanging();
                    this._CustomerConfig4SaleId = value;
                    this.SendPropertyChanged("CustomerConfig4SaleId");
                    this.OnCustomerConfig4SaleIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=2)]
        public long CustomerId
        {
            get
            {
                return this._CustomerId;
            }
            set
            {
                if ((this._CustomerId != value))
                {
					// Once SupplierInfo has been loaded or assigned, a different raw key would
					// point at another row than the held entity, so the setter throws; change
					// SupplierInfo to move the link. Example: with a supplier of SupplierId 7
					// loaded, setting CustomerId to 8 throws. Setting it to 7 never reaches this
					// check because of the equality test above.
					if (this._SupplierInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.OnCustomerIdChanging(value);
                    this.SendPropertyChanging();
                    this._CustomerId = value;
                    this.SendPropertyChanged("CustomerId");
                    this.OnCustomerIdChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSaleDiscountPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=3)]
        public int DetailSaleDiscountPercent
        {
            get
            {
                return this._DetailSaleDiscountPercent;
            }
            set
            {
                if ((this._DetailSaleDiscountPercent != value))
                {
                    this.OnDetailSaleDiscountPercentChanging(value);
                    this.SendPropertyChanging();
                    this._DetailSaleDiscountPercent = value;
                    this.SendPropertyChanged("DetailSaleDiscountPercent");
                    this.OnDetailSaleDiscountPercentChanged();
                }
            }
        }
        
        /// <summary>
        /// The Money column type keeps four decimal places, so any digits beyond the fourth set
        /// here are lost once the row is saved and read back.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSaleDiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=4)]
        public decimal DetailSaleDiscountMoney
        {
            get
            {
                return this._DetailSaleDiscountMoney;
            }
            set
            {
                if ((this._DetailSaleDiscountMoney != value))
                {
                    this.OnDetailSaleDiscountMoneyChanging(value);
                    this.SendPropertyChanging();
                    this._DetailSaleDiscountMoney = value;
                    this.SendPropertyChanged("DetailSaleDiscountMoney");
                    this.OnDetailSaleDiscountMoneyChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSaleDiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=5)]
        public int DetailSaleDiscountType
        {
            get
            {
                return this._DetailSaleDiscountType;
            }
            set
            {
                if ((this._DetailSaleDiscountType != value))
                {
                    this.OnDetailSaleDiscountTypeChanging(value);
                    this.SendPropertyChanging();
                    this._DetailSaleDiscountType = value;
                    this.SendPropertyChanged("DetailSaleDiscountType");
                    this.OnDetailSaleDiscountTypeChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholeSaleDiscountPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=6)]
        public int WholeSaleDiscountPercent
        {
            get
            {
                return this._WholeSaleDiscountPercent;
            }
            set
            {
                if ((this._WholeSaleDiscountPercent != value))
                {
                    this.OnWholeSaleDiscountPercentChanging(value);
                    this.SendPropertyChanging();
                    this._WholeSaleDiscountPercent = value;
                    this.SendPropertyChanged("WholeSaleDiscountPercent");
                    this.OnWholeSaleDiscountPercentChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholeSaleDiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=7)]
        public decimal WholeSaleDiscountMoney
        {
            get
            {
                return this._WholeSaleDiscountMoney;
            }
            set
            {
                if ((this._WholeSaleDiscountMoney != value))
                {
                    this.OnWholeSaleDiscountMoneyChanging(value);
                    this.SendPropertyChanging();
                    this._WholeSaleDiscountMoney = value;
                    this.SendPropertyChanged("WholeSaleDiscountMoney");
                    this.OnWholeSaleDiscountMoneyChanged();
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholeSaleDiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=8)]
        public int WholeSaleDiscountType
        {
            get
            {
                return this._WholeSaleDiscountType;
            }
            set
            {
                if ((this._WholeSaleDiscountType != value))
                {
                    this.OnWholeSaleDiscountTypeChanging(value);
                    this.SendPropertyChanging();
                    this._WholeSaleDiscountType = value;
                    this.SendPropertyChanged("WholeSaleDiscountType");
                    this.OnWholeSaleDiscountTypeChanged();
                }
            }
        }
        
        /// <summary>
        /// Joins this row's CustomerId to SupplierInfo.SupplierId, with this side holding the key.
        /// The property has no DataMember attribute, so the supplier is not carried by data
        /// contract serialization.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_CustomerConfig4SaleInfo", Storage="_SupplierInfo", ThisKey="CustomerId", OtherKey="SupplierId", IsForeignKey=true)]
        public SupplierInfo SupplierInfo
        {
            get
            {
                return this._SupplierInfo.Entity;
            }
            set
            {
                SupplierInfo previousValue = this._SupplierInfo.Entity;
                // The second test lets the first assignment through even when it matches the
                // current value. Setting null on a never-loaded reference still marks it assigned,
                // and from then on any direct CustomerId change throws.
                if (((previousValue != value) 
                            || (this._SupplierInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this object leaves the old supplier's
                        // collection. If that removal calls back into this setter, the nested call
                        // sees null both before and after on an assigned reference, and it stops
                        // instead of recursing.
                        this._SupplierInfo.Entity = null;
                        previousValue.CustomerConfig4SaleInfos.Remove(this);
                    }
                    this._SupplierInfo.Entity = value;
                    if ((value != null))
                    {
                        // Adding this object to the new supplier's collection keeps both sides of
                        // the link in step. The key then goes straight into the field, because the
                        // CustomerId setter would throw now that the reference is assigned.
                        // Example: assigning a supplier with SupplierId 42 makes CustomerId read
                        // 42, and only SupplierInfo events are raised.
                        value.CustomerConfig4SaleInfos.Add(this);
                        this._CustomerId = value.SupplierId;
                    }
                    else
                    {
                        // Clearing the supplier resets the key to 0. The column is NOT NULL, so a
                        // row saved in this state stores 0 as its customer key.
                        this._CustomerId = default(long);
                    }
                    this.SendPropertyChanged("SupplierInfo");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
		
		#region Extensibility Method Definitions
        /// <summary>
        /// Optional hooks that another part of this partial class may implement. A hook with no
        /// implementation is dropped along with every call to it, so unimplemented hooks add no
        /// work to the setters.
        /// </summary>
        partial void OnCreated();
        partial void OnCustomerConfig4SaleIdChanging(long value);
        partial void OnCustomerConfig4SaleIdChanged();
        partial void OnCustomerIdChanging(long value);
        partial void OnCustomerIdChanged();
        partial void OnDetailSaleDiscountPercentChanging(int value);
        partial void OnDetailSaleDiscountPercentChanged();
        partial void OnDetailSaleDiscountMoneyChanging(decimal value);
        partial void OnDetailSaleDiscountMoneyChanged();
        partial void OnDetailSaleDiscountTypeChanging(int value);
        partial void OnDetailSaleDiscountTypeChanged();
        partial void OnWholeSaleDiscountPercentChanging(int value);
        partial void OnWholeSaleDiscountPercentChanged();
        partial void OnWholeSaleDiscountMoneyChanging(decimal value);
        partial void OnWholeSaleDiscountMoneyChanged();
        partial void OnWholeSaleDiscountTypeChanging(int value);
        partial void OnWholeSaleDiscountTypeChanged();
        #endregion
        
		public CustomerConfig4SaleInfo()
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        private void Initialize()
        {
			// Resetting the reference marks the supplier as neither loaded nor assigned, so
			// CustomerId stays freely settable until SupplierInfo is loaded or set.
			this._SupplierInfo = default(EntityRef<SupplierInfo>);
			OnCreated();
        }
		
		/// <summary>
		/// The data contract serializer builds objects without running constructors or field
		/// initializers. This callback therefore runs Initialize before members are read, which
		/// gives deserialized objects the same empty reference and OnCreated call as constructed
		/// ones.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
		{
			Initialize();
		}

	    /// <summary>
	    /// Has neither a Column nor a DataMember attribute, so LINQ to SQL neither loads nor saves
	    /// it, and data contract serialization leaves it null. It holds only what code sets on this
	    /// object.
	    /// </summary>
	    private string _CustomerCode_IM;

	    public string CustomerCode_IM
	    {
	        get { return _CustomerCode_IM; }
	        set
	        {
	            // String inequality compares contents, so setting an equal string raises nothing,
	            // while null and an empty string count as different.
	            if (_CustomerCode_IM != value)
	            {
	                this.SendPropertyChanging();
	                this._CustomerCode_IM = value;
	                this.SendPropertyChanged("CustomerCode_IM");
	            }
	            
	        }
	    }

	    private string _CustomerName_IM;

	    public string CustomerName_IM
	    {
	        get { return _CustomerName_IM; }
	        set
	        {
                if (_CustomerName_IM != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerName_IM = value;
                    this.SendPropertyChanged("CustomerName_IM");
                }
	        }
	    }

	    private string _CustomerName_Unsign_IM;

        public string CustomerName_Unsign_IM
	    {
	        get { return _CustomerName_Unsign_IM; }
	        set
	        {
                if (_CustomerName_Unsign_IM != value)
                {
                    this.SendPropertyChanging();
                    this._CustomerName_Unsign_IM = value;
                    this.SendPropertyChanged("CustomerName_Unsign_IM");
                }
	        }
	    }
	}
}
