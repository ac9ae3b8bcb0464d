/*
 * Maps each dbo.ChangeDetail row to a LINQ to SQL entity that the data contract serializer can
 * also carry, and ties it to its ChangeStock header and to two Stock rows. Column setters skip
 * equal values and otherwise raise PropertyChanging, store the value, and raise PropertyChanged.
 * Each of the three foreign-key columns, ChangeStockId, StockSource and StockTaget, has a matching
 * association property. That property's setter updates the key field directly and keeps the other
 * side's collection in step. Once an association holds a value, its key can no longer be set on
 * its own. Initialize prepares the association holders, called from both the constructor and
 * OnDeserializing.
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
	/// DataContract makes serialization opt-in. The 21 columns carry DataMember with fixed Order
	/// values, while the Stock, Stock1 and ChangeStock associations carry none, so a serialized
	/// detail does not bring its parent or stocks along and cannot loop back through them.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ChangeDetail")]
	[DataContract()]
	public class ChangeDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args used by every PropertyChanging raised here, including those
		/// raised by the association setters.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ChangeDetailId;
		
		private System.DateTime _EntDate;
		
		private long _ChangeStockId;
		
		private string _ChangeStockNum;
		
		private string _ChangeDetailNum;
		
		private long _StockSource;
		
		private long _StockTaget;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private decimal _Price;
		
		private double _QuantityPlan;
		
		private double _QuantityReal;
		
		private decimal _TotalPrice;
		
		private long _ItemGrp;
		
		private long _ItemType;
		
		private long _ItemTrade;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		public ChangeDetail()
		{
			// Runs before any property can be set, so the EntityRef fields that the foreign-key
			// setters test start in their unassigned state.
			this.Initialize();
		}
		
		/// <summary>
		/// The database identity generates this key: a new row holds 0 until the insert is
		/// submitted, and AutoSync.OnInsert then reads the stored value back into it.
		/// UpdateCheck.Never is on every column, so the version column is the only concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeDetailId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 1)]
		public long ChangeDetailId
		{
			get
			{
				return this._ChangeDetailId;
			}
			set
			{
				if ((this._ChangeDetailId != value))
				{
					this.SendPropertyChanging();
					this._ChangeDetailId = value;
					this.SendPropertyChanged("ChangeDetailId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 3)]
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
					// Once ChangeStock has been loaded or assigned, the key can change only
					// through that property. For example, after detail.ChangeStock = header with
					// header.ChangeStockId 5, setting ChangeStockId to 6 throws
					// ForeignKeyReferenceAlreadyHasValueException, while setting it to 5 fails the
					// inequality test and does nothing.
					if (this._ChangeStock.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ChangeStockId = value;
					this.SendPropertyChanged("ChangeStockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeStockNum", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 4)]
		public string ChangeStockNum
		{
			get
			{
				return this._ChangeStockNum;
			}
			set
			{
				if ((this._ChangeStockNum != value))
				{
					this.SendPropertyChanging();
					this._ChangeStockNum = value;
					this.SendPropertyChanged("ChangeStockNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeDetailNum", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 5)]
		public string ChangeDetailNum
		{
			get
			{
				return this._ChangeDetailNum;
			}
			set
			{
				if ((this._ChangeDetailNum != value))
				{
					this.SendPropertyChanging();
					this._ChangeDetailNum = value;
					this.SendPropertyChanged("ChangeDetailNum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockSource", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 6)]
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
					// Same guard for the Stock association: after Stock is loaded or assigned,
					// StockSource can change only by assigning Stock.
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
		[DataMember(Order = 7)]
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
					// StockTaget is guarded by _Stock1, the second association to Stock, not by
					// _Stock.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 8)]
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
		/// ItemName is mapped NOT NULL with CanBeNull=false; a new object holds null, so it must be
		/// set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 9)]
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
		[DataMember(Order = 10)]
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
		/// Money keeps four decimal places, so extra decimal digits do not survive a save and
		/// reload. TotalPrice is not derived from Price anywhere in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 11)]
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
		/// NaN never equals itself, so assigning NaN raises both events on every call.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityPlan", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 12)]
		public double QuantityPlan
		{
			get
			{
				return this._QuantityPlan;
			}
			set
			{
				if ((this._QuantityPlan != value))
				{
					this.SendPropertyChanging();
					this._QuantityPlan = value;
					this.SendPropertyChanged("QuantityPlan");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityReal", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 13)]
		public double QuantityReal
		{
			get
			{
				return this._QuantityReal;
			}
			set
			{
				if ((this._QuantityReal != value))
				{
					this.SendPropertyChanging();
					this._QuantityReal = value;
					this.SendPropertyChanged("QuantityReal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 14)]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemGrp", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 15)]
		public long ItemGrp
		{
			get
			{
				return this._ItemGrp;
			}
			set
			{
				if ((this._ItemGrp != value))
				{
					this.SendPropertyChanging();
					this._ItemGrp = value;
					this.SendPropertyChanged("ItemGrp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 16)]
		public long ItemType
		{
			get
			{
				return this._ItemType;
			}
			set
			{
				if ((this._ItemType != value))
				{
					this.SendPropertyChanging();
					this._ItemType = value;
					this.SendPropertyChanged("ItemType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemTrade", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 17)]
		public long ItemTrade
		{
			get
			{
				return this._ItemTrade;
			}
			set
			{
				if ((this._ItemTrade != value))
				{
					this.SendPropertyChanging();
					this._ItemTrade = value;
					this.SendPropertyChanged("ItemTrade");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 18)]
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
		[DataMember(Order = 19)]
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
		/// Serialized with Order 20 so a copy sent over the wire keeps the row version.
		/// AutoSync.Always re-reads it after each insert and update, and IsVersion puts it in the
		/// WHERE clause, so a stale version causes a change conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 20)]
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
		/// An ordinary binary column that only code writes; it is not refreshed after a save and
		/// plays no part in conflict checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order = 21)]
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
		/// Virtual, and a no-op when nothing is subscribed; the association setters call it too, so
		/// one override sees both column and reference changes.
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

		#region Associations
		/// <summary>
		/// Holders for the three parent rows. A default EntityRef has no entity and reports
		/// HasLoadedOrAssignedValue as false, which the foreign-key setters test.
		/// </summary>
		private EntityRef<Stock> _Stock;
		/// <summary>
		/// Second link to Stock, through StockTaget; it pairs with the ChangeDetails1 collection on
		/// Stock, while _Stock pairs with ChangeDetails.
		/// </summary>
		private EntityRef<Stock> _Stock1;
		private EntityRef<ChangeStock> _ChangeStock;

		/// <summary>
		/// StockSource on this row is matched against StockId on Stock; IsForeignKey marks this
		/// side as the one holding the key.
		/// </summary>
		[Association(Name="Stock_ChangeDetail", Storage="_Stock", ThisKey="StockSource", OtherKey="StockId", IsForeignKey=true)]
		public Stock Stock
		{
			get
			{
				return this._Stock.Entity;
			}
			set
			{
				Stock previousValue = this._Stock.Entity;
				// The second test lets the first assignment run even when the value equals the
				// current empty entity. For example, assigning null to a fresh object still marks
				// the reference as assigned and sets StockSource to 0.
				if (((previousValue != value) 
							|| (this._Stock.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old Stock's collection drops this
						// row, so if that removal calls back into this setter, it finds nothing
						// left to change.
						this._Stock.Entity = null;
						previousValue.ChangeDetails.Remove(this);
					}
					// The new entity is stored before it is added to value.ChangeDetails, so a
					// callback from that Add that assigns this property again sees the same value
					// already in place and stops.
					this._Stock.Entity = value;
					if ((value != null))
					{
						value.ChangeDetails.Add(this);
						// The key is written to the field, not through StockSource, whose setter
						// would throw now that the reference is assigned. For example, a Stock
						// with StockId 7 sets StockSource to 7.
						this._StockSource = value.StockId;
					}
					else
					{
						// Clearing the reference resets StockSource to 0, the default of long.
						this._StockSource = default(long);
					}
					this.SendPropertyChanged("Stock");
				}
			}
		}

		/// <summary>
		/// Same pattern as Stock, but through StockTaget and the Stock side's ChangeDetails1
		/// collection.
		/// </summary>
		[Association(Name="Stock_ChangeDetail1", Storage="_Stock1", ThisKey="StockTaget", OtherKey="StockId", IsForeignKey=true)]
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
						previousValue.ChangeDetails1.Remove(this);
					}
					this._Stock1.Entity = value;
					if ((value != null))
					{
						value.ChangeDetails1.Add(this);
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
		/// Pairs with ChangeStock.ChangeDetails: that collection's attach and detach callbacks
		/// assign this property, and this setter in turn adds to or removes from that collection.
		/// </summary>
		[Association(Name="ChangeStock_ChangeDetail", Storage="_ChangeStock", ThisKey="ChangeStockId", OtherKey="ChangeStockId", IsForeignKey=true)]
		public ChangeStock ChangeStock
		{
			get
			{
				return this._ChangeStock.Entity;
			}
			set
			{
				ChangeStock previousValue = this._ChangeStock.Entity;
				if (((previousValue != value) 
							|| (this._ChangeStock.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ChangeStock.Entity = null;
						// Removing from the header's ChangeDetails runs its detach callback, which
						// sets this property to null. Because _ChangeStock.Entity is already null
						// and marked assigned, that nested call returns without doing anything.
						previousValue.ChangeDetails.Remove(this);
					}
					this._ChangeStock.Entity = value;
					if ((value != null))
					{
						// Adding runs the header's attach callback, which assigns this row's
						// ChangeStock to the same header; the entity is already stored, so the
						// nested call finds no change. The key is then copied, e.g. a new header
						// still at identity 0 gives ChangeStockId 0.
						value.ChangeDetails.Add(this);
						this._ChangeStockId = value.ChangeStockId;
					}
					else
					{
						this._ChangeStockId = default(long);
					}
					this.SendPropertyChanged("ChangeStock");
				}
			}
		}

		/// <summary>
		/// Shared by the constructor and deserialization: the data contract serializer runs no
		/// constructor, so the association holders are set up here.
		/// </summary>
		private void Initialize()
		{
			// Resetting to default leaves every association unloaded and unassigned, matching a
			// freshly constructed object.
			this._Stock = default(EntityRef<Stock>);
			this._Stock1 = default(EntityRef<Stock>);
			this._ChangeStock = default(EntityRef<ChangeStock>);
		}

		/// <summary>
		/// Called by the serializer before any member value is read, so a deserialized detail
		/// starts with the same empty associations as a constructed one.
		/// </summary>
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		#endregion
	}
}
