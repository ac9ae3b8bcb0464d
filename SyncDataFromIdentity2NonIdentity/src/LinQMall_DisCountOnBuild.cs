/*
 * Maps three SQL Server discount tables to LINQ to SQL entity classes: DisCountOnBuild,
 * DisCountOnBuildByTotalMoney and DisCountOnItem. Each class holds one row's columns in private
 * fields behind change-notifying properties. Every setter follows the same sequence: return if the
 * new value equals the stored one, call the partial Changing hook, raise PropertyChanging, store
 * the value, raise PropertyChanged with the property name, then call the partial Changed hook. A
 * DataContext can use the PropertyChanging event to learn that a row is about to be modified, and
 * each rowversion TimeStamp column for optimistic concurrency. Only DisCountOnBuild has a
 * database-assigned key; the other two classes expect the caller to set the key before inserting.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountOnBuild")]
	public partial class DisCountOnBuild : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One shared instance with an empty property name is passed to every PropertyChanging
		/// call. The event therefore never says which property is changing, and no argument object
		/// is allocated per assignment. Each of the three classes keeps its own copy of this field.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private long _DisCountOnBuildId;

		/// <summary>
		/// This field stays DateTime.MinValue until assigned. That year lies below the range of SQL
		/// Server's datetime type, so FromTime and ToTime need real values before the row is
		/// inserted.
		/// </summary>
		private System.DateTime _FromTime;

		private System.DateTime _ToTime;

		private int _DisCoutType;

		/// <summary>
		/// These three fields are nullable because their Money, Float and BigInt columns allow
		/// NULL. A null here means the column holds no value, not zero.
		/// </summary>
		private System.Nullable<decimal> _TotalPrice;

		private System.Nullable<double> _DisCountPercent;

		private System.Nullable<long> _DiscountValue;

		/// <summary>
		/// This eight-byte column is set by the caller, unlike _TimeStamp, which the database
		/// fills.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;

		private string _ClientCode;

		private string _SyncCode;

		private System.Data.Linq.Binary _TimeStamp;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hook that runs once at the end of the constructor. If no other part of this
		/// partial class implements it, the C# compiler removes the call entirely.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each column gets a Changing hook, which receives the incoming value while the old one is
		/// still stored, and a Changed hook that runs after both notifications. Without
		/// implementations these calls are dropped and cost nothing.
		/// </summary>
		partial void OnDisCountOnBuildIdChanging(long value);
		partial void OnDisCountOnBuildIdChanged();
		partial void OnFromTimeChanging(System.DateTime value);
		partial void OnFromTimeChanged();
		partial void OnToTimeChanging(System.DateTime value);
		partial void OnToTimeChanged();
		partial void OnDisCoutTypeChanging(int value);
		partial void OnDisCoutTypeChanged();
		partial void OnTotalPriceChanging(System.Nullable<decimal> value);
		partial void OnTotalPriceChanged();
		partial void OnDisCountPercentChanging(System.Nullable<double> value);
		partial void OnDisCountPercentChanged();
		partial void OnDiscountValueChanging(System.Nullable<long> value);
		partial void OnDiscountValueChanged();
		partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampCodeChanged();
		partial void OnClientCodeChanging(string value);
		partial void OnClientCodeChanged();
		partial void OnSyncCodeChanging(string value);
		partial void OnSyncCodeChanged();
		partial void OnTimeStampChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampChanged();
		#endregion

		/// <summary>
		/// Every field is still at its type default (0, false, null, DateTime.MinValue) when
		/// OnCreated runs, so an OnCreated implementation is the place to seed column defaults.
		/// </summary>
		public DisCountOnBuild()
		{
			OnCreated();
		}

		/// <summary>
		/// Primary key filled by the database's IDENTITY. AutoSync.OnInsert makes LINQ to SQL read
		/// the assigned value back after SubmitChanges inserts the row, so a new object shows 0
		/// until then. Storage names the field LINQ to SQL reads and writes directly, so loading or
		/// syncing a row bypasses this setter and raises no notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountOnBuildId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long DisCountOnBuildId
		{
			get
			{
				return this._DisCountOnBuildId;
			}
			set
			{
				// Equal values return immediately, so reassigning the current value raises no
				// events and never marks the entity as changed.
				if ((this._DisCountOnBuildId != value))
				{
					// The order matters: the Changing hook and PropertyChanging both see the old
					// value still in place, while PropertyChanged and the Changed hook see the new
					// one. Moving the assignment before SendPropertyChanging would let a change
					// tracker snapshot state that is already modified.
					this.OnDisCountOnBuildIdChanging(value);
					this.SendPropertyChanging();
					this._DisCountOnBuildId = value;
					this.SendPropertyChanged("DisCountOnBuildId");
					this.OnDisCountOnBuildIdChanged();
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never keeps this column out of the WHERE clause of UPDATE and DELETE
		/// statements. Because TimeStamp is marked IsVersion, the rowversion is what detects
		/// conflicting edits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime FromTime
		{
			get
			{
				return this._FromTime;
			}
			set
			{
				// DateTime's != compares ticks only and ignores Kind. Assigning the same instant
				// tagged Utc over a stored Local value therefore counts as no change, and the old
				// Kind is kept.
				if ((this._FromTime != value))
				{
					this.OnFromTimeChanging(value);
					this.SendPropertyChanging();
					this._FromTime = value;
					this.SendPropertyChanged("FromTime");
					this.OnFromTimeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ToTime
		{
			get
			{
				return this._ToTime;
			}
			set
			{
				if ((this._ToTime != value))
				{
					this.OnToTimeChanging(value);
					this.SendPropertyChanging();
					this._ToTime = value;
					this.SendPropertyChanged("ToTime");
					this.OnToTimeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCoutType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DisCoutType
		{
			get
			{
				return this._DisCoutType;
			}
			set
			{
				if ((this._DisCoutType != value))
				{
					this.OnDisCoutTypeChanging(value);
					this.SendPropertyChanging();
					this._DisCoutType = value;
					this.SendPropertyChanged("DisCoutType");
					this.OnDisCoutTypeChanged();
				}
			}
		}

		/// <summary>
		/// Money maps to decimal?. The lifted != treats null and a number as different and two
		/// nulls as equal, so clearing an already null TotalPrice raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				// Decimal equality ignores scale. With 5.0 stored, assigning 5.00 compares equal,
				// so nothing fires and the stored value keeps one decimal place.
				if ((this._TotalPrice != value))
				{
					this.OnTotalPriceChanging(value);
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
					this.OnTotalPriceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountPercent", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> DisCountPercent
		{
			get
			{
				return this._DisCountPercent;
			}
			set
			{
				// double? compares by IEEE rules, so a stored NaN never equals an incoming NaN.
				// Reassigning NaN raises both events and both hooks every time.
				if ((this._DisCountPercent != value))
				{
					this.OnDisCountPercentChanging(value);
					this.SendPropertyChanging();
					this._DisCountPercent = value;
					this.SendPropertyChanged("DisCountPercent");
					this.OnDisCountPercentChanged();
				}
			}
		}

		/// <summary>
		/// BigInt maps to long?; the setter places no bound on the value, and a null stays distinct
		/// from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountValue", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> DiscountValue
		{
			get
			{
				return this._DiscountValue;
			}
			set
			{
				if ((this._DiscountValue != value))
				{
					this.OnDiscountValueChanging(value);
					this.SendPropertyChanging();
					this._DiscountValue = value;
					this.SendPropertyChanged("DiscountValue");
					this.OnDiscountValueChanged();
				}
			}
		}

		/// <summary>
		/// VarBinary(8) holds up to eight bytes, the same width as a rowversion, but this is an
		/// ordinary column. Nothing here copies TimeStamp into it, and the database does not fill
		/// it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary TimeStampCode
		{
			get
			{
				return this._TimeStampCode;
			}
			set
			{
				// Binary's != compares byte contents, so a new Binary holding the same bytes
				// counts as unchanged.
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
		/// The mapping declares NVarChar(255), but the setter does not check length; the 255 limit
		/// applies only where the database enforces it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ClientCode
		{
			get
			{
				return this._ClientCode;
			}
			set
			{
				// String != is an ordinal value comparison. Any difference in text, including
				// letter case, or a change to or from null, counts as a change.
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
		/// Rowversion concurrency token. IsDbGenerated keeps it out of INSERT and UPDATE column
		/// lists, and AutoSync.Always rereads it after every insert and update. IsVersion makes
		/// LINQ to SQL compare it in the WHERE clause, so an update raises ChangeConflictException
		/// if another writer changed the row after it was read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		/// LINQ to SQL's change tracker can subscribe here. When it does, it copies an entity's
		/// original values on the first notification instead of snapshotting every loaded object.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null check skips raising the event when nobody listens. Because the shared
		/// empty-name arguments are passed, handlers must treat any notification as covering the
		/// whole object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new PropertyChangedEventArgs carries the exact name passed by the setter, so bindings
		/// can refresh just that property. The name is a string literal in each setter, so renaming
		/// a property needs that literal updated to match.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountOnBuildByTotalMoney")]
	public partial class DisCountOnBuildByTotalMoney : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name arguments as in DisCountOnBuild, used by this class's
		/// SendPropertyChanging.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _DisCountOnBuildByTotalMoneyId;
		
		private string _MaterialCode;
		
		private decimal _MoneyFrom;
		
		private decimal _MoneyTo;
		
		private System.DateTime _ActiveDateFrom;
		
		private System.Nullable<System.DateTime> _ActiveDateTo;
		
		private int _PercentDiscount;
		
		private string _Description;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private bool _IsActive;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnDisCountOnBuildByTotalMoneyIdChanging(long value);
		partial void OnDisCountOnBuildByTotalMoneyIdChanged();
		partial void OnMaterialCodeChanging(string value);
		partial void OnMaterialCodeChanged();
		partial void OnMoneyFromChanging(decimal value);
		partial void OnMoneyFromChanged();
		partial void OnMoneyToChanging(decimal value);
		partial void OnMoneyToChanged();
		partial void OnActiveDateFromChanging(System.DateTime value);
		partial void OnActiveDateFromChanged();
		partial void OnActiveDateToChanging(System.Nullable<System.DateTime> value);
		partial void OnActiveDateToChanged();
		partial void OnPercentDiscountChanging(int value);
		partial void OnPercentDiscountChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnDisableChanging(bool value);
		partial void OnDisableChanged();
		partial void OnTimeStampChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampChanged();
		partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampCodeChanged();
		partial void OnClientCodeChanging(string value);
		partial void OnClientCodeChanged();
		partial void OnSyncCodeChanging(string value);
		partial void OnSyncCodeChanged();
		partial void OnIsActiveChanging(bool value);
		partial void OnIsActiveChanged();
		#endregion
		
		public DisCountOnBuildByTotalMoney()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This primary key has no IDENTITY and no IsDbGenerated, so LINQ to SQL inserts whatever
		/// value the caller set. A new object left at 0 is inserted with key 0, and a second object
		/// with the same key collides with it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountOnBuildByTotalMoneyId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long DisCountOnBuildByTotalMoneyId
		{
			get
			{
				return this._DisCountOnBuildByTotalMoneyId;
			}
			set
			{
				if ((this._DisCountOnBuildByTotalMoneyId != value))
				{
					this.OnDisCountOnBuildByTotalMoneyIdChanging(value);
					this.SendPropertyChanging();
					this._DisCountOnBuildByTotalMoneyId = value;
					this.SendPropertyChanged("DisCountOnBuildByTotalMoneyId");
					this.OnDisCountOnBuildByTotalMoneyIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string MaterialCode
		{
			get
			{
				return this._MaterialCode;
			}
			set
			{
				if ((this._MaterialCode != value))
				{
					this.OnMaterialCodeChanging(value);
					this.SendPropertyChanging();
					this._MaterialCode = value;
					this.SendPropertyChanged("MaterialCode");
					this.OnMaterialCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// MoneyFrom and MoneyTo are both required Money columns. Neither setter relates one to the
		/// other, so any ordering between them must be kept by callers or by an OnMoneyFromChanging
		/// or OnMoneyToChanging implementation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyFrom", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal MoneyFrom
		{
			get
			{
				return this._MoneyFrom;
			}
			set
			{
				if ((this._MoneyFrom != value))
				{
					this.OnMoneyFromChanging(value);
					this.SendPropertyChanging();
					this._MoneyFrom = value;
					this.SendPropertyChanged("MoneyFrom");
					this.OnMoneyFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyTo", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal MoneyTo
		{
			get
			{
				return this._MoneyTo;
			}
			set
			{
				if ((this._MoneyTo != value))
				{
					this.OnMoneyToChanging(value);
					this.SendPropertyChanging();
					this._MoneyTo = value;
					this.SendPropertyChanged("MoneyTo");
					this.OnMoneyToChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveDateFrom", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ActiveDateFrom
		{
			get
			{
				return this._ActiveDateFrom;
			}
			set
			{
				if ((this._ActiveDateFrom != value))
				{
					this.OnActiveDateFromChanging(value);
					this.SendPropertyChanging();
					this._ActiveDateFrom = value;
					this.SendPropertyChanged("ActiveDateFrom");
					this.OnActiveDateFromChanged();
				}
			}
		}
		
		/// <summary>
		/// ActiveDateTo is the only nullable date in this class. Null is written as SQL NULL, and
		/// assigning null over null raises nothing; ActiveDateFrom, by contrast, must be given a
		/// value within the datetime range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveDateTo", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ActiveDateTo
		{
			get
			{
				return this._ActiveDateTo;
			}
			set
			{
				if ((this._ActiveDateTo != value))
				{
					this.OnActiveDateToChanging(value);
					this.SendPropertyChanging();
					this._ActiveDateTo = value;
					this.SendPropertyChanged("ActiveDateTo");
					this.OnActiveDateToChanged();
				}
			}
		}
		
		/// <summary>
		/// Only whole numbers fit this Int column, and the setter enforces no range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
				if ((this._PercentDiscount != value))
				{
					this.OnPercentDiscountChanging(value);
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
					this.OnPercentDiscountChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells the mapping that the column never holds null, but the setter still
		/// accepts null. A new object starts with null here, so Description must be assigned before
		/// insert to meet NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Disable and IsActive are independent Bit columns. Setting one never touches the other,
		/// and both start false on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Disable
		{
			get
			{
				return this._Disable;
			}
			set
			{
				if ((this._Disable != value))
				{
					this.OnDisableChanging(value);
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
					this.OnDisableChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike DisCountOnBuild's TimeStamp, this mapping adds NOT NULL and CanBeNull=false. The
		/// concurrency behaviour from IsVersion and AutoSync.Always is the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		/// Separate caller-set eight-byte column; no code here links it to TimeStamp.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same contract as in DisCountOnBuild: it fires before the field changes and carries no
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each setter in this class passes its own property name as a literal, matching the
		/// property it guards.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountOnItem")]
	public partial class DisCountOnItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name arguments, used by DisCountOnItem's SendPropertyChanging.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _DisCountOnItemId;
		
		private System.DateTime _FromTime;
		
		private System.DateTime _ToTime;
		
		private long _ItemId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private decimal _Price;
		
		private double _QuantityMin;
		
		private int _DiscountPerent;
		
		private decimal _DiscountMoney;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private bool _IsActive;
		
		private int _DiscountType;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnDisCountOnItemIdChanging(long value);
		partial void OnDisCountOnItemIdChanged();
		partial void OnFromTimeChanging(System.DateTime value);
		partial void OnFromTimeChanged();
		partial void OnToTimeChanging(System.DateTime value);
		partial void OnToTimeChanged();
		partial void OnItemIdChanging(long value);
		partial void OnItemIdChanged();
		partial void OnItemCodeChanging(string value);
		partial void OnItemCodeChanged();
		partial void OnItemNameChanging(string value);
		partial void OnItemNameChanged();
		partial void OnUnitChanging(string value);
		partial void OnUnitChanged();
		partial void OnPriceChanging(decimal value);
		partial void OnPriceChanged();
		partial void OnQuantityMinChanging(double value);
		partial void OnQuantityMinChanged();
		partial void OnDiscountPerentChanging(int value);
		partial void OnDiscountPerentChanged();
		partial void OnDiscountMoneyChanging(decimal value);
		partial void OnDiscountMoneyChanged();
		partial void OnInValidChanging(bool value);
		partial void OnInValidChanged();
		partial void OnDisableChanging(bool value);
		partial void OnDisableChanged();
		partial void OnTimeStampChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampChanged();
		partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampCodeChanged();
		partial void OnClientCodeChanging(string value);
		partial void OnClientCodeChanged();
		partial void OnSyncCodeChanging(string value);
		partial void OnSyncCodeChanged();
		partial void OnIsActiveChanging(bool value);
		partial void OnIsActiveChanged();
		partial void OnDiscountTypeChanging(int value);
		partial void OnDiscountTypeChanged();
		#endregion
		
		public DisCountOnItem()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Like DisCountOnBuildByTotalMoneyId, this key is not database-assigned, so the caller
		/// must set a unique value before inserting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountOnItemId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long DisCountOnItemId
		{
			get
			{
				return this._DisCountOnItemId;
			}
			set
			{
				if ((this._DisCountOnItemId != value))
				{
					this.OnDisCountOnItemIdChanging(value);
					this.SendPropertyChanging();
					this._DisCountOnItemId = value;
					this.SendPropertyChanged("DisCountOnItemId");
					this.OnDisCountOnItemIdChanged();
				}
			}
		}
		
		/// <summary>
		/// FromTime and ToTime are both required. Neither setter checks that FromTime precedes
		/// ToTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime FromTime
		{
			get
			{
				return this._FromTime;
			}
			set
			{
				if ((this._FromTime != value))
				{
					this.OnFromTimeChanging(value);
					this.SendPropertyChanging();
					this._FromTime = value;
					this.SendPropertyChanged("FromTime");
					this.OnFromTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToTime", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ToTime
		{
			get
			{
				return this._ToTime;
			}
			set
			{
				if ((this._ToTime != value))
				{
					this.OnToTimeChanging(value);
					this.SendPropertyChanging();
					this._ToTime = value;
					this.SendPropertyChanged("ToTime");
					this.OnToTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// ItemId is a plain BigInt column, not an association: no EntityRef links it to another
		/// entity. ItemCode, ItemName, Unit and Price are kept in this row's own columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					this.OnItemIdChanging(value);
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					this.OnItemIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		/// Money NOT NULL maps to a non-nullable decimal, so a new object carries Price 0 until it
		/// is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Float NOT NULL maps to double. As with DisCountPercent, reassigning NaN compares unequal
		/// and raises the events every time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityMin", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double QuantityMin
		{
			get
			{
				return this._QuantityMin;
			}
			set
			{
				if ((this._QuantityMin != value))
				{
					this.OnQuantityMinChanging(value);
					this.SendPropertyChanging();
					this._QuantityMin = value;
					this.SendPropertyChanged("QuantityMin");
					this.OnQuantityMinChanged();
				}
			}
		}
		
		/// <summary>
		/// DiscountPerent (Int) and DiscountMoney (Money) are both NOT NULL and default to 0. This
		/// class stores both and does not choose between them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPerent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DiscountPerent
		{
			get
			{
				return this._DiscountPerent;
			}
			set
			{
				if ((this._DiscountPerent != value))
				{
					this.OnDiscountPerentChanging(value);
					this.SendPropertyChanging();
					this._DiscountPerent = value;
					this.SendPropertyChanged("DiscountPerent");
					this.OnDiscountPerentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// InValid, Disable and IsActive are three separate bits with no rule tying them together
		/// in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool InValid
		{
			get
			{
				return this._InValid;
			}
			set
			{
				if ((this._InValid != value))
				{
					this.OnInValidChanging(value);
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
					this.OnInValidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Disable
		{
			get
			{
				return this._Disable;
			}
			set
			{
				if ((this._Disable != value))
				{
					this.OnDisableChanging(value);
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
					this.OnDisableChanged();
				}
			}
		}
		
		/// <summary>
		/// Same rowversion concurrency mapping as DisCountOnBuildByTotalMoney.TimeStamp, including
		/// CanBeNull=false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// DiscountType is a plain int with no values defined here. A new column would follow the
		/// same pattern: a field, a Changing and Changed partial pair, and a property whose setter
		/// keeps the same five-step order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DiscountType
		{
			get
			{
				return this._DiscountType;
			}
			set
			{
				if ((this._DiscountType != value))
				{
					this.OnDiscountTypeChanging(value);
					this.SendPropertyChanging();
					this._DiscountType = value;
					this.SendPropertyChanged("DiscountType");
					this.OnDiscountTypeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before the field is overwritten, so a listening DataContext can still read the
		/// original value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the new value is stored and before the Changed hook runs.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
