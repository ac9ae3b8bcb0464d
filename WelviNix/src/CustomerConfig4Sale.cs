/*
 * Maps one row of the dbo.CustomerConfig4Sale table to an object that LINQ to SQL can load, track
 * and save, and that a DataContract serializer can send as twelve ordered members. Each column
 * setter does nothing when the value is equal; otherwise it runs its partial Changing hook, raises
 * PropertyChanging, stores the field, raises PropertyChanged and runs its Changed hook, so a
 * change tracker sees the entity both before and after the write. CustomerId is also the key of
 * the Supplier association. Once a supplier is loaded or assigned, the key can change only through
 * the Supplier property, which also keeps that supplier's CustomerConfig4Sales collection in step.
 * The constructor and the deserialization callback both go through Initialize.
 */
namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerConfig4Sale")]
	[DataContract]
	public partial class CustomerConfig4Sale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance, built once and shared by every object of this class, is passed with each
		/// PropertyChanging event, so that event names no property and nothing is allocated per
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CustomerConfig4SaleId;
		
		private long _CustomerId;
		
		private int _DetailSaleDiscountPercent;
		
		private decimal _DetailSaleDiscountMoney;
		
		private int _DetailSaleDiscountType;
		
		private int _WholeSaleDiscountPercent;
		
		private decimal _WholeSaleDiscountMoney;
		
		private int _WholeSaleDiscountType;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;

	    /// <summary>
	    /// Holds the loaded or assigned Supplier, and its HasLoadedOrAssignedValue flag decides
	    /// whether CustomerId may still be set directly. It has no DataMember attribute, so it is
	    /// not part of the serialized data.
	    /// </summary>
	    private EntityRef<Supplier> _Supplier;

	    #region Extensibility Method Declarations
	    /// <summary>
	    /// If no other part of this partial class gives one of these hooks a body, calls to it do
	    /// nothing. Each Changing hook sees the incoming value before the field is written, and
	    /// each Changed hook runs after PropertyChanged has been raised.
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
	    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
	    partial void OnTimeStampChanged();
	    partial void OnClientCodeChanging(string value);
	    partial void OnClientCodeChanged();
	    partial void OnSyncCodeChanging(string value);
	    partial void OnSyncCodeChanged();
	    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
	    partial void OnTimeStampCodeChanged();
	    #endregion

		
		/// <summary>
		/// Runs Initialize so that the association reference is empty and OnCreated has run before
		/// any property is set.
		/// </summary>
		public CustomerConfig4Sale()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert has LINQ to SQL copy the
		/// generated number back into this property after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerConfig4SaleId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
		public long CustomerConfig4SaleId
		{
			get
			{
				return this._CustomerConfig4SaleId;
			}
			set
			{
				// Assigning the value the field already holds returns at once, with no hook and no
				// event.
				if ((this._CustomerConfig4SaleId != value))
				{
                    this.OnCustomerConfig4SaleIdChanging(value);
					this.SendPropertyChanging();
					this._CustomerConfig4SaleId = value;
					this.SendPropertyChanged("CustomerConfig4SaleId");
                    this.OnCustomerConfig4SaleIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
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
					// Once a Supplier is loaded or assigned, that association owns the key and a
					// direct change throws. For example, after assigning a supplier whose
					// SupplierId is 42, setting CustomerId to 7 throws, while setting it to 42
					// fails the equality check above and does nothing. Change the Supplier
					// property instead.
					if (this._Supplier.HasLoadedOrAssignedValue)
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
        [DataMember(Order = 3)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSaleDiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
        [DataMember(Order = 5)]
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
        [DataMember(Order = 6)]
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
        [DataMember(Order = 7)]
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
        [DataMember(Order = 8)]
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
		/// SQL Server writes this row version. IsVersion makes LINQ to SQL compare it on update and
		/// delete to detect concurrent edits, and because every other column has UpdateCheck.Never,
		/// it is the only value compared. AutoSync.Always reloads it after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
		public System.Data.Linq.Binary TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				if ((this._TimeStamp != value))
				{
                    this.OnTimeStampChanging(value);
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
                    this.OnTimeStampChanged();
				}
			}
		}
		
		/// <summary>
		/// This string and SyncCode map to nullable NVarChar(255) columns, so null is allowed here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 10)]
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
                    this.OnClientCodeChanging(value);
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
                    this.OnClientCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 11)]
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
                    this.OnSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
                    this.OnSyncCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// The caller sets this binary value of up to eight bytes; unlike TimeStamp, the database
		/// neither generates nor syncs it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 12)]
		public System.Data.Linq.Binary TimeStampCode
		{
			get
			{
				return this._TimeStampCode;
			}
			set
			{
				if ((this._TimeStampCode != value))
				{
                    this.OnTimeStampCodeChanging(value);
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
                    this.OnTimeStampCodeChanged();
				}
			}
		}

        /// <summary>
        /// A foreign-key association that joins this row's CustomerId to the supplier's SupplierId.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Supplier_CustomerConfig4Sale", Storage = "_Supplier", ThisKey = "CustomerId", OtherKey = "SupplierId", IsForeignKey = true)]
        public Supplier Supplier
		{
			get
			{
				return this._Supplier.Entity;
			}
			set
			{
				Supplier previousValue = this._Supplier.Entity;
				// The body runs when the supplier differs, or when the reference has never been
				// loaded or assigned. In that second case even assigning null counts as an
				// assignment, and from then on the CustomerId setter refuses direct changes.
				if (((previousValue != value) 
							|| (this._Supplier.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old supplier is detached first. Because the reference is cleared before
					// this object is removed from the supplier's collection, any call the
					// collection makes back into this setter finds nothing left to change.
					if ((previousValue != null))
					{
						this._Supplier.Entity = null;
						previousValue.CustomerConfig4Sales.Remove(this);
					}
					this._Supplier.Entity = value;
					if ((value != null))
					{
						// The key field is written directly rather than through CustomerId, whose
						// setter would throw now that the reference is assigned, so only a
						// Supplier change event is raised. With a supplier whose SupplierId is 42,
						// CustomerId becomes 42.
						value.CustomerConfig4Sales.Add(this);
						this._CustomerId = value.SupplierId;
					}
					else
					{
						// Clearing the supplier resets the key to 0.
						this._CustomerId = default(long);
					}
					this.SendPropertyChanged("Supplier");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field is written so that a listener, such as the DataContext change
		/// tracker, can record the entity's earlier state; nothing happens when there are no
		/// subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each change gets new event arguments that carry the property name, and nothing is raised
		/// when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The constructor and OnDeserializing share this step, which resets the supplier reference
		/// to an empty, unloaded state and then runs the OnCreated hook.
		/// </summary>
		private void Initialize()
		{
			this._Supplier = default(EntityRef<Supplier>);
			OnCreated();
		}
		
		/// <summary>
		/// DataContract deserialization does not run constructors. This callback runs before any
		/// members are read and gives deserialized objects the same starting state as new ones.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.Initialize();
		}
	}
}
