/*
 * Maps one row of the dbo.IODetail table to a LINQ to SQL entity, with one private field per
 * column and one property per field. Every setter takes the same path: it compares the new value
 * with the stored one, and only when they differ does it raise PropertyChanging, store the value,
 * then raise PropertyChanged with the property's name. A DataContext tracking the object can take
 * its snapshot of original values from the PropertyChanging notice, so the order of those three
 * steps matters. All columns are mapped with UpdateCheck.Never, which leaves the rowversion column
 * TimeStamp as the version column that update concurrency checks rely on.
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
	/// LINQ to SQL reads this attribute and the Column attributes below to build its SQL against
	/// dbo.IODetail. The class declares no association members, so only plain column values are
	/// loaded and saved through it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IODetail")]
	public class IODetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// event. Listeners therefore learn that some property of this object is about to change,
		/// but not which one, and no allocation happens on that half of each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key field. Its column is not marked database-generated, so whatever value sits
		/// here when the object is inserted is the key written. A new object starts at 0.
		/// </summary>
		private long _IODetailId;
		
		/// <summary>
		/// In a new object this starts at DateTime.MinValue, year 1. That lies below the 1753 lower
		/// limit of the SQL datetime column, so a real date has to be set before an insert.
		/// </summary>
		private System.DateTime _EntDate;
		
		private long _StockId;
		
		private long _IOStockId;
		
		/// <summary>
		/// String fields start as null. ItemName, ClientCode, SyncCode and Note map to NOT NULL
		/// columns and need values before an insert; the other string columns accept null.
		/// </summary>
		private string _ItemCode;
		
		private string _ItemName;
		
		private int _ItemType;
		
		private string _Unit;
		
		/// <summary>
		/// The Float column maps to double, so Quantity and PlanQuantity hold binary floating-point
		/// values rather than exact decimals.
		/// </summary>
		private double _Quantity;
		
		/// <summary>
		/// The money columns map to decimal. SQL money keeps at most four decimal places, so a
		/// decimal such as 1.23456 cannot be stored with all its digits.
		/// </summary>
		private decimal _BuyPrice;
		
		private decimal _Price;
		
		private decimal _Discount;
		
		private decimal _TotalPrice;
		
		private int _IOTypeId;
		
		private string _IOType;
		
		private string _Debit;
		
		private string _Credit;
		
		private long _GrpMaterialId;
		
		private long _TypeMaterialId;
		
		private long _TradeMaterialId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		/// <summary>
		/// These nullable bools map to nullable Bit columns, so null, false and true are three
		/// distinct stored states.
		/// </summary>
		private System.Nullable<bool> _FromPos;
		
		private System.Nullable<bool> _IsFromMaGop;
		
		/// <summary>
		/// Filled by the database. It stays null in a new object until an insert brings the
		/// generated value back.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private double _PlanQuantity;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private System.Nullable<System.DateTime> _ExpireDate4Used;
		
		private string _ItemNumberLine;
		
		private decimal _PriceCost;
		
		private string _Price_ForeignCurrencyCode;
		
		private System.Nullable<decimal> _Price_ForeignCurrencyValue;
		
		private System.Nullable<float> _Price_ForeignCurrencyRate;
		
		private System.Nullable<System.DateTime> _CreateTime;
		
		private System.Nullable<System.DateTime> _PrintLastTime;
		
		private System.Nullable<System.DateTime> _UpdateLastTime;
		
		private System.Nullable<long> _UpdateLastByUser;
		
		private System.Nullable<long> _DeleteByUser;
		
		private string _SerialNumber;
		
		public IODetail()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IODetailId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long IODetailId
		{
			get
			{
				return this._IODetailId;
			}
			set
			{
				// If the values are equal, the setter returns without raising any event, so
				// reassigning the loaded value leaves the object unchanged for change tracking.
				if ((this._IODetailId != value))
				{
					// This is raised before the field changes, so a tracking DataContext can copy
					// the original values while they are still intact. After the assignment, the
					// new value would be taken as the original.
					this.SendPropertyChanging();
					this._IODetailId = value;
					this.SendPropertyChanged("IODetailId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOStockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long IOStockId
		{
			get
			{
				return this._IOStockId;
			}
			set
			{
				if ((this._IOStockId != value))
				{
					this.SendPropertyChanging();
					this._IOStockId = value;
					this.SendPropertyChanged("IOStockId");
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
				// String != compares contents ordinally. Assigning an equal string from another
				// instance raises no events, while null and an empty string count as different
				// values.
				if ((this._ItemCode != value))
				{
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL DbType for LINQ to SQL. The setter itself still
		/// accepts null and stores it.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ItemType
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				// For double, NaN != NaN is true. Assigning NaN therefore raises both events every
				// time, even when the field already holds NaN.
				if ((this._Quantity != value))
				{
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOTypeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOType", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IOType
		{
			get
			{
				return this._IOType;
			}
			set
			{
				if ((this._IOType != value))
				{
					this.SendPropertyChanging();
					this._IOType = value;
					this.SendPropertyChanged("IOType");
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
		/// The column allows up to 500 characters. The setter does not check length, so a longer
		/// value is stored here as given and is left to the database on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromPos", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> FromPos
		{
			get
			{
				return this._FromPos;
			}
			set
			{
				// This uses the lifted != of Nullable<bool>. Null to null is no change, while null
				// to false or false to null is a change that raises both events.
				if ((this._FromPos != value))
				{
					this.SendPropertyChanging();
					this._FromPos = value;
					this.SendPropertyChanged("FromPos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFromMaGop", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> IsFromMaGop
		{
			get
			{
				return this._IsFromMaGop;
			}
			set
			{
				if ((this._IsFromMaGop != value))
				{
					this.SendPropertyChanging();
					this._IsFromMaGop = value;
					this.SendPropertyChanged("IsFromMaGop");
				}
			}
		}
		
		/// <summary>
		/// IsVersion makes this rowversion the concurrency token compared on update. IsDbGenerated
		/// keeps it out of the INSERT, and AutoSync.Always reads the new value back after both
		/// inserts and updates. After each successful submit, the field holds the row's current
		/// version.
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
				// Binary's own != operator decides equality here. A null field and a null value
				// count as equal, so no events are raised.
				if ((this._TimeStamp != value))
				{
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlanQuantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double PlanQuantity
		{
			get
			{
				return this._PlanQuantity;
			}
			set
			{
				if ((this._PlanQuantity != value))
				{
					this.SendPropertyChanging();
					this._PlanQuantity = value;
					this.SendPropertyChanged("PlanQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// An ordinary variable-length binary column of up to 8 bytes. Unlike TimeStamp, it is
		/// neither generated by the database nor used as a version, so it is written like any other
		/// field.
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
		/// This nullable DateTime column accepts null, so leaving it unset avoids the year-1 value
		/// that an unset EntDate carries.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpireDate4Used", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ExpireDate4Used
		{
			get
			{
				return this._ExpireDate4Used;
			}
			set
			{
				if ((this._ExpireDate4Used != value))
				{
					this.SendPropertyChanging();
					this._ExpireDate4Used = value;
					this.SendPropertyChanged("ExpireDate4Used");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemNumberLine", DbType="NVarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string ItemNumberLine
		{
			get
			{
				return this._ItemNumberLine;
			}
			set
			{
				if ((this._ItemNumberLine != value))
				{
					this.SendPropertyChanging();
					this._ItemNumberLine = value;
					this.SendPropertyChanged("ItemNumberLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceCost", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal PriceCost
		{
			get
			{
				return this._PriceCost;
			}
			set
			{
				if ((this._PriceCost != value))
				{
					this.SendPropertyChanging();
					this._PriceCost = value;
					this.SendPropertyChanged("PriceCost");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price_ForeignCurrencyCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Price_ForeignCurrencyCode
		{
			get
			{
				return this._Price_ForeignCurrencyCode;
			}
			set
			{
				if ((this._Price_ForeignCurrencyCode != value))
				{
					this.SendPropertyChanging();
					this._Price_ForeignCurrencyCode = value;
					this.SendPropertyChanged("Price_ForeignCurrencyCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price_ForeignCurrencyValue", DbType="Money", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Price_ForeignCurrencyValue
		{
			get
			{
				return this._Price_ForeignCurrencyValue;
			}
			set
			{
				if ((this._Price_ForeignCurrencyValue != value))
				{
					this.SendPropertyChanging();
					this._Price_ForeignCurrencyValue = value;
					this.SendPropertyChanged("Price_ForeignCurrencyValue");
				}
			}
		}
		
		/// <summary>
		/// Real is a 4-byte floating type, so the rate is held as float with about seven
		/// significant digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price_ForeignCurrencyRate", DbType="Real", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<float> Price_ForeignCurrencyRate
		{
			get
			{
				return this._Price_ForeignCurrencyRate;
			}
			set
			{
				if ((this._Price_ForeignCurrencyRate != value))
				{
					this.SendPropertyChanging();
					this._Price_ForeignCurrencyRate = value;
					this.SendPropertyChanged("Price_ForeignCurrencyRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> CreateTime
		{
			get
			{
				return this._CreateTime;
			}
			set
			{
				if ((this._CreateTime != value))
				{
					this.SendPropertyChanging();
					this._CreateTime = value;
					this.SendPropertyChanged("CreateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> PrintLastTime
		{
			get
			{
				return this._PrintLastTime;
			}
			set
			{
				if ((this._PrintLastTime != value))
				{
					this.SendPropertyChanging();
					this._PrintLastTime = value;
					this.SendPropertyChanged("PrintLastTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateLastTime", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> UpdateLastTime
		{
			get
			{
				return this._UpdateLastTime;
			}
			set
			{
				if ((this._UpdateLastTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateLastTime = value;
					this.SendPropertyChanged("UpdateLastTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateLastByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeleteByUser", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
				}
			}
		}
		
		/// <summary>
		/// Both events are null until a handler subscribes; the two Send methods below check for
		/// that and skip raising.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can intercept the notice. The null check lets every setter
		/// run with no subscribers at all.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new PropertyChangedEventArgs on each call, carrying the literal name passed by
		/// the setter. Those literals must match the property names for bound listeners to react.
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
