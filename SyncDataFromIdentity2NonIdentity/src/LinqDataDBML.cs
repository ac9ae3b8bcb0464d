/*
 * Maps five SQL Server tables in the dbo schema onto LINQ to SQL entity classes, one class per
 * table, whose attributes tell a DataContext which private field holds each column, which column
 * is the key and how updates detect concurrent changes. Every property setter follows the same
 * sequence: skip if the value is unchanged, call the optional Changing hook, raise
 * PropertyChanging, store the field, raise PropertyChanged with the property name, then call the
 * optional Changed hook. Change tracking relies on that order, because PropertyChanging is what
 * tells a subscribed DataContext that an object is about to differ from what it loaded. Four of
 * the tables carry a rowversion column for optimistic concurrency; TimeType has none and falls
 * back to comparing original column values.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TaxType")]
	public partial class TaxType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with no property name is handed to every PropertyChanging
		/// subscriber. No allocation happens per change, and a handler learns only that this object
		/// is about to change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field named in the column's Storage setting. LINQ to SQL reads and writes it
		/// directly, so rows loaded from the database fill it without running the setter or raising
		/// any event.
		/// </summary>
		private long _TaxTypeId;
		
		private int _TaxPercent;
		
		private bool _InValid;
		
		private bool _Disable;
		
		/// <summary>
		/// Holds the row's database rowversion. The value here is whatever the database last
		/// reported for this object, refreshed by the DataContext after writes.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		/// <summary>
		/// A nullable binary column of at most 8 bytes, written like ordinary data. Eight bytes is
		/// also the width of a SQL Server rowversion value.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region 扩展性方法定义
    /// <summary>
    /// Optional hooks. Another part of this partial class may implement any of them; a call to one
    /// with no body is dropped by the language together with its argument evaluation, so with none
    /// implemented the setters only raise events.
    /// </summary>
    partial void OnCreated();
    partial void OnTaxTypeIdChanging(long value);
    partial void OnTaxTypeIdChanged();
    partial void OnTaxPercentChanging(int value);
    partial void OnTaxPercentChanged();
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
    #endregion
		
		/// <summary>
		/// Fields start at their defaults (0, false, null), and only OnCreated, if implemented
		/// elsewhere, can change that before the object is used.
		/// </summary>
		public TaxType()
		{

			this.OnCreated();
		}
		
		/// <summary>
		/// The key is supplied by the caller. The column is BigInt without IDENTITY and is not
		/// marked database-generated, so whatever this property holds at SubmitChanges is inserted;
		/// a new TaxType left untouched would insert key 0. Updates locate the row by this key
		/// together with the rowversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTypeId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long TaxTypeId
		{
			get
			{
				return this._TaxTypeId;
			}
			set
			{
				// Guard: assigning the value already held raises no events and calls no hooks.
				// Setting 5 and then 5 again produces one notification sequence, not two.
				if ((this._TaxTypeId != value))
				{
					// Order matters here. The Changing hook and PropertyChanging run while the
					// field still holds the old value, so a listener that snapshots the object at
					// this point captures the original. PropertyChanged and the Changed hook run
					// only after the store.
					this.OnTaxTypeIdChanging(value);
					this.SendPropertyChanging();
					this._TaxTypeId = value;
					this.SendPropertyChanged("TaxTypeId");
					this.OnTaxTypeIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Whole-number column. The setter applies no range check, so any int, including a negative
		/// one, is stored and sent as assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TaxPercent
		{
			get
			{
				return this._TaxPercent;
			}
			set
			{
				if ((this._TaxPercent != value))
				{
					this.OnTaxPercentChanging(value);
					this.SendPropertyChanging();
					this._TaxPercent = value;
					this.SendPropertyChanged("TaxPercent");
					this.OnTaxPercentChanged();
				}
			}
		}
		
		/// <summary>
		/// InValid and Disable are separate NOT NULL bit flags. A new object starts with both
		/// false, and nothing in this class ties one to the other.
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
		/// Rowversion mapping. IsDbGenerated keeps it out of INSERT and UPDATE statements, and
		/// IsVersion adds the loaded value to the WHERE clause of updates and deletes.
		/// AutoSync.Always reads the new value back after each insert and update. If another writer
		/// changed the row after it was loaded, the values no longer match and SubmitChanges
		/// reports a change conflict instead of overwriting.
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
				// Assigning this by hand changes only the in-memory copy, because a
				// database-generated column is never written from the object.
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
		/// Unlike TimeStamp, this is an ordinary nullable column. Nothing in this class fills it:
		/// it starts null and is written exactly as assigned.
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
		
		/// <summary>
		/// NVarChar(255) with no length check in the setter. A longer string passes here and is
		/// left to the database when changes are submitted.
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
		/// Raised with the shared nameless args before every effective change. A DataContext
		/// tracking this object listens here to learn that the object is about to be modified.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each effective change with the exact property name, for example
		/// "TaxPercent".
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can intercept or extend notifications. The null check means that
		/// an object with no subscribers, such as one not attached to any DataContext, changes
		/// without notifying anyone.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is created per call because, unlike the changing case, each
		/// notification carries its own property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TimeType")]
	public partial class TimeType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Each entity class keeps its own static nameless args instance rather than sharing one
		/// across the file.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _TimeTypeId;
		
		private string _TimeTypeName;
		
		/// <summary>
		/// TimeFrom and TimeTo map to SQL float columns held as double. The setters accept each
		/// value on its own, with no check relating one to the other.
		/// </summary>
		private double _TimeFrom;
		
		private double _TimeTo;
		
		private string _Description;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region 扩展性方法定义
    partial void OnCreated();
    partial void OnTimeTypeIdChanging(long value);
    partial void OnTimeTypeIdChanged();
    partial void OnTimeTypeNameChanging(string value);
    partial void OnTimeTypeNameChanged();
    partial void OnTimeFromChanging(double value);
    partial void OnTimeFromChanged();
    partial void OnTimeToChanging(double value);
    partial void OnTimeToChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		/// <summary>
		/// Runs only the optional OnCreated hook. TimeTypeName, Description, ClientCode and
		/// SyncCode start null, and TimeFrom and TimeTo start at 0.0.
		/// </summary>
		public TimeType()
		{

			this.OnCreated();
		}
		
		/// <summary>
		/// The key is declared as an IDENTITY column. AutoSync.OnInsert makes LINQ to SQL copy the
		/// column's value back into this property after an insert. No UpdateCheck is given, so the
		/// default applies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeTypeId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true)]
		public long TimeTypeId
		{
			get
			{
				return this._TimeTypeId;
			}
			set
			{
				if ((this._TimeTypeId != value))
				{
					this.OnTimeTypeIdChanging(value);
					this.SendPropertyChanging();
					this._TimeTypeId = value;
					this.SendPropertyChanged("TimeTypeId");
					this.OnTimeTypeIdChanged();
				}
			}
		}
		
		/// <summary>
		/// This table has no rowversion, and this column sets no UpdateCheck, so the default Always
		/// applies. An update's WHERE clause repeats the value the column had when loaded, and if
		/// the row was changed in the meantime, SubmitChanges reports a conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeTypeName", DbType="NVarChar(255)")]
		public string TimeTypeName
		{
			get
			{
				return this._TimeTypeName;
			}
			set
			{
				if ((this._TimeTypeName != value))
				{
					this.OnTimeTypeNameChanging(value);
					this.SendPropertyChanging();
					this._TimeTypeName = value;
					this.SendPropertyChanged("TimeTypeName");
					this.OnTimeTypeNameChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL float maps to double. Because this column takes part in the update check, the double
		/// loaded earlier is compared exactly in the WHERE clause of an update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeFrom", DbType="Float NOT NULL")]
		public double TimeFrom
		{
			get
			{
				return this._TimeFrom;
			}
			set
			{
				// For doubles, NaN != NaN is true. Assigning NaN to a field that already holds NaN
				// therefore runs the full notification sequence, while any other repeated value is
				// skipped.
				if ((this._TimeFrom != value))
				{
					this.OnTimeFromChanging(value);
					this.SendPropertyChanging();
					this._TimeFrom = value;
					this.SendPropertyChanged("TimeFrom");
					this.OnTimeFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeTo", DbType="Float NOT NULL")]
		public double TimeTo
		{
			get
			{
				return this._TimeTo;
			}
			set
			{
				if ((this._TimeTo != value))
				{
					this.OnTimeToChanging(value);
					this.SendPropertyChanging();
					this._TimeTo = value;
					this.SendPropertyChanged("TimeTo");
					this.OnTimeToChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable text, included in the original-value check on update like the other TimeType
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)")]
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
		/// TimeStampCode is the only TimeType column marked UpdateCheck.Never, so it alone is left
		/// out of the original-value comparison on update.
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
		
		/// <summary>
		/// Unlike the same-named columns in the other classes, ClientCode and SyncCode here take
		/// part in the update check, because TimeType has no version column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same notification path as in TaxType. The DataContext depends on this call preceding the
		/// field store in every setter.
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TradeGoods")]
	public partial class TradeGood : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared nameless args for TradeGood change notifications.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _TradeGoodsId;
		
		private string _TradeGoodsCode;
		
		private string _TradeGoodsName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		/// <summary>
		/// Lower-case field backing the lower-case timestamp property. The rowversion for this
		/// class lives here.
		/// </summary>
		private System.Data.Linq.Binary _timestamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region 扩展性方法定义
    partial void OnCreated();
    partial void OnTradeGoodsIdChanging(long value);
    partial void OnTradeGoodsIdChanged();
    partial void OnTradeGoodsCodeChanging(string value);
    partial void OnTradeGoodsCodeChanged();
    partial void OnTradeGoodsNameChanging(string value);
    partial void OnTradeGoodsNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnInValidChanging(bool value);
    partial void OnInValidChanged();
    partial void OnDisableChanging(bool value);
    partial void OnDisableChanged();
    partial void OnTimestampChanging(System.Data.Linq.Binary value);
    partial void OnTimestampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		/// <summary>
		/// Leaves TradeGoodsName and Note null, although both map to NOT NULL columns. They must be
		/// assigned before the object is inserted.
		/// </summary>
		public TradeGood()
		{

			this.OnCreated();
		}
		
		/// <summary>
		/// The key is supplied by the caller, with the same rule as TaxType.TaxTypeId: a BigInt
		/// with no IDENTITY, inserted as whatever value this property holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long TradeGoodsId
		{
			get
			{
				return this._TradeGoodsId;
			}
			set
			{
				if ((this._TradeGoodsId != value))
				{
					this.OnTradeGoodsIdChanging(value);
					this.SendPropertyChanging();
					this._TradeGoodsId = value;
					this.SendPropertyChanged("TradeGoodsId");
					this.OnTradeGoodsIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable code column, unlike TradeGoodsName below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TradeGoodsCode
		{
			get
			{
				return this._TradeGoodsCode;
			}
			set
			{
				if ((this._TradeGoodsCode != value))
				{
					this.OnTradeGoodsCodeChanging(value);
					this.SendPropertyChanging();
					this._TradeGoodsCode = value;
					this.SendPropertyChanged("TradeGoodsCode");
					this.OnTradeGoodsCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to a NOT NULL column declared with CanBeNull=false, but the field starts null and
		/// the setter accepts null. A null here cannot be stored, because the column rejects NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TradeGoodsName
		{
			get
			{
				return this._TradeGoodsName;
			}
			set
			{
				if ((this._TradeGoodsName != value))
				{
					this.OnTradeGoodsNameChanging(value);
					this.SendPropertyChanging();
					this._TradeGoodsName = value;
					this.SendPropertyChanged("TradeGoodsName");
					this.OnTradeGoodsNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Same rule as TradeGoodsName: Note must hold a string before the object is submitted. An
		/// empty string is not NULL and is accepted by the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				// String != compares contents, so assigning an equal string built elsewhere counts
				// as no change and raises nothing.
				if ((this._Note != value))
				{
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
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
		/// Mapped like the other rowversion columns. Updates and deletes of a TradeGood are checked
		/// against this value, and it is refreshed after each write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_timestamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary timestamp
		{
			get
			{
				return this._timestamp;
			}
			set
			{
				if ((this._timestamp != value))
				{
					// The hook names use Timestamp casing, while the name sent to PropertyChanged
					// is the lower-case property name. Handlers that match on names must compare
					// against "timestamp".
					this.OnTimestampChanging(value);
					this.SendPropertyChanging();
					this._timestamp = value;
					this.SendPropertyChanged("timestamp");
					this.OnTimestampChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain nullable binary column, excluded from the concurrency check.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same nameless PropertyChanging notification as in the other classes, sent before the
		/// field changes.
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TypeGoods")]
	public partial class TypeGood : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared nameless args for TypeGood change notifications.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _TypeGoodsId;
		
		/// <summary>
		/// A plain BigInt column with no association mapping in this class. A TypeGood has no
		/// navigation property, so it is linked to other rows by comparing this number in queries.
		/// </summary>
		private long _TradeGoodsId;

		private string _TypeGoodsCode;

		private string _TypeGoodsName;

		private string _Note;

		private bool _InValid;

		private bool _Disable;

		private System.Data.Linq.Binary _Timestamp;

		private System.Data.Linq.Binary _TimeStampCode;

		private string _ClientCode;

		private string _SyncCode;
		
		#region 扩展性方法定义
    partial void OnCreated();
    partial void OnTypeGoodsIdChanging(long value);
    partial void OnTypeGoodsIdChanged();
    partial void OnTradeGoodsIdChanging(long value);
    partial void OnTradeGoodsIdChanged();
    partial void OnTypeGoodsCodeChanging(string value);
    partial void OnTypeGoodsCodeChanged();
    partial void OnTypeGoodsNameChanging(string value);
    partial void OnTypeGoodsNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnInValidChanging(bool value);
    partial void OnInValidChanged();
    partial void OnDisableChanging(bool value);
    partial void OnDisableChanged();
    partial void OnTimestampChanging(System.Data.Linq.Binary value);
    partial void OnTimestampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		/// <summary>
		/// Leaves TypeGoodsName and Note null and TradeGoodsId at 0.
		/// </summary>
		public TypeGood()
		{
			this.OnCreated();
		}
		
		/// <summary>
		/// The key is supplied by the caller. It is not an IDENTITY column and not
		/// database-generated, so it must be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long TypeGoodsId
		{
			get
			{
				return this._TypeGoodsId;
			}
			set
			{
				if ((this._TypeGoodsId != value))
				{
					this.OnTypeGoodsIdChanging(value);
					this.SendPropertyChanging();
					this._TypeGoodsId = value;
					this.SendPropertyChanged("TypeGoodsId");
					this.OnTypeGoodsIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Required (NOT NULL) but defaults to 0 on a new object, so a TypeGood inserted without
		/// setting it stores 0 in this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long TradeGoodsId
		{
			get
			{
				return this._TradeGoodsId;
			}
			set
			{
				if ((this._TradeGoodsId != value))
				{
					this.OnTradeGoodsIdChanging(value);
					this.SendPropertyChanging();
					this._TradeGoodsId = value;
					this.SendPropertyChanged("TradeGoodsId");
					this.OnTradeGoodsIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TypeGoodsCode
		{
			get
			{
				return this._TypeGoodsCode;
			}
			set
			{
				if ((this._TypeGoodsCode != value))
				{
					this.OnTypeGoodsCodeChanging(value);
					this.SendPropertyChanging();
					this._TypeGoodsCode = value;
					this.SendPropertyChanged("TypeGoodsCode");
					this.OnTypeGoodsCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL name column with CanBeNull=false. The field starts null, so it must be assigned
		/// before the object is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TypeGoodsName
		{
			get
			{
				return this._TypeGoodsName;
			}
			set
			{
				if ((this._TypeGoodsName != value))
				{
					this.OnTypeGoodsNameChanging(value);
					this.SendPropertyChanging();
					this._TypeGoodsName = value;
					this.SendPropertyChanged("TypeGoodsName");
					this.OnTypeGoodsNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Note follows the same non-null rule as TypeGoodsName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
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
		/// Rowversion under the Timestamp spelling. PropertyChanged reports "Timestamp", and the
		/// value is refreshed from the database after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				if ((this._Timestamp != value))
				{
					this.OnTimestampChanging(value);
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
					this.OnTimestampChanged();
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Reports the changed property by name after the field is stored, so a handler reading the
		/// property sees the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TypeMenuItem")]
	public partial class TypeMenuItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared nameless args for TypeMenuItem change notifications.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Starts at 0 and stays at 0 on a new item until an insert completes, when
		/// AutoSync.OnInsert copies in the value the database assigned.
		/// </summary>
		private long _TypeId;
		
		private string _TypeCode;
		
		private string _TypeName;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		#region 扩展性方法定义
    partial void OnCreated();
    partial void OnTypeIdChanging(long value);
    partial void OnTypeIdChanged();
    partial void OnTypeCodeChanging(string value);
    partial void OnTypeCodeChanged();
    partial void OnTypeNameChanging(string value);
    partial void OnTypeNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		/// <summary>
		/// Only the optional OnCreated hook runs. Note starts null even though its column is NOT
		/// NULL.
		/// </summary>
		public TypeMenuItem()
		{
			this.OnCreated();
		}
		
		/// <summary>
		/// The only key in this file marked IsDbGenerated. LINQ to SQL leaves it out of the INSERT
		/// and reads the IDENTITY value back afterwards, so a value set before insert is not sent.
		/// After SubmitChanges, a new item that showed TypeId 0 holds the number the database
		/// chose.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				if ((this._TypeId != value))
				{
					this.OnTypeIdChanging(value);
					this.SendPropertyChanging();
					this._TypeId = value;
					this.SendPropertyChanged("TypeId");
					this.OnTypeIdChanged();
				}
			}
		}
		
		/// <summary>
		/// TypeCode and TypeName are nullable, unlike Note.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TypeCode
		{
			get
			{
				return this._TypeCode;
			}
			set
			{
				if ((this._TypeCode != value))
				{
					this.OnTypeCodeChanging(value);
					this.SendPropertyChanging();
					this._TypeCode = value;
					this.SendPropertyChanged("TypeCode");
					this.OnTypeCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TypeName
		{
			get
			{
				return this._TypeName;
			}
			set
			{
				if ((this._TypeName != value))
				{
					this.OnTypeNameChanging(value);
					this.SendPropertyChanging();
					this._TypeName = value;
					this.SendPropertyChanged("TypeName");
					this.OnTypeNameChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull=false. The field starts null, so a new item needs a string here
		/// before it is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
		/// <summary>
		/// Rowversion for TypeMenuItem. Because IsVersion is set, this value, not the other
		/// columns, decides whether an update or delete finds a conflict.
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
		/// Ordinary nullable binary column of at most 8 bytes, written as assigned and excluded
		/// from the concurrency check.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sent before the field changes, which lets a tracking DataContext record the original
		/// values of this item.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter in this class after the field is stored, with that property's
		/// exact name.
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
