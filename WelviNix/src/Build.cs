#pragma warning disable 1591
namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// TableAttribute maps the class to dbo.Build. DataContract makes serialization opt-in, so only
	/// members marked DataMember are written; the ResTable and Counter references and all private
	/// fields are left out.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Build")]
	[DataContract()]
	public class Build : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One args object with an empty property name is shared by all setters, so
		/// PropertyChanging listeners learn only that this Build is about to change, not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BuildId;
		
		private System.DateTime _EntDate;
		
		private string _IONumber;
		
		private decimal _TradeMoney;
		
		private decimal _DiscountOnItem;
		
		private decimal _VATMoney;
		
		private decimal _TotalMoney;
		
		private long _UserId;
		
		private long _CounterId;
		
		private string _Note;
		
		private bool _StatusBill;

		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private decimal _DiscountOnBuildByTotalMoney;
		
		private System.Nullable<long> _DiscountOnBuildByTotalMoneyId;
		
		private string _DiscountOnBuildByTotalMoneyDescription;
		
		private System.Nullable<long> _CustomerPaymentId;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private decimal _DiscountOnBuild;
		
		private int _DiscountPercentOnBuild;
		
		private string _VoucherNumber;
		
		private bool _VoucherType;
		
		private int _VoucherPercent;
		
		private decimal _VoucherMoney;
		
		private bool _DiscountByUserType;
		
		private int _DiscountByUserPecent;
		
		private decimal _DiscountByUserMoney;
		
		private string _DiscountByNote;
		
		private System.Nullable<long> _TableId;
		
		private bool _DebtStatus;
		
		private decimal _DebtMoney;
		
		private string _DebtNote;
		
		private System.Nullable<System.DateTime> _DebtDate;
		
		private int _PrintStatus;
		
		private System.Nullable<System.DateTime> _PaymentTime;

		public Build()
		{
			// Calling Initialize gives a new Build empty child collections wired to the attach and
			// detach callbacks; deserialization reaches the same setup through OnDeserializing.
			this.Initialize();
		}
		
		/// <summary>
		/// IsDbGenerated with the IDENTITY type makes LINQ to SQL leave BuildId out of the INSERT,
		/// and AutoSync.OnInsert reads the new identity back into _BuildId. CustomerPayment and
		/// SalesCustomer rows join on this key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long BuildId
		{
			get
			{
				return this._BuildId;
			}
			set
			{
				// Unchanged values raise no events, so a tracked object is marked changed only
				// when a value actually differs.
				if ((this._BuildId != value))
				{
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
				}
			}
		}

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItem", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
		public decimal DiscountOnItem
		{
			get
			{
				return this._DiscountOnItem;
			}
			set
			{
				if ((this._DiscountOnItem != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnItem = value;
					this.SendPropertyChanged("DiscountOnItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
		public decimal VATMoney
		{
			get
			{
				return this._VATMoney;
			}
			set
			{
				if ((this._VATMoney != value))
				{
					this.SendPropertyChanging();
					this._VATMoney = value;
					this.SendPropertyChanged("VATMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 7)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 9)]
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
					// Once the Counter reference has been loaded or assigned, the id may not be
					// changed directly, since it would then disagree with the referenced entity;
					// change the Counter property instead, whose setter rewrites _CounterId. For
					// example, on a Build whose Counter was read, setting CounterId to 5 throws,
					// while setting Counter to the counter with id 5 succeeds. Before the
					// reference is loaded, setting CounterId is allowed.
					if (this._Counter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CounterId = value;
					this.SendPropertyChanged("CounterId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 10)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusBill", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 11)]
		public bool StatusBill
		{
			get
			{
				return this._StatusBill;
			}
			set
			{
				if ((this._StatusBill != value))
				{
					this.SendPropertyChanging();
					this._StatusBill = value;
					this.SendPropertyChanged("StatusBill");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		/// The rowversion member is generated by the database, used as the version for concurrency
		/// checks and reloaded after every insert and update. It is serialized with Order 14, so
		/// the version that was read travels with the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 14)]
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
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 15)]
		public decimal DiscountOnBuildByTotalMoney
		{
			get
			{
				return this._DiscountOnBuildByTotalMoney;
			}
			set
			{
				if ((this._DiscountOnBuildByTotalMoney != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnBuildByTotalMoney = value;
					this.SendPropertyChanged("DiscountOnBuildByTotalMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoneyId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 16)]
		public System.Nullable<long> DiscountOnBuildByTotalMoneyId
		{
			get
			{
				return this._DiscountOnBuildByTotalMoneyId;
			}
			set
			{
				if ((this._DiscountOnBuildByTotalMoneyId != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnBuildByTotalMoneyId = value;
					this.SendPropertyChanged("DiscountOnBuildByTotalMoneyId");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull=false while the field starts as null: this property, ClientCode,
		/// SyncCode, DiscountByNote and DebtNote must all be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoneyDescription", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 17)]
		public string DiscountOnBuildByTotalMoneyDescription
		{
			get
			{
				return this._DiscountOnBuildByTotalMoneyDescription;
			}
			set
			{
				if ((this._DiscountOnBuildByTotalMoneyDescription != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnBuildByTotalMoneyDescription = value;
					this.SendPropertyChanged("DiscountOnBuildByTotalMoneyDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerPaymentId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 18)]
		public System.Nullable<long> CustomerPaymentId
		{
			get
			{
				return this._CustomerPaymentId;
			}
			set
			{
				if ((this._CustomerPaymentId != value))
				{
					this.SendPropertyChanging();
					this._CustomerPaymentId = value;
					this.SendPropertyChanged("CustomerPaymentId");
				}
			}
		}
		
		/// <summary>
		/// A plain nullable VarBinary(8) column written by the application; it is neither generated
		/// nor version-checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 19)]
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
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuild", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 20)]
		public decimal DiscountOnBuild
		{
			get
			{
				return this._DiscountOnBuild;
			}
			set
			{
				if ((this._DiscountOnBuild != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnBuild = value;
					this.SendPropertyChanged("DiscountOnBuild");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPercentOnBuild", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 21)]
		public int DiscountPercentOnBuild
		{
			get
			{
				return this._DiscountPercentOnBuild;
			}
			set
			{
				if ((this._DiscountPercentOnBuild != value))
				{
					this.SendPropertyChanging();
					this._DiscountPercentOnBuild = value;
					this.SendPropertyChanged("DiscountPercentOnBuild");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 22)]
		public string VoucherNumber
		{
			get
			{
				return this._VoucherNumber;
			}
			set
			{
				if ((this._VoucherNumber != value))
				{
					this.SendPropertyChanging();
					this._VoucherNumber = value;
					this.SendPropertyChanged("VoucherNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 23)]
		public bool VoucherType
		{
			get
			{
				return this._VoucherType;
			}
			set
			{
				if ((this._VoucherType != value))
				{
					this.SendPropertyChanging();
					this._VoucherType = value;
					this.SendPropertyChanged("VoucherType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 24)]
		public int VoucherPercent
		{
			get
			{
				return this._VoucherPercent;
			}
			set
			{
				if ((this._VoucherPercent != value))
				{
					this.SendPropertyChanging();
					this._VoucherPercent = value;
					this.SendPropertyChanged("VoucherPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 25)]
		public decimal VoucherMoney
		{
			get
			{
				return this._VoucherMoney;
			}
			set
			{
				if ((this._VoucherMoney != value))
				{
					this.SendPropertyChanging();
					this._VoucherMoney = value;
					this.SendPropertyChanged("VoucherMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByUserType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 26)]
		public bool DiscountByUserType
		{
			get
			{
				return this._DiscountByUserType;
			}
			set
			{
				if ((this._DiscountByUserType != value))
				{
					this.SendPropertyChanging();
					this._DiscountByUserType = value;
					this.SendPropertyChanged("DiscountByUserType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByUserPecent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 27)]
		public int DiscountByUserPecent
		{
			get
			{
				return this._DiscountByUserPecent;
			}
			set
			{
				if ((this._DiscountByUserPecent != value))
				{
					this.SendPropertyChanging();
					this._DiscountByUserPecent = value;
					this.SendPropertyChanged("DiscountByUserPecent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByUserMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 28)]
		public decimal DiscountByUserMoney
		{
			get
			{
				return this._DiscountByUserMoney;
			}
			set
			{
				if ((this._DiscountByUserMoney != value))
				{
					this.SendPropertyChanging();
					this._DiscountByUserMoney = value;
					this.SendPropertyChanged("DiscountByUserMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByNote", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 29)]
		public string DiscountByNote
		{
			get
			{
				return this._DiscountByNote;
			}
			set
			{
				if ((this._DiscountByNote != value))
				{
					this.SendPropertyChanging();
					this._DiscountByNote = value;
					this.SendPropertyChanged("DiscountByNote");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 30)]
		public System.Nullable<long> TableId
		{
			get
			{
				return this._TableId;
			}
			set
			{
				if ((this._TableId != value))
				{
					// Same rule as CounterId: once the ResTable reference is loaded or assigned,
					// change the table through ResTable, not through the id.
					if (this._ResTable.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TableId = value;
					this.SendPropertyChanged("TableId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtStatus", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 31)]
		public bool DebtStatus
		{
			get
			{
				return this._DebtStatus;
			}
			set
			{
				if ((this._DebtStatus != value))
				{
					this.SendPropertyChanging();
					this._DebtStatus = value;
					this.SendPropertyChanged("DebtStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 32)]
		public decimal DebtMoney
		{
			get
			{
				return this._DebtMoney;
			}
			set
			{
				if ((this._DebtMoney != value))
				{
					this.SendPropertyChanging();
					this._DebtMoney = value;
					this.SendPropertyChanged("DebtMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtNote", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 33)]
		public string DebtNote
		{
			get
			{
				return this._DebtNote;
			}
			set
			{
				if ((this._DebtNote != value))
				{
					this.SendPropertyChanging();
					this._DebtNote = value;
					this.SendPropertyChanged("DebtNote");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 34)]
		public System.Nullable<System.DateTime> DebtDate
		{
			get
			{
				return this._DebtDate;
			}
			set
			{
				if ((this._DebtDate != value))
				{
					this.SendPropertyChanging();
					this._DebtDate = value;
					this.SendPropertyChanged("DebtDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 35)]
		public int PrintStatus
		{
			get
			{
				return this._PrintStatus;
			}
			set
			{
				if ((this._PrintStatus != value))
				{
					this.SendPropertyChanging();
					this._PrintStatus = value;
					this.SendPropertyChanged("PrintStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 36)]
		public System.Nullable<System.DateTime> PaymentTime
		{
			get
			{
				return this._PaymentTime;
			}
			set
			{
				if ((this._PaymentTime != value))
				{
					this.SendPropertyChanging();
					this._PaymentTime = value;
					this.SendPropertyChanged("PaymentTime");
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

		#region Associations
		/// <summary>
		/// Child collections, created in Initialize with callbacks that set or clear each child's
		/// Build reference as items are added or removed.
		/// </summary>
		private EntitySet<CustomerPayment> _CustomerPayments;
		private EntitySet<SalesCustomer> _SalesCustomers;
		/// <summary>
		/// Parent references; a default EntityRef holds no entity and reports no loaded or assigned
		/// value until one is set or loaded.
		/// </summary>
		private EntityRef<ResTable> _ResTable;
		private EntityRef<Counter> _Counter;
		/// <summary>
		/// True only between OnSerializing and OnSerialized; the two collection getters read it.
		/// </summary>
		private bool serializing;

		/// <summary>
		/// ThisKey and OtherKey join this BuildId to the BuildId of each CustomerPayment; with
		/// deferred loading the set is filled from the database on first enumeration.
		/// </summary>
		[Association(Name="Build_CustomerPayment", Storage="_CustomerPayments", ThisKey="BuildId", OtherKey="BuildId")]
		[DataMember(Order = 37, EmitDefaultValue = false)]
		public EntitySet<CustomerPayment> CustomerPayments
		{
			get
			{
				// While serializing, a set that was never loaded or assigned returns null so the
				// serializer does not enumerate it, which could otherwise start a deferred
				// database load; a loaded or assigned set is written with its items.
				if ((this.serializing && (this._CustomerPayments.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._CustomerPayments;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the field,
				// so the callbacks wired in Initialize stay in place.
				this._CustomerPayments.Assign(value);
			}
		}

		[Association(Name="Build_SalesCustomer", Storage="_SalesCustomers", ThisKey="BuildId", OtherKey="BuildId")]
		[DataMember(Order = 38, EmitDefaultValue = false)]
		public EntitySet<SalesCustomer> SalesCustomers
		{
			get
			{
				if ((this.serializing && (this._SalesCustomers.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._SalesCustomers;
			}
			set
			{
				this._SalesCustomers.Assign(value);
			}
		}

		/// <summary>
		/// IsForeignKey marks TableId on this row as the key pointing to ResTable. The reference
		/// has no DataMember, so it is not serialized.
		/// </summary>
		[Association(Name="ResTable_Build", Storage="_ResTable", ThisKey="TableId", OtherKey="TableId", IsForeignKey=true)]
		public ResTable ResTable
		{
			get
			{
				return this._ResTable.Entity;
			}
			set
			{
				ResTable previousValue = this._ResTable.Entity;
				// Before anything is loaded or assigned, previousValue is null, so assigning null
				// would otherwise be skipped; the second test lets that first assignment run and
				// records it.
				if (((previousValue != value) 
							|| (this._ResTable.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before Remove, so that if Remove calls back into
					// this setter, previousValue is already null and no second removal follows.
					if ((previousValue != null))
					{
						this._ResTable.Entity = null;
						previousValue.Builds.Remove(this);
					}
					// Entity is set before Add for the same reason: a callback that assigns this
					// Build's ResTable to the same value finds it equal and already assigned, and
					// returns at once.
					this._ResTable.Entity = value;
					if ((value != null))
					{
						value.Builds.Add(this);
						// The key is copied from the parent: moving the Build to a table whose
						// TableId is 12 sets _TableId to 12. The field is written directly because
						// TableId's setter would throw now that the reference is assigned.
						this._TableId = value.TableId;
					}
					else
					{
						// Clearing the reference sets the nullable TableId to null.
						this._TableId = default(System.Nullable<long>);
					}
					this.SendPropertyChanged("ResTable");
				}
			}
		}

		/// <summary>
		/// Counter follows the same steps as ResTable, keyed on CounterId.
		/// </summary>
		[Association(Name="Counter_Build", Storage="_Counter", ThisKey="CounterId", OtherKey="CounterId", IsForeignKey=true)]
		public Counter Counter
		{
			get
			{
				return this._Counter.Entity;
			}
			set
			{
				Counter previousValue = this._Counter.Entity;
				if (((previousValue != value) 
							|| (this._Counter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Counter.Entity = null;
						previousValue.Builds.Remove(this);
					}
					this._Counter.Entity = value;
					if ((value != null))
					{
						value.Builds.Add(this);
						this._CounterId = value.CounterId;
					}
					else
					{
						// CounterId is not nullable, so clearing Counter leaves 0 in _CounterId,
						// not null.
						this._CounterId = default(long);
					}
					this.SendPropertyChanged("Counter");
				}
			}
		}

		/// <summary>
		/// Run by the CustomerPayments set when an item is added. PropertyChanging first lets a
		/// tracking DataContext note that this Build is changing, then the child's Build reference
		/// is pointed at this object.
		/// </summary>
		private void attach_CustomerPayments(CustomerPayment entity)
		{
			this.SendPropertyChanging();
			entity.Build = this;
		}

		/// <summary>
		/// Removal counterpart: raises PropertyChanging, then clears the child's Build reference.
		/// </summary>
		private void detach_CustomerPayments(CustomerPayment entity)
		{
			this.SendPropertyChanging();
			entity.Build = null;
		}

		/// <summary>
		/// Same pair of callbacks for the SalesCustomers set.
		/// </summary>
		private void attach_SalesCustomers(SalesCustomer entity)
		{
			this.SendPropertyChanging();
			entity.Build = this;
		}

		private void detach_SalesCustomers(SalesCustomer entity)
		{
			this.SendPropertyChanging();
			entity.Build = null;
		}

		/// <summary>
		/// Shared by the constructor and deserialization: the data contract serializer runs no
		/// constructor, so the association holders are set up here.
		/// </summary>
		private void Initialize()
		{
			// Each EntitySet receives this object's attach and detach methods, so adding or
			// removing an item through the set also updates the item's side of the relation.
			this._CustomerPayments = new EntitySet<CustomerPayment>(new Action<CustomerPayment>(this.attach_CustomerPayments), new Action<CustomerPayment>(this.detach_CustomerPayments));
			this._SalesCustomers = new EntitySet<SalesCustomer>(new Action<SalesCustomer>(this.attach_SalesCustomers), new Action<SalesCustomer>(this.detach_SalesCustomers));
			// Parent references start empty; since they are not DataMembers, a deserialized Build
			// also ends up with no parent loaded.
			this._ResTable = default(EntityRef<ResTable>);
			this._Counter = default(EntityRef<Counter>);
		}

		/// <summary>
		/// The serializer calls this before filling members, so the child sets already exist when
		/// the CustomerPayments and SalesCustomers setters call Assign on them.
		/// </summary>
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}

		/// <summary>
		/// Runs before the object is written; from here until OnSerialized the collection getters
		/// return null for sets that were never loaded or assigned.
		/// </summary>
		[OnSerializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		/// <summary>
		/// Resets the flag after writing, so ordinary reads of CustomerPayments and SalesCustomers
		/// return the set again.
		/// </summary>
		[OnSerialized()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
		#endregion
	}
}
#pragma warning restore 1591
