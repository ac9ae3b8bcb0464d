/*
 * Maps the dbo.SalesCustomer table again as a lighter entity. It carries only the id, the two
 * keys, the entry date and the three money columns, and links to SupplierInfo and BuildInfo.
 * Setters use the equality guard, hook and notify sequence. The association setters keep each key,
 * its EntityRef and the other side's SalesCustomerInfos collection in step, and refuse direct key
 * writes once a reference is loaded or assigned. The class has no version column, so it takes no
 * part in rowversion concurrency checks, and it declares no OnLoaded or OnValidate hook.
 */
namespace WelviNix {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesCustomer")]
	[DataContract]
	public partial class SalesCustomerInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging event carries this one shared instance, so listeners are not told
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// These explicit initializers restate the zero defaults. They run with the constructor but
		/// not when DataContractSerializer creates the object, where fields start zeroed anyway.
		/// </summary>
		private long _SalesCustomerId = 0;

		private long _CustomerId = 0;
		
		private long _BuildId = 0;
		
		/// <summary>
		/// new DateTime() is DateTime.MinValue, year 1, which is earlier than a SQL Server DateTime
		/// column accepts, so EntDate must be set before the row is submitted.
		/// </summary>
		private System.DateTime _EntDate = new System.DateTime();
		
		private decimal _BillMoney = new decimal(0);
		
		private decimal _DiscountMoney = new decimal(0);
		
		private decimal _PaymentMoney = new decimal(0);

		/// <summary>
		/// Holds the related SupplierInfo for CustomerId. Its loaded-or-assigned flag decides
		/// whether CustomerId can still be written directly.
		/// </summary>
		private EntityRef<SupplierInfo> _SupplierInfo;
		
		private EntityRef<BuildInfo> _BuildInfo;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Only OnCreated and the per-property hooks are declared, and any hook without a body compiles
    /// away with its calls.
    /// </summary>
    partial void OnCreated();
    partial void OnSalesCustomerIdChanging(long value);
    partial void OnSalesCustomerIdChanged();
    partial void OnCustomerIdChanging(long value);
    partial void OnCustomerIdChanged();
    partial void OnBuildIdChanging(long value);
    partial void OnBuildIdChanged();
    partial void OnEntDateChanging(System.DateTime value);
    partial void OnEntDateChanged();
    partial void OnBillMoneyChanging(decimal value);
    partial void OnBillMoneyChanged();
    partial void OnDiscountMoneyChanging(decimal value);
    partial void OnDiscountMoneyChanged();
    partial void OnPaymentMoneyChanging(decimal value);
    partial void OnPaymentMoneyChanged();
    #endregion
		
		/// <summary>
		/// Field initializers run first, then Initialize resets both references and calls
		/// OnCreated.
		/// </summary>
		public SalesCustomerInfo()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// This identity key is generated on insert and copied straight into the field by
		/// AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesCustomerId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long SalesCustomerId
		{
			get
			{
				return this._SalesCustomerId;
			}
			set
			{
				if ((this._SalesCustomerId != value))
				{
					this.OnSalesCustomerIdChanging(value);
					this.SendPropertyChanging();
					this._SalesCustomerId = value;
					this.SendPropertyChanged("SalesCustomerId");
					this.OnSalesCustomerIdChanged();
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
					// Once SupplierInfo is loaded or assigned, a different CustomerId throws
					// ForeignKeyReferenceAlreadyHasValueException, so the key can only change
					// through the SupplierInfo property.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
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
					// The same rule applies to the BuildInfo link. For example, with BuildInfo
					// loaded at id 7, setting BuildId to 8 throws, while setting it to 7 is a
					// no-op.
					if (this._BuildInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBuildIdChanging(value);
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
					this.OnBuildIdChanged();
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
				// DateTime comparison uses Ticks only, so changing Kind alone raises nothing.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=5)]
		public decimal BillMoney
		{
			get
			{
				return this._BillMoney;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so 5.0m to 5.00m is no change.
				if ((this._BillMoney != value))
				{
					this.OnBillMoneyChanging(value);
					this.SendPropertyChanging();
					this._BillMoney = value;
					this.SendPropertyChanged("BillMoney");
					this.OnBillMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=6)]
		public decimal DiscountMoney
		{
			get
			{
				return this._DiscountMoney;
			}
			set
			{
				if ((this._DiscountMoney != value))
				{
					this.OnDiscountMoneyChanging(value);
					this.SendPropertyChanging();
					this._DiscountMoney = value;
					this.SendPropertyChanged("DiscountMoney");
					this.OnDiscountMoneyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=7)]
		public decimal PaymentMoney
		{
			get
			{
				return this._PaymentMoney;
			}
			set
			{
				if ((this._PaymentMoney != value))
				{
					this.OnPaymentMoneyChanging(value);
					this.SendPropertyChanging();
					this._PaymentMoney = value;
					this.SendPropertyChanged("PaymentMoney");
					this.OnPaymentMoneyChanged();
				}
			}
		}
		
		/// <summary>
		/// Pairs CustomerId with SupplierInfo.SupplierId. Without a DataMember the related object
		/// is not serialized, only the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SupplierInfo_SalesCustomerInfo", Storage="_SupplierInfo", ThisKey="CustomerId", OtherKey="SupplierId", IsForeignKey=true)]
		public SupplierInfo SupplierInfo
		{
			get
			{
				return this._SupplierInfo.Entity;
			}
			set
			{
				SupplierInfo previousValue = this._SupplierInfo.Entity;
				// This also runs when the reference is untouched and the target is unchanged, so
				// assigning null marks the reference assigned and resets the key to 0.
				if (((previousValue != value) 
							|| (this._SupplierInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal, so a removal that sets
						// SupplierInfo back to null finds nothing to change and does not recurse.
						this._SupplierInfo.Entity = null;
						previousValue.SalesCustomerInfos.Remove(this);
					}
					this._SupplierInfo.Entity = value;
					if ((value != null))
					{
						value.SalesCustomerInfos.Add(this);
						// The key is written to the field directly, bypassing CustomerId's guard
						// and events. A SupplierInfo with SupplierId 42 leaves CustomerId at 42.
						this._CustomerId = value.SupplierId;
					}
					else
					{
						this._CustomerId = default(long);
					}
					this.SendPropertyChanged("SupplierInfo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BuildInfo_SalesCustomerInfo", Storage="_BuildInfo", ThisKey="BuildId", OtherKey="BuildId", IsForeignKey=true)]
		public BuildInfo BuildInfo
		{
			get
			{
				return this._BuildInfo.Entity;
			}
			set
			{
				// Mirrors the SupplierInfo setter for BuildInfo and BuildId, including the detach
				// from the old collection, the 0 fallback and the "BuildInfo" changed event.
				BuildInfo previousValue = this._BuildInfo.Entity;
				if (((previousValue != value) 
							|| (this._BuildInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BuildInfo.Entity = null;
						previousValue.SalesCustomerInfos.Remove(this);
					}
					this._BuildInfo.Entity = value;
					if ((value != null))
					{
						value.SalesCustomerInfos.Add(this);
						this._BuildId = value.BuildId;
					}
					else
					{
						this._BuildId = default(long);
					}
					this.SendPropertyChanged("BuildInfo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before any field write, so a tracking DataContext can copy the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates arguments that name the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Resets both EntityRefs so a deserialized object starts with unloaded references, then
		/// runs OnCreated.
		/// </summary>
		private void Initialize()
		{
			this._SupplierInfo = default(EntityRef<SupplierInfo>);
			this._BuildInfo = default(EntityRef<BuildInfo>);
			OnCreated();
		}

		/// <summary>
		/// The serializer runs this before reading members, because it skips constructors and field
		/// initializers.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.Initialize();
		}
	}
}
