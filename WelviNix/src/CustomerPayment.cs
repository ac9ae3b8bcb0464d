/*
 * Maps one row of dbo.CustomerPayment to a LINQ to SQL entity that can also be serialized as nine
 * ordered DataContract members. It carries two foreign keys, CustomerCardId and BuildId, and each
 * is backed by an EntityRef association. Assigning CustomerCard or Build moves this payment
 * between the related objects' CustomerPayments collections and copies their key into the matching
 * field. Each column setter follows one sequence: it skips equal values, then runs the Changing
 * hook, raises PropertyChanging, stores the value, raises PropertyChanged and runs the Changed
 * hook. Once an association is loaded or assigned, its key column can no longer be set directly.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerPayment")]
	[DataContract]
	public partial class CustomerPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by all payments and passed with every PropertyChanging event, so
		/// those events name no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CustomerPaymentId;
		
		private long _CustomerCardId;
		
		private long _BuildId;
		
		private System.DateTime _EntDate;
		
		private decimal _BillMoney;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// These two EntityRef fields hold the loaded or assigned related objects. Neither is a
		/// DataMember, so a serialized payment carries only the key values.
		/// </summary>
		private EntityRef<CustomerCard> _CustomerCard;
		
		private EntityRef<Build> _Build;

	    #region Extensibility Method Declarations
	    /// <summary>
	    /// These hooks do nothing unless another part of this partial class implements them. Each
	    /// Changing hook receives the incoming value before the field is written.
	    /// </summary>
	    partial void OnCreated();
	    partial void OnCustomerPaymentIdChanging(long value);
	    partial void OnCustomerPaymentIdChanged();
	    partial void OnCustomerCardIdChanging(long value);
	    partial void OnCustomerCardIdChanged();
	    partial void OnBuildIdChanging(long value);
	    partial void OnBuildIdChanged();
	    partial void OnEntDateChanging(System.DateTime value);
	    partial void OnEntDateChanged();
	    partial void OnBillMoneyChanging(decimal value);
	    partial void OnBillMoneyChanged();
	    partial void OnClientCodeChanging(string value);
	    partial void OnClientCodeChanged();
	    partial void OnSyncCodeChanging(string value);
	    partial void OnSyncCodeChanged();
	    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
	    partial void OnTimeStampChanged();
	    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
	    partial void OnTimeStampCodeChanged();
	    #endregion

		
		public CustomerPayment()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert copies it back into the
		/// object after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerPaymentId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 1)]
		public long CustomerPaymentId
		{
			get
			{
				return this._CustomerPaymentId;
			}
			set
			{
				if ((this._CustomerPaymentId != value))
				{
                    this.OnCustomerPaymentIdChanging(value);
					this.SendPropertyChanging();
					this._CustomerPaymentId = value;
					this.SendPropertyChanged("CustomerPaymentId");
					this.OnCustomerPaymentIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCardId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 2)]
		public long CustomerCardId
		{
			get
			{
				return this._CustomerCardId;
			}
			set
			{
				if ((this._CustomerCardId != value))
				{
					// A loaded or assigned CustomerCard owns this key, so changing it here throws.
					// Assign the CustomerCard property instead, because it writes the field
					// without going through this setter.
					if (this._CustomerCard.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.OnCustomerCardIdChanging(value);
					this.SendPropertyChanging();
					this._CustomerCardId = value;
					this.SendPropertyChanged("CustomerCardId");
					this.OnCustomerCardIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// The same rule as CustomerCardId applies: while a Build is present, only the
					// Build property may change this key. Re-setting the current value still
					// passes, because the equality check skips it.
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
		
		/// <summary>
		/// This DateTime column is not nullable. An unset value stays at DateTime.MinValue, which
		/// is below the earliest date the SQL Server DateTime type can store, so it needs a real
		/// value before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
		
		/// <summary>
		/// The Money column stores four decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 5)]
		public decimal BillMoney
		{
			get
			{
				return this._BillMoney;
			}
			set
			{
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
		
		/// <summary>
		/// Unlike the columns of the same name in CustomerConfig4Sale, ClientCode and SyncCode here
		/// are NOT NULL with CanBeNull=false, so each must hold a string before the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 6)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 7)]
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
		/// SQL Server generates this row version, and it is reloaded after every insert and update.
		/// As the version member, it is the value LINQ to SQL compares to detect that another
		/// writer changed the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
		/// The caller sets this binary value of up to eight bytes; it is separate from the
		/// generated TimeStamp.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order = 9)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomerCard_CustomerPayment", Storage="_CustomerCard", ThisKey="CustomerCardId", OtherKey="CustomerCardId", IsForeignKey=true)]
        public CustomerCard CustomerCard
		{
			get
			{
				return this._CustomerCard.Entity;
			}
			set
			{
				CustomerCard previousValue = this._CustomerCard.Entity;
				// The body also runs on a first assignment even when the value equals the current
				// one, such as null on an untouched reference, and that marks the reference as
				// assigned.
				if (((previousValue != value) 
							|| (this._CustomerCard.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The previous card is detached first. Because the reference is cleared before
					// the collection removal, any call back into this setter from that collection
					// finds no change to make.
					if ((previousValue != null))
					{
						this._CustomerCard.Entity = null;
						previousValue.CustomerPayments.Remove(this);
					}
					this._CustomerCard.Entity = value;
					if ((value != null))
					{
						value.CustomerPayments.Add(this);
						// The key field is written directly because CustomerCardId's setter would
						// now throw. A card with CustomerCardId 15 gives this payment
						// CustomerCardId 15, and clearing the card sets it to 0. Only a
						// CustomerCard change event is raised.
						this._CustomerCardId = value.CustomerCardId;
					}
					else
					{
						this._CustomerCardId = default(long);
					}
					this.SendPropertyChanged("CustomerCard");
				}
			}
		}
		
		/// <summary>
		/// This follows the same pattern as CustomerCard: it joins BuildId on both sides and keeps
		/// the build's CustomerPayments collection in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Build_CustomerPayment", Storage="_Build", ThisKey="BuildId", OtherKey="BuildId", IsForeignKey=true)]
        public Build Build
		{
			get
			{
				return this._Build.Entity;
			}
			set
			{
				Build previousValue = this._Build.Entity;
				if (((previousValue != value) 
							|| (this._Build.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Build.Entity = null;
						previousValue.CustomerPayments.Remove(this);
					}
					this._Build.Entity = value;
					if ((value != null))
					{
						value.CustomerPayments.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any write so that listeners, such as the DataContext change tracker, can
		/// capture the earlier state; it is skipped when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each change gets new event arguments that name the property, and nothing is raised when
		/// there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Resets both association references to an empty, unloaded state and then runs OnCreated;
		/// the constructor and deserialization both use it.
		/// </summary>
		private void Initialize()
		{
			this._CustomerCard = default(EntityRef<CustomerCard>);
			this._Build = default(EntityRef<Build>);
			OnCreated();
		}
		
		/// <summary>
		/// Called before serialized members are read, because DataContract deserialization skips
		/// constructors; without it, OnCreated would not run for deserialized payments.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.Initialize();
		}
	}
}
