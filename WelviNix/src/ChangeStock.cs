/*
 * Maps each dbo.ChangeStock header row to a LINQ to SQL entity that the data contract serializer
 * can also carry, together with its ChangeDetails collection. Column setters skip equal values and
 * otherwise raise PropertyChanging, store the value and raise PropertyChanged. The ChangeDetails
 * set and ChangeDetail.ChangeStock keep each other in step through the attach and detach
 * callbacks. Stock and Stock1 write StockSource and StockTaget directly. A serializing flag, set
 * and cleared by the serialization callbacks, makes the ChangeDetails getter hide an unloaded
 * collection while the object is being written.
 */
namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	/// <summary>
	/// Only DataMember members are serialized: every column, the three trailing nullable columns
	/// and ChangeDetails, but not Stock or Stock1.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ChangeStock")]
	[DataContract()]
	public class ChangeStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ChangeStockId;
		
		private long _CompanyId;
		
		private string _EntNumber;
		
		private System.DateTime _EntDate;
		
		private long _StockSource;
		
		private long _StockTaget;
		
		private decimal _TotalMoney;
		
		private bool _StatusSend;
		
		private bool _NumOfDetail;
		
		private bool _StatusReceive;
		
		private string _Note;
		
		private long _UserSendId;
		
		private System.Nullable<long> _UserReceiveId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		public ChangeStock()
		{
			// Creates the ChangeDetails set with its callbacks; the ChangeDetails getter and
			// setter rely on it existing.
			this.Initialize();
		}
		
		/// <summary>
		/// The database identity generates this key: a new row holds 0 until the insert is
		/// submitted, and AutoSync.OnInsert then reads the stored value back into it. Every other
		/// column has UpdateCheck.Never, so only TimeStamp is used to detect concurrent edits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeStockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long ChangeStockId
		{
			get
			{
				return this._ChangeStockId;
			}
			set
			{
				if ((this._ChangeStockId != value))
				{
					this.SendPropertyChanging();
					this._ChangeStockId = value;
					this.SendPropertyChanged("ChangeStockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 2)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
		public string EntNumber
		{
			get
			{
				return this._EntNumber;
			}
			set
			{
				if ((this._EntNumber != value))
				{
					this.SendPropertyChanging();
					this._EntNumber = value;
					this.SendPropertyChanged("EntNumber");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._EntDate = value;
					this.SendPropertyChanged("EntDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockSource", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
		public long StockSource
		{
			get
			{
				return this._StockSource;
			}
			set
			{
				if ((this._StockSource != value))
				{
					// After Stock is loaded or assigned, this setter throws on any different
					// value; the source stock is then changed through the Stock property, which
					// writes _StockSource itself.
					if (this._Stock.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._StockSource = value;
					this.SendPropertyChanged("StockSource");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockTaget", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
		public long StockTaget
		{
			get
			{
				return this._StockTaget;
			}
			set
			{
				if ((this._StockTaget != value))
				{
					// StockTaget is guarded by _Stock1, the association named Stock_ChangeStock1.
					if (this._Stock1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._StockTaget = value;
					this.SendPropertyChanged("StockTaget");
				}
			}
		}
		
		/// <summary>
		/// Money keeps four decimal places, so finer digits are lost on save; no code here sums the
		/// detail rows into it.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusSend", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 8)]
		public bool StatusSend
		{
			get
			{
				return this._StatusSend;
			}
			set
			{
				if ((this._StatusSend != value))
				{
					this.SendPropertyChanging();
					this._StatusSend = value;
					this.SendPropertyChanged("StatusSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumOfDetail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 9)]
		public bool NumOfDetail
		{
			get
			{
				return this._NumOfDetail;
			}
			set
			{
				if ((this._NumOfDetail != value))
				{
					this.SendPropertyChanging();
					this._NumOfDetail = value;
					this.SendPropertyChanged("NumOfDetail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusReceive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 10)]
		public bool StatusReceive
		{
			get
			{
				return this._StatusReceive;
			}
			set
			{
				if ((this._StatusReceive != value))
				{
					this.SendPropertyChanging();
					this._StatusReceive = value;
					this.SendPropertyChanged("StatusReceive");
				}
			}
		}
		
		/// <summary>
		/// Mapped NOT NULL with CanBeNull=false, while the field starts as null, so Note must be
		/// assigned before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 11)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserSendId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 12)]
		public long UserSendId
		{
			get
			{
				return this._UserSendId;
			}
			set
			{
				if ((this._UserSendId != value))
				{
					this.SendPropertyChanging();
					this._UserSendId = value;
					this.SendPropertyChanged("UserSendId");
				}
			}
		}
		
		/// <summary>
		/// Lifted comparison: null to null is no change, while null to 0 or 0 to null raises both
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserReceiveId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 13)]
		public System.Nullable<long> UserReceiveId
		{
			get
			{
				return this._UserReceiveId;
			}
			set
			{
				if ((this._UserReceiveId != value))
				{
					this.SendPropertyChanging();
					this._UserReceiveId = value;
					this.SendPropertyChanged("UserReceiveId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		/// AutoSync.Always refreshes this rowversion after every insert and update, and IsVersion
		/// puts it in the WHERE clause, so an edit made from a stale copy ends in a change
		/// conflict.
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
		/// A plain binary column that only code writes; it is neither refreshed after a save nor
		/// used in conflict checks.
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
		/// Three more nullable columns, mapped and serialized like the rest; their DataMember
		/// orders 19 to 21 follow ChangeDetails at 18.
		/// </summary>
		private System.Nullable<System.DateTime> _UpdateLastTime;
		private System.Nullable<long> _UpdateLastByUser;
		private System.Nullable<long> _DeleteByUser;

		[Column(Storage="_UpdateLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 19)]
		public System.Nullable<System.DateTime> UpdateLastTime
		{
			get
			{
				return this._UpdateLastTime;
			}
			set
			{
				// Nullable DateTime comparison: null to null is no change, null to a value is.
				if ((this._UpdateLastTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateLastTime = value;
					this.SendPropertyChanged("UpdateLastTime");
				}
			}
		}

		[Column(Storage="_UpdateLastByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 20)]
		public System.Nullable<long> UpdateLastByUser
		{
			get
			{
				return this._UpdateLastByUser;
			}
			set
			{
				if ((this._UpdateLastByUser != value))
				{
					this.SendPropertyChanging();
					this._UpdateLastByUser = value;
					this.SendPropertyChanged("UpdateLastByUser");
				}
			}
		}

		[Column(Storage="_DeleteByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 21)]
		public System.Nullable<long> DeleteByUser
		{
			get
			{
				return this._DeleteByUser;
			}
			set
			{
				if ((this._DeleteByUser != value))
				{
					this.SendPropertyChanging();
					this._DeleteByUser = value;
					this.SendPropertyChanged("DeleteByUser");
				}
			}
		}

		#region Associations
		/// <summary>
		/// Holds the child detail rows. It is created in Initialize with callbacks that keep each
		/// ChangeDetail's ChangeStock in step when rows are added or removed.
		/// </summary>
		private EntitySet<ChangeDetail> _ChangeDetails;
		private EntityRef<Stock> _Stock;
		private EntityRef<Stock> _Stock1;
		/// <summary>
		/// True only between OnSerializing and OnSerialized for this instance; only the
		/// ChangeDetails getter reads it.
		/// </summary>
		private bool serializing;

		/// <summary>
		/// With EmitDefaultValue=false, a null ChangeDetails is left out of the serialized output
		/// instead of being written as null.
		/// </summary>
		[Association(Name="ChangeStock_ChangeDetail", Storage="_ChangeDetails", ThisKey="ChangeStockId", OtherKey="ChangeStockId")]
		[DataMember(Order = 18, EmitDefaultValue = false)]
		public EntitySet<ChangeDetail> ChangeDetails
		{
			get
			{
				// While serializing, a set that was neither loaded nor assigned is reported as
				// null, so the serializer does not trigger a deferred load of every detail row and
				// the member is skipped. Outside serialization the getter always returns the set.
				if ((this.serializing && (this._ChangeDetails.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._ChangeDetails;
			}
			set
			{
				// Assign loads the given rows into the existing set rather than replacing the set
				// object, so its callbacks stay attached.
				this._ChangeDetails.Assign(value);
			}
		}

		/// <summary>
		/// Source stock link through StockSource; it pairs with the ChangeStocks collection on
		/// Stock.
		/// </summary>
		[Association(Name="Stock_ChangeStock", Storage="_Stock", ThisKey="StockSource", OtherKey="StockId", IsForeignKey=true)]
		public Stock Stock
		{
			get
			{
				return this._Stock.Entity;
			}
			set
			{
				Stock previousValue = this._Stock.Entity;
				// The second test lets the first assignment run even when the value matches the
				// current empty entity, so assigning null to a fresh header still marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._Stock.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old Stock's collection drops this header, so a
						// callback from that removal that reassigns this property finds nothing to
						// change.
						this._Stock.Entity = null;
						previousValue.ChangeStocks.Remove(this);
					}
					this._Stock.Entity = value;
					if ((value != null))
					{
						value.ChangeStocks.Add(this);
						// Written to the field because the StockSource setter would throw once the
						// reference is assigned. For example, a Stock with StockId 3 sets
						// StockSource to 3.
						this._StockSource = value.StockId;
					}
					else
					{
						this._StockSource = default(long);
					}
					this.SendPropertyChanged("Stock");
				}
			}
		}

		/// <summary>
		/// Target stock link through StockTaget; it pairs with the ChangeStocks1 collection on
		/// Stock.
		/// </summary>
		[Association(Name="Stock_ChangeStock1", Storage="_Stock1", ThisKey="StockTaget", OtherKey="StockId", IsForeignKey=true)]
		public Stock Stock1
		{
			get
			{
				return this._Stock1.Entity;
			}
			set
			{
				Stock previousValue = this._Stock1.Entity;
				if (((previousValue != value) 
							|| (this._Stock1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Stock1.Entity = null;
						previousValue.ChangeStocks1.Remove(this);
					}
					this._Stock1.Entity = value;
					if ((value != null))
					{
						value.ChangeStocks1.Add(this);
						this._StockTaget = value.StockId;
					}
					else
					{
						this._StockTaget = default(long);
					}
					this.SendPropertyChanged("Stock1");
				}
			}
		}

		/// <summary>
		/// Attach callback of ChangeDetails: it first reports the header itself as changing, then
		/// points the added row at this header.
		/// </summary>
		private void attach_ChangeDetails(ChangeDetail entity)
		{
			this.SendPropertyChanging();
			// When a row is added directly to ChangeDetails, this runs the row's ChangeStock
			// setter, which detaches it from any earlier header and copies this header's
			// ChangeStockId into it.
			entity.ChangeStock = this;
		}

		private void detach_ChangeDetails(ChangeDetail entity)
		{
			this.SendPropertyChanging();
			// Setting the row's ChangeStock to null also resets its ChangeStockId to 0.
			entity.ChangeStock = null;
		}

		/// <summary>
		/// Shared by the constructor and deserialization: the data contract serializer runs no
		/// constructor, so the association holders are set up here.
		/// </summary>
		private void Initialize()
		{
			// The set is given both callbacks so that adding or removing through either side
			// updates the other.
			this._ChangeDetails = new EntitySet<ChangeDetail>(new Action<ChangeDetail>(this.attach_ChangeDetails), new Action<ChangeDetail>(this.detach_ChangeDetails));
			this._Stock = default(EntityRef<Stock>);
			this._Stock1 = default(EntityRef<Stock>);
		}

		/// <summary>
		/// Runs before member values are read during deserialization. Without it, _ChangeDetails
		/// would be null when the serializer calls the ChangeDetails setter, and Assign would
		/// throw.
		/// </summary>
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}

		/// <summary>
		/// Set just before this object is written so the ChangeDetails getter can return null for
		/// an unloaded set.
		/// </summary>
		[OnSerializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		/// <summary>
		/// Cleared after writing so later reads of ChangeDetails return the set again, which can
		/// then load on demand.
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
