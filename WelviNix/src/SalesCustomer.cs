/*
 * Maps one row of dbo.SalesCustomer for LINQ to SQL and DataContractSerializer. Each setter skips
 * equal values, runs the partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and runs the Changed hook. The class also carries two foreign-key links:
 * CustomerId to a Supplier's SupplierId, and BuildId to a Build's BuildId. Each link is held both
 * as a raw key and as an EntityRef to the related object. The association setters keep the key,
 * the reference and the other side's SalesCustomers collection in step. Once a reference is loaded
 * or assigned, its key property can no longer be written directly.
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
	public partial class SalesCustomer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging event carries this one shared instance. Its empty name says that
		/// the object is changing without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _SalesCustomerId;
		
		private long _CustomerId;
		
		private long _BuildId;
		
		private System.DateTime _EntDate;
		
		private decimal _BillMoney;
		
		private decimal _DiscountMoney;
		
		private decimal _PaymentMoney;
		
		/// <summary>
		/// Stays null on a new object until the database generates a version and LINQ to SQL reads
		/// it back.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _SyncCode;
		
		private string _ClientCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Wraps the Supplier that CustomerId points at and records whether it has been loaded or
		/// assigned. That flag decides whether CustomerId may still be set directly.
		/// </summary>
		private EntityRef<Supplier> _Supplier;
		
		/// <summary>
		/// Wraps the Build that BuildId points at. Its loaded-or-assigned flag guards the BuildId
		/// setter in the same way.
		/// </summary>
		private EntityRef<Build> _Build;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial hooks. Any hook without a body in another part of this class is removed by
    /// the compiler together with its calls.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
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
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    #endregion
		
		/// <summary>
		/// Keys and money start at 0, the date at DateTime.MinValue, and both references unloaded.
		/// After that, Initialize runs OnCreated.
		/// </summary>
		public SalesCustomer()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// This identity key is generated by the database. After an insert, AutoSync.OnInsert
		/// writes it straight into _SalesCustomerId without raising this setter's events.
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
					// Once the Supplier reference is loaded or assigned, the key may only change
					// through the Supplier property, so the two cannot disagree. Writing a
					// different id throws ForeignKeyReferenceAlreadyHasValueException. Writing the
					// same id fails the outer test and returns quietly.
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
					// For example, with a loaded Build whose BuildId is 7, setting BuildId to 8
					// throws here, while setting it to 7 does nothing.
					if (this._Build.HasLoadedOrAssignedValue)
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
				// Decimal equality ignores scale, so changing 10.0m to 10.00m raises no events.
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
		/// This is the version that LINQ to SQL compares on update and delete. It is generated by
		/// the database, left out of INSERT and UPDATE, and read back after each of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=8)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=9)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=10)]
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
		
		/// <summary>
		/// An ordinary nullable binary column with no version role. The database does not fill it,
		/// and LINQ to SQL does not refresh it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=11)]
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
		/// ThisKey and OtherKey pair CustomerId with Supplier.SupplierId. Because this property has
		/// no DataMember, only the key travels through serialization, never the Supplier object.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Supplier_SalesCustomer", Storage="_Supplier", ThisKey="CustomerId", OtherKey="SupplierId", IsForeignKey=true)]
		public Supplier Supplier
		{
			get
			{
				return this._Supplier.Entity;
			}
			set
			{
				Supplier previousValue = this._Supplier.Entity;
				// The body runs when the target differs, or when the reference has never been
				// loaded or assigned. Assigning null to an untouched reference therefore still
				// marks it as assigned, resets CustomerId to 0 and locks the CustomerId setter.
				if (((previousValue != value) 
							|| (this._Supplier.HasLoadedOrAssignedValue == false)))
				{
					// Only the generic changing event is raised here. The key is written straight
					// into _CustomerId below, so CustomerId's own hooks and events do not fire.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this row is removed from the old
						// supplier's collection. If that removal sets Supplier back to null, the
						// nested call sees null equal to null on an assigned reference and stops
						// instead of recursing.
						this._Supplier.Entity = null;
						previousValue.SalesCustomers.Remove(this);
					}
					this._Supplier.Entity = value;
					if ((value != null))
					{
						// The new supplier's collection gains this row, and the key is copied from
						// it. For example, a Supplier with SupplierId 42 leaves CustomerId at 42.
						value.SalesCustomers.Add(this);
						this._CustomerId = value.SupplierId;
					}
					else
					{
						// Clearing the link resets the key to 0 rather than keeping the old
						// supplier's id.
						this._CustomerId = default(long);
					}
					this.SendPropertyChanged("Supplier");
				}
			}
		}
		
		/// <summary>
		/// Links BuildId to Build.BuildId. Like Supplier, it carries no DataMember, so it is not
		/// serialized.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Build_SalesCustomer", Storage="_Build", ThisKey="BuildId", OtherKey="BuildId", IsForeignKey=true)]
		public Build Build
		{
			get
			{
				return this._Build.Entity;
			}
			set
			{
				// Works like the Supplier setter. It detaches this row from the previous Build's
				// SalesCustomers, attaches it to the new one, and copies BuildId or resets it to
				// 0. Only the generic changing event and "Build" changed are raised.
				Build previousValue = this._Build.Entity;
				if (((previousValue != value) 
							|| (this._Build.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Build.Entity = null;
						previousValue.SalesCustomers.Remove(this);
					}
					this._Build.Entity = value;
					if ((value != null))
					{
						value.SalesCustomers.Add(this);
						this._BuildId = value.BuildId;
					}
					else
					{
						this._BuildId = default(long);
					}
					this.SendPropertyChanged("Build");
				}
			}
		}
		
		/// <summary>
		/// Both the scalar and the association setters raise these events. An attached DataContext
		/// listens to them for change tracking.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing without subscribers. PropertyChanging has to fire before any field write so
		/// the tracker can copy the original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates arguments that carry the changed property's name, which may be an
		/// association such as "Supplier".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// On the deserialization path no constructor runs. Resetting both EntityRefs here gives
		/// empty, never-loaded references before OnCreated.
		/// </summary>
		private void Initialize()
		{
			this._Supplier = default(EntityRef<Supplier>);
			this._Build = default(EntityRef<Build>);
			OnCreated();
		}

		/// <summary>
		/// The serializer calls this before reading members, so a deserialized copy gets the same
		/// setup as one built with the constructor.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.Initialize();
		}
	}
}
