/*
 * Maps four SQL Server tables (dbo.Inventory, dbo.InventoryWarning,
 * dbo.IODetail_Monitor_DistancePlanQuantity and dbo.IOType) to LINQ to SQL entity classes that a
 * DataContext can query, insert and update. Each ColumnAttribute names a private field as Storage,
 * so LINQ to SQL fills that field directly when it loads a row, while application code goes
 * through the property setters. Every setter follows one pattern: compare with the current value,
 * raise PropertyChanging, assign, then raise PropertyChanged. This lets the change tracker see an
 * edit before it happens. Every table has a database-generated rowversion TimeStamp, a separate
 * nullable 8-byte TimeStampCode, and ClientCode and SyncCode text columns.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas {

	#pragma warning disable 1591

	/// <summary>
	/// Entity for one dbo.Inventory row. Its key is database-generated, and it carries item, price,
	/// quantity and several BigInt reference columns, all required except the text columns and
	/// TimeStampCode.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Inventory")]
	public class Inventory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static args instance is shared by every Inventory and every changing notification,
		/// so no allocation happens per set. It names no particular property, so a PropertyChanging
		/// handler cannot tell from it which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _InventoryId;
		
		private long _CompanyId;
		
		private string _INumber;
		
		private System.DateTime _EntDate;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private decimal _Price;
		
		private double _Quantity;
		
		private long _StockId;
		
		private long _UserId;
		
		private string _Account;
		
		private long _GrpMaterialId;
		
		private long _TypeMaterialId;
		
		private long _TradeMaterialId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private int _MaterialType;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
    /// <summary>
    /// Leaves every field at its default: strings null, numbers zero, Binary values null and
    /// EntDate at DateTime.MinValue. Required columns therefore need real values assigned before
    /// the object is inserted.
    /// </summary>
    public Inventory()
    {
    }
		
		/// <summary>
		/// The IDENTITY key is produced by the database. AutoSync.OnInsert makes LINQ to SQL read
		/// the generated value back into _InventoryId after the insert, so it stays 0 on a new
		/// object until SubmitChanges runs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long InventoryId
		{
			get
			{
				return this._InventoryId;
			}
			set
			{
				// Only a real change raises events. Assigning the same value again, for example 5
				// over 5, neither marks the entity modified nor notifies listeners.
				if ((this._InventoryId != value))
				{
					// The changing notification has to come before the assignment. An attached
					// DataContext uses it to capture the entity's original state, and raising it
					// after the write would record the new value as the original.
					this.SendPropertyChanging();
					this._InventoryId = value;
					this.SendPropertyChanged("InventoryId");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this column's original value out of the WHERE clause of UPDATE
		/// and DELETE statements. Concurrency conflicts are detected through the TimeStamp version
		/// column alone, and every other column here uses the same setting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string INumber
		{
			get
			{
				return this._INumber;
			}
			set
			{
				if ((this._INumber != value))
				{
					this.SendPropertyChanging();
					this._INumber = value;
					this.SendPropertyChanged("INumber");
				}
			}
		}
		
		/// <summary>
		/// The SQL datetime type starts at the year 1753, so the unset default of DateTime.MinValue
		/// (year 1) cannot be stored. EntDate must be assigned before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other text columns of this table, ItemName is NOT NULL and CanBeNull=false. A
		/// new Inventory whose ItemName is still null is rejected when it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		/// <summary>
		/// The column has scale 0, so the database keeps no fractional part. A price of 12.75 held
		/// in this decimal property cannot be stored with its fraction.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(18,0) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		/// <summary>
		/// Float maps to double, so quantities carry binary floating-point rounding. A value such
		/// as 0.1 is held approximately, and the equality test in the setter compares the exact
		/// double bits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long GrpMaterialId
		{
			get
			{
				return this._GrpMaterialId;
			}
			set
			{
				if ((this._GrpMaterialId != value))
				{
					this.SendPropertyChanging();
					this._GrpMaterialId = value;
					this.SendPropertyChanged("GrpMaterialId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long TypeMaterialId
		{
			get
			{
				return this._TypeMaterialId;
			}
			set
			{
				if ((this._TypeMaterialId != value))
				{
					this.SendPropertyChanging();
					this._TypeMaterialId = value;
					this.SendPropertyChanged("TypeMaterialId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long TradeMaterialId
		{
			get
			{
				return this._TradeMaterialId;
			}
			set
			{
				if ((this._TradeMaterialId != value))
				{
					this.SendPropertyChanging();
					this._TradeMaterialId = value;
					this.SendPropertyChanged("TradeMaterialId");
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
		
		/// <summary>
		/// SyncCode and ClientCode are nullable in this table, which differs from InventoryWarning
		/// and the monitor table, where both are NOT NULL.
		/// </summary>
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
		/// The rowversion is generated by SQL Server on every insert and update. AutoSync.Always
		/// reads it back after each write, and IsVersion makes LINQ to SQL compare it to detect
		/// that another writer changed the row since it was loaded.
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
				// Binary defines its own equality operators that compare byte contents, so
				// reassigning an equal version value raises no notifications.
				if ((this._TimeStamp != value))
				{
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int MaterialType
		{
			get
			{
				return this._MaterialType;
			}
			set
			{
				if ((this._MaterialType != value))
				{
					this.SendPropertyChanging();
					this._MaterialType = value;
					this.SendPropertyChanged("MaterialType");
				}
			}
		}
		
		/// <summary>
		/// A plain nullable VarBinary(8) column that is neither database-generated nor a version
		/// column, so any value in it comes from whatever code sets the property. Eight bytes is
		/// the width of a rowversion.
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
		
		/// <summary>
		/// Raised from SendPropertyChanging before each real property change. It stays unsubscribed
		/// until something, such as a DataContext tracking this object, attaches a handler.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers, so setting properties on a detached, newly
		/// created object raises no events. The method is virtual, so a subclass can intercept
		/// every changing notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args carrying the property name for each change, unlike the shared
		/// changing args. Listeners therefore learn exactly which member changed, for example
		/// "Quantity".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for one dbo.InventoryWarning row: a database-generated key, a date, a material code
	/// and a quantity. Here ClientCode and SyncCode are required.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InventoryWarning")]
	public class InventoryWarning : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _WarningId;
		
		private System.DateTime _CurrentDate;
		
		private string _MaterialCode;
		
		private double _Quantity;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
    public InventoryWarning()
    {
    }
		
		/// <summary>
		/// Same identity-key handling as Inventory.InventoryId: the database assigns WarningId on
		/// insert, and AutoSync.OnInsert copies it back into the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarningId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long WarningId
		{
			get
			{
				return this._WarningId;
			}
			set
			{
				if ((this._WarningId != value))
				{
					this.SendPropertyChanging();
					this._WarningId = value;
					this.SendPropertyChanged("WarningId");
				}
			}
		}
		
		/// <summary>
		/// Like EntDate, this NOT NULL datetime column cannot hold the unset DateTime.MinValue, so
		/// it must be assigned before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime CurrentDate
		{
			get
			{
				return this._CurrentDate;
			}
			set
			{
				if ((this._CurrentDate != value))
				{
					this.SendPropertyChanging();
					this._CurrentDate = value;
					this.SendPropertyChanged("CurrentDate");
				}
			}
		}
		
		/// <summary>
		/// MaterialCode is optional. A warning row can be saved with null here, unlike ClientCode
		/// and SyncCode below.
		/// </summary>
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
					this.SendPropertyChanging();
					this._MaterialCode = value;
					this.SendPropertyChanged("MaterialCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}
		
		/// <summary>
		/// ClientCode is NOT NULL with CanBeNull=false in this table. A warning saved while it is
		/// still null fails at insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		/// Database-maintained version column, handled exactly as Inventory.TimeStamp: refreshed
		/// after every insert and update, and used for conflict detection.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same null-guarded notification as in Inventory, using this class's own static shared
		/// changing args.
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
	
	/// <summary>
	/// Entity for one dbo.IODetail_Monitor_DistancePlanQuantity row, linking an IODetailId value to
	/// a numeric status, its text, and a required note.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IODetail_Monitor_DistancePlanQuantity")]
	public class IODetail_Monitor_DistancePlanQuantity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _Id;
		
		private long _IODetailId;
		
		private int _MonitorStatus;
		
		private string _MonitorStatusText;
		
		private string _Note;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
    /// <summary>
    /// Leaves Note, ClientCode and SyncCode null even though all three columns are NOT NULL, so
    /// callers must fill them before the row is inserted.
    /// </summary>
    public IODetail_Monitor_DistancePlanQuantity()
    {
    }
		
		/// <summary>
		/// This primary key is not IDENTITY and has no AutoSync, so the database assigns nothing.
		/// The caller supplies Id, and two new objects left at 0 would collide on the same key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain BigInt. No association is declared in this mapping, so LINQ to SQL
		/// neither loads a related row through it nor enforces that the referenced detail exists.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IODetailId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long IODetailId
		{
			get
			{
				return this._IODetailId;
			}
			set
			{
				if ((this._IODetailId != value))
				{
					this.SendPropertyChanging();
					this._IODetailId = value;
					this.SendPropertyChanged("IODetailId");
				}
			}
		}
		
		/// <summary>
		/// The numeric status and MonitorStatusText are independent columns, and no code here keeps
		/// the two consistent when one of them changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MonitorStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int MonitorStatus
		{
			get
			{
				return this._MonitorStatus;
			}
			set
			{
				if ((this._MonitorStatus != value))
				{
					this.SendPropertyChanging();
					this._MonitorStatus = value;
					this.SendPropertyChanged("MonitorStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MonitorStatusText", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string MonitorStatusText
		{
			get
			{
				return this._MonitorStatusText;
			}
			set
			{
				if ((this._MonitorStatusText != value))
				{
					this.SendPropertyChanging();
					this._MonitorStatusText = value;
					this.SendPropertyChanged("MonitorStatusText");
				}
			}
		}
		
		/// <summary>
		/// Note is NOT NULL with CanBeNull=false. Because it is a string, an empty string satisfies
		/// the constraint while null does not.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		/// Rowversion handled as in the other entities: database-generated, read back after every
		/// write, and used as the concurrency token.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the shared, unnamed changing args only when a handler is attached.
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
	
	/// <summary>
	/// Entity for one dbo.IOType row: an int key with code, name and type text, all optional, plus
	/// the common sync and version columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IOType")]
	public class IOType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IOTypeId;
		
		private string _IOTypeCode;
		
		private string _IOTypeName;
		
		private string _Type;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
    public IOType()
    {
    }
		
		/// <summary>
		/// An int key rather than BigInt, with no IDENTITY and no AutoSync, so IOTypeId must be set
		/// by the caller before insert and is never refreshed from the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOTypeId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public int IOTypeId
		{
			get
			{
				return this._IOTypeId;
			}
			set
			{
				if ((this._IOTypeId != value))
				{
					this.SendPropertyChanging();
					this._IOTypeId = value;
					this.SendPropertyChanged("IOTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOTypeCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IOTypeCode
		{
			get
			{
				return this._IOTypeCode;
			}
			set
			{
				if ((this._IOTypeCode != value))
				{
					this.SendPropertyChanging();
					this._IOTypeCode = value;
					this.SendPropertyChanged("IOTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOTypeName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IOTypeName
		{
			get
			{
				return this._IOTypeName;
			}
			set
			{
				if ((this._IOTypeName != value))
				{
					this.SendPropertyChanging();
					this._IOTypeName = value;
					this.SendPropertyChanged("IOTypeName");
				}
			}
		}
		
		/// <summary>
		/// Inside IOType the simple name Type refers to this property, so any code added to this
		/// class that needs System.Type must write the name fully qualified.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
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
		
		/// <summary>
		/// In this table ClientCode and SyncCode are nullable, as in Inventory, so an IOType can be
		/// saved without them.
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
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new args object per change carrying the property name, and does nothing when
		/// no PropertyChanged handler is attached.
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
