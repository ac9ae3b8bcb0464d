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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BeginAccount")]
	[DataContract]
	public partial class BeginAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so listeners learn that the object is about to change but not which property, and
		/// no new args object is allocated per assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BeginAccountId;
		
		private long _CompanyId;
		
		private System.DateTime _EntDate;
		
		private string _AccountCode;
		
		private decimal _MoneyDebit;
		
		private decimal _MoneyCredit;
		
		private long _UserId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Calls to a partial method that has no implementing declaration are dropped at compile time,
    /// so these hooks cost nothing unless implemented. Each Changing hook receives the incoming
    /// value while the field still holds the old one.
    /// </summary>
    partial void OnLoaded();
    partial void OnBeginAccountIdChanging(long value);
    partial void OnBeginAccountIdChanged();
    partial void OnCompanyIdChanging(long value);
    partial void OnCompanyIdChanged();
    partial void OnEntDateChanging(System.DateTime value);
    partial void OnEntDateChanged();
    partial void OnAccountCodeChanging(string value);
    partial void OnAccountCodeChanged();
    partial void OnMoneyDebitChanging(decimal value);
    partial void OnMoneyDebitChanged();
    partial void OnMoneyCreditChanging(decimal value);
    partial void OnMoneyCreditChanged();
    partial void OnUserIdChanging(long value);
    partial void OnUserIdChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    #endregion
		/// <summary>
		/// Runs Initialize so the OnLoaded hook fires for new instances; deserialized instances
		/// reach the same hook through OnDeserializing instead.
		/// </summary>
		public BeginAccount()
		{
			Initialize();
		}
		
		/// <summary>
		/// Identity primary key: IsDbGenerated keeps the value out of INSERT statements, and
		/// AutoSync.OnInsert copies the new identity back into _BeginAccountId after the insert is
		/// submitted, so a new entity reads its default 0 until then unless code sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeginAccountId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=1)]
		public long BeginAccountId
		{
			get
			{
				return this._BeginAccountId;
			}
			set
			{
				// Equality guard: assigning the current value raises no events and calls no hooks,
				// so listeners record no edit.
				if ((this._BeginAccountId != value))
				{
					// The Changing hook and PropertyChanging run while the field still holds the
					// old value, and PropertyChanged and the Changed hook run only after it is
					// stored; listeners that snapshot state on PropertyChanging depend on this
					// order.
					this.OnBeginAccountIdChanging(value);
					this.SendPropertyChanging();
					this._BeginAccountId = value;
					this.SendPropertyChanged("BeginAccountId");
					this.OnBeginAccountIdChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never, which every column of this class carries, keeps the column out of the
		/// optimistic-concurrency comparison; conflicts are detected through the TimeStamp version
		/// column instead.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=3)]
		public System.DateTime EntDate
		{
			get
			{
				return this._EntDate;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so replacing a Local value
				// with a Utc value of the same ticks counts as no change and fires nothing.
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
		/// The column is NOT NULL and CanBeNull is false, yet the C# property still accepts null; a
		/// null stored here is rejected by the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=4)]
		public string AccountCode
		{
			get
			{
				return this._AccountCode;
			}
			set
			{
				// String inequality compares contents ordinally, so setting "A1" over "a1" counts
				// as a change, while a separate string with the same characters as the current
				// value does not.
				if ((this._AccountCode != value))
				{
					this.OnAccountCodeChanging(value);
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
					this.OnAccountCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyDebit", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=5)]
		public decimal MoneyDebit
		{
			get
			{
				return this._MoneyDebit;
			}
			set
			{
				// Decimal equality ignores scale: with 10.5 stored, assigning 10.50 compares
				// equal, raises nothing and leaves 10.5 in the field.
				if ((this._MoneyDebit != value))
				{
					this.OnMoneyDebitChanging(value);
					this.SendPropertyChanging();
					this._MoneyDebit = value;
					this.SendPropertyChanged("MoneyDebit");
					this.OnMoneyDebitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyCredit", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=6)]
		public decimal MoneyCredit
		{
			get
			{
				return this._MoneyCredit;
			}
			set
			{
				if ((this._MoneyCredit != value))
				{
					this.OnMoneyCreditChanging(value);
					this.SendPropertyChanging();
					this._MoneyCredit = value;
					this.SendPropertyChanged("MoneyCredit");
					this.OnMoneyCreditChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=7)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=8)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Row version: IsDbGenerated means the database supplies the value, AutoSync.Always reads
		/// it back after every insert and update, and IsVersion makes LINQ to SQL compare it when
		/// updating or deleting the row, so an entity holding a stale value gets a change conflict
		/// instead of overwriting newer data.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=10)]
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
		/// Unlike TimeStamp, this eight-byte column is nullable and not marked as
		/// database-generated, so its value is written like any ordinary column.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name args, or does nothing when no handler
		/// is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is needed on each call because the property name varies; with no
		/// subscribers nothing is allocated.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
  /// <summary>
  /// Runs before data-contract deserialization fills the members. The serializer does not call the
  /// constructor, so this callback is how deserialized instances reach Initialize and the OnLoaded
  /// hook.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [OnDeserializing]
  public void OnDeserializing(StreamingContext context) { Initialize(); }
		/// <summary>
		/// Shared setup for the constructor and for deserialization; for this class it only invokes
		/// OnLoaded, which does nothing unless implemented in another partial declaration.
		/// </summary>
		private void Initialize()
		{
			OnLoaded();
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Branch")]
	[DataContract]
	public partial class Branch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BranchId;
		
		private string _BranchCode;
		
		private string _BranchName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		/// <summary>
		/// Child collections, one per association property below. Only Initialize assigns these
		/// fields; the property setters call Assign on the existing set and do not replace the
		/// field.
		/// </summary>
		private EntitySet<Counter> _Counters;
		
		private EntitySet<MaterialPrice4Branch> _MaterialPrice4Branches;
		
		private EntitySet<Shelf> _Shelfs;
		
		private EntitySet<Stock> _Stocks;
		
		private EntitySet<ResTable> _ResTables;
		
		private EntitySet<ConfigReachPayment4Branch> _ConfigReachPayment4Branches;

    /// <summary>
    /// Marks the start of a serialization pass so the association getters can hide child sets that
    /// were never loaded or assigned.
    /// </summary>
    [OnSerializing]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnSerializing(StreamingContext context) { serializing = true; }		

    /// <summary>
    /// Ends the serialization pass; from here on the association getters return the sets themselves
    /// again.
    /// </summary>
    [OnSerialized]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnSerialized(StreamingContext context) { serializing = false; }		

    /// <summary>
    /// Data-contract deserialization skips the constructor, so without this call the EntitySet
    /// fields would stay null and the association setters would throw when calling Assign on them.
    /// </summary>
    [OnDeserializing]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnDeserializing(StreamingContext context) { Initialize(); }

    /// <summary>
    /// False except between OnSerializing and OnSerialized; every association getter reads it.
    /// </summary>
    bool serializing;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnBranchIdChanging(long value);
    partial void OnBranchIdChanged();
    partial void OnBranchCodeChanging(string value);
    partial void OnBranchCodeChanged();
    partial void OnBranchNameChanging(string value);
    partial void OnBranchNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnInValidChanging(bool value);
    partial void OnInValidChanged();
    partial void OnDisableChanging(bool value);
    partial void OnDisableChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    #endregion
		public Branch()
		{
			// As in BeginAccount, this creates the child sets and fires OnLoaded for instances
			// built with new.
			Initialize();
		}
		
		/// <summary>
		/// Identity key set by the database and read back after insert; the associations below
		/// match child rows against this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=1)]
		public long BranchId
		{
			get
			{
				return this._BranchId;
			}
			set
			{
				if ((this._BranchId != value))
				{
					this.OnBranchIdChanging(value);
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
					this.OnBranchIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=2)]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.OnBranchCodeChanging(value);
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
					this.OnBranchCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchName", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=3)]
		public string BranchName
		{
			get
			{
				return this._BranchName;
			}
			set
			{
				if ((this._BranchName != value))
				{
					this.OnBranchNameChanging(value);
					this.SendPropertyChanging();
					this._BranchName = value;
					this.SendPropertyChanged("BranchName");
					this.OnBranchNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=4)]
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
  [DataMember(Order=5)]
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
  [DataMember(Order=6)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=7)]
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
		/// Unlike ClientCode in BeginAccount, this column is NVarChar(255) and nullable, so null is
		/// a valid stored value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=8)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
  [DataMember(Order=10)]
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
		/// One-to-many link to Counter rows whose BranchId equals this BranchId.
		/// EmitDefaultValue=false lets a null from the getter leave the member out of the
		/// serialized output.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_Counter", Storage="_Counters", ThisKey="BranchId", OtherKey="BranchId")]
  [DataMember(Order=11, EmitDefaultValue=false)]
		public EntitySet<Counter> Counters
		{
			get 
  {
    // During serialization, a set that was neither loaded nor assigned yields null, so the
    // serializer writes nothing and does not enumerate it; enumerating a set tied to a DataContext
    // would trigger a deferred load. Example: a Branch read on its own and serialized emits no
    // Counters member, but once branch.Counters has been enumerated it emits the loaded counters.
    if (serializing && !_Counters.HasLoadedOrAssignedValues) return null;
				return this._Counters;
			}
			set
			{
				// Assign replaces the contents of the existing set with the given items, so the
				// attach and detach callbacks run for the items that are added and removed.
				this._Counters.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_MaterialPrice4Branch", Storage="_MaterialPrice4Branches", ThisKey="BranchId", OtherKey="BranchId")]
  [DataMember(Order=12, EmitDefaultValue=false)]
		public EntitySet<MaterialPrice4Branch> MaterialPrice4Branches
		{
			get 
  {
    if (serializing && !_MaterialPrice4Branches.HasLoadedOrAssignedValues) return null;
				return this._MaterialPrice4Branches;
			}
			set
			{
				this._MaterialPrice4Branches.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_Shelf", Storage="_Shelfs", ThisKey="BranchId", OtherKey="BranchId")]
  [DataMember(Order=13, EmitDefaultValue=false)]
		public EntitySet<Shelf> Shelfs
		{
			get 
  {
    if (serializing && !_Shelfs.HasLoadedOrAssignedValues) return null;
				return this._Shelfs;
			}
			set
			{
				this._Shelfs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_Stock", Storage="_Stocks", ThisKey="BranchId", OtherKey="BranchId")]
  [DataMember(Order=14, EmitDefaultValue=false)]
		public EntitySet<Stock> Stocks
		{
			get 
  {
    if (serializing && !_Stocks.HasLoadedOrAssignedValues) return null;
				return this._Stocks;
			}
			set
			{
				this._Stocks.Assign(value);
			}
		}
		
		/// <summary>
		/// This association joins on ResTable.AreaId, not on a BranchId column: the children are
		/// ResTable rows whose AreaId equals this BranchId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_ResTable", Storage="_ResTables", ThisKey="BranchId", OtherKey="AreaId")]
  [DataMember(Order=15, EmitDefaultValue=false)]
		public EntitySet<ResTable> ResTables
		{
			get 
  {
    if (serializing && !_ResTables.HasLoadedOrAssignedValues) return null;
				return this._ResTables;
			}
			set
			{
				this._ResTables.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_ConfigReachPayment4Branch", Storage="_ConfigReachPayment4Branches", ThisKey="BranchId", OtherKey="BranchId")]
  [DataMember(Order=16, EmitDefaultValue=false)]
		public EntitySet<ConfigReachPayment4Branch> ConfigReachPayment4Branches
		{
			get 
  {
    // Same rule as Counters: during serialization an unloaded, unassigned set yields null and is
    // omitted.
    if (serializing && !_ConfigReachPayment4Branches.HasLoadedOrAssignedValues) return null;
				return this._ConfigReachPayment4Branches;
			}
			set
			{
				this._ConfigReachPayment4Branches.Assign(value);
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
		
		/// <summary>
		/// Runs when a Counter is added to Counters. It raises this branch's PropertyChanging
		/// first, so listeners treat the branch as changing, and then points the child's Branch
		/// property at this branch so both ends of the link agree.
		/// </summary>
		private void attach_Counters(Counter entity)
		{
			this.SendPropertyChanging();
			entity.Branch = this;
		}
		
		/// <summary>
		/// Runs when a Counter is removed from Counters. It sends the same PropertyChanging notice
		/// and then sets the child's Branch property to null.
		/// </summary>
		private void detach_Counters(Counter entity)
		{
			this.SendPropertyChanging();
			entity.Branch = null;
		}
		
		/// <summary>
		/// The remaining five attach and detach pairs follow the Counters pattern for their own
		/// child types.
		/// </summary>
		private void attach_MaterialPrice4Branches(MaterialPrice4Branch entity)
		{
			this.SendPropertyChanging();
			entity.Branch = this;
		}
		
		private void detach_MaterialPrice4Branches(MaterialPrice4Branch entity)
		{
			this.SendPropertyChanging();
			entity.Branch = null;
		}
		
		private void attach_Shelfs(Shelf entity)
		{
			this.SendPropertyChanging();
			entity.Branch = this;
		}
		
		private void detach_Shelfs(Shelf entity)
		{
			this.SendPropertyChanging();
			entity.Branch = null;
		}
		
		private void attach_Stocks(Stock entity)
		{
			this.SendPropertyChanging();
			entity.Branch = this;
		}
		
		private void detach_Stocks(Stock entity)
		{
			this.SendPropertyChanging();
			entity.Branch = null;
		}
		
		private void attach_ResTables(ResTable entity)
		{
			this.SendPropertyChanging();
			entity.Branch = this;
		}
		
		private void detach_ResTables(ResTable entity)
		{
			this.SendPropertyChanging();
			entity.Branch = null;
		}
		
		private void attach_ConfigReachPayment4Branches(ConfigReachPayment4Branch entity)
		{
			this.SendPropertyChanging();
			entity.Branch = this;
		}
		
		private void detach_ConfigReachPayment4Branches(ConfigReachPayment4Branch entity)
		{
			this.SendPropertyChanging();
			entity.Branch = null;
		}
		/// <summary>
		/// Builds each EntitySet with its attach and detach callbacks before calling OnLoaded, so a
		/// hook implementation can already use the associations. Because OnDeserializing also calls
		/// this, the six sets start out empty, with the callbacks wired, before the serializer
		/// fills any members.
		/// </summary>
		private void Initialize()
		{
			this._Counters = new EntitySet<Counter>(new Action<Counter>(this.attach_Counters), new Action<Counter>(this.detach_Counters));
			this._MaterialPrice4Branches = new EntitySet<MaterialPrice4Branch>(new Action<MaterialPrice4Branch>(this.attach_MaterialPrice4Branches), new Action<MaterialPrice4Branch>(this.detach_MaterialPrice4Branches));
			this._Shelfs = new EntitySet<Shelf>(new Action<Shelf>(this.attach_Shelfs), new Action<Shelf>(this.detach_Shelfs));
			this._Stocks = new EntitySet<Stock>(new Action<Stock>(this.attach_Stocks), new Action<Stock>(this.detach_Stocks));
			this._ResTables = new EntitySet<ResTable>(new Action<ResTable>(this.attach_ResTables), new Action<ResTable>(this.detach_ResTables));
			this._ConfigReachPayment4Branches = new EntitySet<ConfigReachPayment4Branch>(new Action<ConfigReachPayment4Branch>(this.attach_ConfigReachPayment4Branches), new Action<ConfigReachPayment4Branch>(this.detach_ConfigReachPayment4Branches));
			OnLoaded();
		}
	}

}
#pragma warning restore 1591
