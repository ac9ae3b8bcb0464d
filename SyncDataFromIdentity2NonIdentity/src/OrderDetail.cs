/*
 * Maps one row of the dbo.OrderDetail table to an object that LINQ to SQL can load, track and
 * write back. Each property reads and writes a private backing field named in its Column mapping.
 * Each setter compares the new value with the stored one and, only when they differ, raises
 * PropertyChanging, assigns the value and then raises PropertyChanged, which lets a change tracker
 * snapshot the old state before the edit. Every column here is mapped with UpdateCheck.Never, so
 * conflict detection on update rests on the TimeStamp version column alone.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The Table mapping binds the class to dbo.OrderDetail, and each Column attribute's Storage
	/// names the field that LINQ to SQL reads and writes directly, bypassing the setters.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderDetail")]
	public class OrderDetail : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// A single static instance is reused for every PropertyChanging raise to avoid allocating
		/// per assignment, so listeners cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the primary key; the mapping does not mark it database-generated, so the value
		/// held here is the one sent on insert.
		/// </summary>
		private long _OrderDetailId;
		
		private System.DateTime _EntDate;
		
		private long _StockId;
		
		private long _OrderStockId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private double _QuantityPlan;
		
		private double _QuantityReal;
		
		private decimal _BuyPrice;
		
		private decimal _Price;
		
		private decimal _TotalPrice;
		
		private string _Debit;
		
		private string _Credit;
		
		private long _GrpMaterialId;
		
		private long _TypeMaterialId;
		
		private long _TradeMaterialId;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		/// <summary>
		/// Holds up to 8 bytes and is an ordinary nullable column, so unlike TimeStamp the server
		/// does not generate it and it is written from whatever the object holds.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;

        /// <summary>
        /// Needed for materialization, which leaves fields at their defaults: ids and quantities 0,
        /// strings and binaries null, EntDate at DateTime.MinValue, which is below the range of SQL
        /// datetime, so EntDate must be assigned before an insert.
        /// </summary>
        public OrderDetail()
        {
        }
		
		/// <summary>
		/// Primary key; its setter follows the same compare, notify, assign, notify sequence as
		/// every other property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderDetailId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long OrderDetailId
		{
			get
			{
				return this._OrderDetailId;
			}
			set
			{
				// Assigning the value already held raises no events, so a tracked entity is not
				// marked as modified by a no-op write.
				if ((this._OrderDetailId != value))
				{
					// Changing must fire before the field is overwritten so a listener can still
					// capture the original value; Changed fires after.
					this.SendPropertyChanging();
					this._OrderDetailId = value;
					this.SendPropertyChanged("OrderDetailId");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long OrderStockId
		{
			get
			{
				return this._OrderStockId;
			}
			set
			{
				if ((this._OrderStockId != value))
				{
					this.SendPropertyChanging();
					this._OrderStockId = value;
					this.SendPropertyChanged("OrderStockId");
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
				// String != compares contents, so writing an equal string is silent, while null to
				// empty string counts as a change and raises both events.
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		/// <summary>
		/// The mapping marks this column non-nullable, but the setter itself accepts null without
		/// checking.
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
		/// Double inequality treats NaN as unequal to itself, so assigning NaN to a field already
		/// holding NaN still raises both events each time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityPlan", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Decimal inequality is numeric, so replacing 1.0m with 1.00m raises no events even though
		/// the scale differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal BuyPrice
		{
			get
			{
				return this._BuyPrice;
			}
			set
			{
				if ((this._BuyPrice != value))
				{
					this.SendPropertyChanging();
					this._BuyPrice = value;
					this.SendPropertyChanged("BuyPrice");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		/// <summary>
		/// Stored as its own column; nothing in this class derives it from Price or the quantities,
		/// so callers keep it consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Debit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Debit
		{
			get
			{
				return this._Debit;
			}
			set
			{
				if ((this._Debit != value))
				{
					this.SendPropertyChanging();
					this._Debit = value;
					this.SendPropertyChanged("Debit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				if ((this._Credit != value))
				{
					this.SendPropertyChanging();
					this._Credit = value;
					this.SendPropertyChanged("Credit");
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
		
		/// <summary>
		/// Row version maintained by the server: IsVersion puts it in the WHERE clause of updates
		/// and deletes so a stale copy fails with a change conflict, and AutoSync.Always reads the
		/// new value back after each insert or update.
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
				// Binary's inequality operator compares byte contents, so a different Binary
				// instance with the same bytes raises no events.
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
		
		/// <summary>
		/// Raised before a field changes, always with the shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, carrying the property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can intercept the notification; the null check skips raising when
		/// nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args per call because each carries the name of the property that
		/// changed, for example "Price" after Price is set.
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
