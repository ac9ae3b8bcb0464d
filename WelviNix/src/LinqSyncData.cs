/*
 * Maps the same three tables as LINQ to SQL entities with the same compare, notify, write and
 * notify setter sequence, and extends CheckStock with serialization and associations. CheckStock
 * carries DataContract and ordered DataMember attributes, so its seventeen column properties can
 * be serialized. Its EntityRef fields link it to a LoginUserList row through UserId and to a Stock
 * row through StockId. Assigning either association writes the key field directly and updates that
 * parent's CheckStocks collection, while setting UserId or StockId after the matching association
 * is loaded or assigned throws. Client and Company keys are database-generated identities that are
 * read back after insert.
 */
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
	/// Because the class is marked DataContract, a data contract serializer writes only members
	/// that carry DataMember. The two association properties lack it, so related rows are not
	/// serialized with a CheckStock.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CheckStock")]
	[DataContract()]
	public class CheckStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One arguments object with an empty name is shared by every CheckStock for
		/// PropertyChanging.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CheckStockId;
		
		private long _StockId;
		
		private string _StockCode;
		
		private string _StockName;
		
		private System.DateTime _EntDate;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private decimal _InventoryPrice;
		
		private float _InventoryQuantity;
		
		private float _RealQuantity;
		
		private float _DistanceQuantity;
		
		private long _UserId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		public CheckStock()
		{
			// Both EntityRef fields must be in place before any setter runs, because the StockId
			// and UserId setters read their HasLoadedOrAssignedValue.
			this.Initialize();
		}
		
		/// <summary>
		/// This key is caller-supplied, with no IDENTITY. DataMember Order 1 puts it first in
		/// serialized output, and the order numbers run from 1 to 17 in column order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long CheckStockId
		{
			get
			{
				return this._CheckStockId;
			}
			set
			{
				if ((this._CheckStockId != value))
				{
					this.SendPropertyChanging();
					this._CheckStockId = value;
					this.SendPropertyChanged("CheckStockId");
				}
			}
		}
		
		/// <summary>
		/// This is the foreign key that the Stock association below matches to Stock.StockId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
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
					// Once a Stock entity has been loaded or assigned, this key can no longer be
					// changed here and an exception is thrown; assign the Stock property instead,
					// which writes _StockId itself. For example, after Stock is set to a row with
					// StockId 7, setting StockId to 8 throws, while setting it to 7 does nothing
					// because of the guard above.
					if (this._Stock.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
		public string StockCode
		{
			get
			{
				return this._StockCode;
			}
			set
			{
				if ((this._StockCode != value))
				{
					this.SendPropertyChanging();
					this._StockCode = value;
					this.SendPropertyChanged("StockCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this.SendPropertyChanging();
					this._StockName = value;
					this.SendPropertyChanged("StockName");
				}
			}
		}
		
		/// <summary>
		/// SQL datetime starts in 1753, so an EntDate left at default(DateTime) makes the insert
		/// fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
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
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 7)]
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
					this.SendPropertyChanging();
					this._ItemName = value;
					this.SendPropertyChanged("ItemName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 8)]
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
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		/// <summary>
		/// SQL money keeps four decimal places, so later digits of a decimal set here may not
		/// survive a round trip through the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 9)]
		public decimal InventoryPrice
		{
			get
			{
				return this._InventoryPrice;
			}
			set
			{
				if ((this._InventoryPrice != value))
				{
					this.SendPropertyChanging();
					this._InventoryPrice = value;
					this.SendPropertyChanged("InventoryPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 10)]
		public float InventoryQuantity
		{
			get
			{
				return this._InventoryQuantity;
			}
			set
			{
				if ((this._InventoryQuantity != value))
				{
					this.SendPropertyChanging();
					this._InventoryQuantity = value;
					this.SendPropertyChanged("InventoryQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 11)]
		public float RealQuantity
		{
			get
			{
				return this._RealQuantity;
			}
			set
			{
				// NaN != NaN is true for floats, so writing NaN over a stored NaN raises both
				// events on every set.
				if ((this._RealQuantity != value))
				{
					this.SendPropertyChanging();
					this._RealQuantity = value;
					this.SendPropertyChanged("RealQuantity");
				}
			}
		}
		
		/// <summary>
		/// This value is stored independently; nothing here computes it from the other two
		/// quantities.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistanceQuantity", DbType="Real NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 12)]
		public float DistanceQuantity
		{
			get
			{
				return this._DistanceQuantity;
			}
			set
			{
				if ((this._DistanceQuantity != value))
				{
					this.SendPropertyChanging();
					this._DistanceQuantity = value;
					this.SendPropertyChanged("DistanceQuantity");
				}
			}
		}
		
		/// <summary>
		/// This is the foreign key that the LoginUserList association below matches to
		/// LoginUserList.LoginId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 13)]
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
					// The rule is the same as for StockId: once a LoginUserList has been loaded or
					// assigned, change the LoginUserList property instead, which writes _UserId
					// without this check.
					if (this._LoginUserList.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 14)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 15)]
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
		/// IsVersion puts this rowversion in the WHERE clause of updates and deletes, so it is the
		/// only conflict check on the row. AutoSync.Always reloads it after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 16)]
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
		
		/// <summary>
		/// Eight bytes at most. This is an ordinary column the program writes and is not used for
		/// conflict detection.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 17)]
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

		/// <summary>
		/// Subscribing here lets a tracking DataContext snapshot original values before the first
		/// change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Without a subscriber nothing is raised, and the setter just writes its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new arguments object carries the exact name string the setter passed.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Associations
		/// <summary>
		/// Holds the related LoginUserList. It starts with nothing loaded or assigned, and the
		/// UserId setter checks it before allowing a change.
		/// </summary>
		private EntityRef<LoginUserList> _LoginUserList;
		/// <summary>
		/// Holds the related Stock, which the StockId setter checks the same way.
		/// </summary>
		private EntityRef<Stock> _Stock;

		/// <summary>
		/// IsForeignKey marks this side as the one holding the key: UserId here matches LoginId on
		/// LoginUserList. The Name ties this end to the parent's side of the same relation.
		/// </summary>
		[Association(Name="LoginUserList_CheckStock", Storage="_LoginUserList", ThisKey="UserId", OtherKey="LoginId", IsForeignKey=true)]
		public LoginUserList LoginUserList
		{
			get
			{
				// With deferred loading on, the first read of Entity can fetch the row through the
				// DataContext.
				return this._LoginUserList.Entity;
			}
			set
			{
				LoginUserList previousValue = this._LoginUserList.Entity;
				// The second test lets the setter run even when the value is unchanged, if nothing
				// has been loaded or assigned yet. For example, assigning null on a fresh row
				// still marks the reference as assigned, after which UserId can no longer be set
				// directly.
				if (((previousValue != value) 
							|| (this._LoginUserList.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove so that, if the old parent's collection
						// calls back into this setter, previousValue already matches and the call
						// returns without recursing.
						this._LoginUserList.Entity = null;
						previousValue.CheckStocks.Remove(this);
					}
					this._LoginUserList.Entity = value;
					if ((value != null))
					{
						// Entity already holds the new parent before Add for the same reason: a
						// callback from the collection finds the value in place and stops.
						value.CheckStocks.Add(this);
						// The key is copied into the field rather than through UserId, because
						// that setter would throw now that the reference is assigned. For example,
						// a LoginUserList with LoginId 42 leaves _UserId at 42.
						this._UserId = value.LoginId;
					}
					else
					{
						// Clearing the reference leaves the key at 0.
						this._UserId = default(long);
					}
					// Only the association name is reported here; no PropertyChanged is raised for
					// UserId even though its field changed.
					this.SendPropertyChanged("LoginUserList");
				}
			}
		}

		/// <summary>
		/// StockId here matches StockId on Stock, and IsForeignKey puts the key on this side.
		/// </summary>
		[Association(Name="Stock_CheckStock", Storage="_Stock", ThisKey="StockId", OtherKey="StockId", IsForeignKey=true)]
		public Stock Stock
		{
			get
			{
				return this._Stock.Entity;
			}
			set
			{
				Stock previousValue = this._Stock.Entity;
				// Uses the same different-or-not-yet-assigned test as LoginUserList, so assigning
				// null on a fresh row marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Stock.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before leaving the old Stock's collection, so any
						// callback from Remove returns early.
						this._Stock.Entity = null;
						previousValue.CheckStocks.Remove(this);
					}
					this._Stock.Entity = value;
					if ((value != null))
					{
						value.CheckStocks.Add(this);
						// The key is written straight to the field, bypassing the StockId setter
						// that would now throw; a Stock with StockId 7 leaves _StockId at 7.
						this._StockId = value.StockId;
					}
					else
					{
						// Without a Stock the key falls back to 0, and StockId gets no
						// notification of its own.
						this._StockId = default(long);
					}
					this.SendPropertyChanged("Stock");
				}
			}
		}

		/// <summary>
		/// Shared by the constructor and deserialization: the data contract serializer runs no
		/// constructor, so the association holders are set up here.
		/// </summary>
		private void Initialize()
		{
			// default(EntityRef<T>) holds no entity and reports HasLoadedOrAssignedValue as false,
			// so the key setters accept changes until an entity is loaded or assigned.
			this._LoginUserList = default(EntityRef<LoginUserList>);
			this._Stock = default(EntityRef<Stock>);
		}

		/// <summary>
		/// The serializer calls this before filling any DataMember. Those properties are set
		/// through their setters, so UserId and StockId are assigned while both references are
		/// still empty and do not throw.
		/// </summary>
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		#endregion
	}

	/// <summary>
	/// Mapped to dbo.Client and not marked DataContract, unlike CheckStock, so it carries no
	/// serialization attributes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Client")]
	public class Client : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ClientId;
		
		private string _ClientCode;
		
		private string _CounterName;
		
		private string _BranchName;
		
		private string _Note;
		
		/// <summary>
		/// NOT NULL bit, so a new Client is stored with false unless IsActive is set.
		/// </summary>
		private bool _IsActive;
		
		private string _IPLAN;
		
		private string _ConputerName;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		public Client()
		{
		}
		
		/// <summary>
		/// Unlike CheckStockId in this file, this one is typed as an IDENTITY column, so the
		/// database assigns the value. AutoSync.OnInsert makes LINQ to SQL read the generated value
		/// back into this member after the insert, so the value set before SubmitChanges is not the
		/// one left afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long ClientId
		{
			get
			{
				return this._ClientId;
			}
			set
			{
				if ((this._ClientId != value))
				{
					this.SendPropertyChanging();
					this._ClientId = value;
					this.SendPropertyChanged("ClientId");
				}
			}
		}
		
		/// <summary>
		/// This column allows 255 characters against 250 in CheckStock.ClientCode, so a code of 251
		/// to 255 characters fits here but not there.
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
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterName", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string CounterName
		{
			get
			{
				return this._CounterName;
			}
			set
			{
				if ((this._CounterName != value))
				{
					this.SendPropertyChanging();
					this._CounterName = value;
					this.SendPropertyChanged("CounterName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchName", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._BranchName = value;
					this.SendPropertyChanged("BranchName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPLAN", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string IPLAN
		{
			get
			{
				return this._IPLAN;
			}
			set
			{
				if ((this._IPLAN != value))
				{
					this.SendPropertyChanging();
					this._IPLAN = value;
					this.SendPropertyChanged("IPLAN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConputerName", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string ConputerName
		{
			get
			{
				return this._ConputerName;
			}
			set
			{
				if ((this._ConputerName != value))
				{
					this.SendPropertyChanging();
					this._ConputerName = value;
					this.SendPropertyChanged("ConputerName");
				}
			}
		}
		
		/// <summary>
		/// Eight bytes at most. Unlike TimeStamp, this is written by the program and is not a
		/// conflict token.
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
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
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
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		/// <summary>
		/// The database generates this value and AutoSync.Always reloads it after each insert and
		/// update. As the version column, it is what an update's WHERE clause compares to detect
		/// another writer.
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
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The same empty-name arguments are sent for every property, so listeners cannot tell
		/// which one is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This runs after the field is written, so a listener reading the property sees the new
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// The key of this mapped table is generated by the database on insert. Conflict detection
	/// rests only on TimeStamp.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Company")]
	public class Company : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CompanyId;
		
		private string _CompanyCode;
		
		private string _CompanyName;
		
		private string _Address;
		
		private string _TaxCode;
		
		private string _Phone;
		
		private string _Fax;
		
		private string _Account;
		
		private string _Bank;
		
		/// <summary>
		/// A plain Binary rather than a delayed-loading field, so the whole image is read with
		/// every Company row.
		/// </summary>
		private System.Data.Linq.Binary _Logo;
		
		private string _Note;
		
		/// <summary>
		/// Two independent NOT NULL flags, both false on a new Company until set.
		/// </summary>
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		public Company()
		{
		}
		
		/// <summary>
		/// The database identity generates this key: a new row holds 0 until the insert is
		/// submitted, and AutoSync.OnInsert then reads the stored value back into it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._CompanyId = value;
					this.SendPropertyChanged("CompanyId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CompanyCode
		{
			get
			{
				return this._CompanyCode;
			}
			set
			{
				if ((this._CompanyCode != value))
				{
					this.SendPropertyChanging();
					this._CompanyCode = value;
					this.SendPropertyChanged("CompanyCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string CompanyName
		{
			get
			{
				return this._CompanyName;
			}
			set
			{
				if ((this._CompanyName != value))
				{
					this.SendPropertyChanging();
					this._CompanyName = value;
					this.SendPropertyChanged("CompanyName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TaxCode
		{
			get
			{
				return this._TaxCode;
			}
			set
			{
				if ((this._TaxCode != value))
				{
					this.SendPropertyChanging();
					this._TaxCode = value;
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Phone
		{
			get
			{
				return this._Phone;
			}
			set
			{
				if ((this._Phone != value))
				{
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this.SendPropertyChanging();
					this._Fax = value;
					this.SendPropertyChanged("Fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Account = value;
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Bank is NOT NULL while Account and TaxCode are nullable, so a Company needs a Bank
		/// string before it can be inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Bank
		{
			get
			{
				return this._Bank;
			}
			set
			{
				if ((this._Bank != value))
				{
					this.SendPropertyChanging();
					this._Bank = value;
					this.SendPropertyChanged("Bank");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Logo", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Logo
		{
			get
			{
				return this._Logo;
			}
			set
			{
				if ((this._Logo != value))
				{
					this.SendPropertyChanging();
					this._Logo = value;
					this.SendPropertyChanged("Logo");
				}
			}
		}
		
		/// <summary>
		/// Note is NOT NULL here but nullable in Client, so a null Note makes a Company insert
		/// fail.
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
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
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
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
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
				}
			}
		}
		
		/// <summary>
		/// This is the only column used for optimistic concurrency, because every other column has
		/// UpdateCheck.Never. A row changed elsewhere since it was read fails to update with a
		/// ChangeConflictException.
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
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		/// <summary>
		/// VarBinary(50), wider than the eight-byte TimeStampCode in CheckStock and Client.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(50)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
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
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// PropertyChanging is raised only when a subscriber exists, before any field of the
		/// Company changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates fresh arguments carrying the setter's property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
