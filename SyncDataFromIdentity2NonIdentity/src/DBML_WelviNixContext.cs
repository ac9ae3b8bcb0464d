/*
 * Maps two SQL Server tables onto C# classes through LINQ to SQL attributes, so that a DataContext
 * can turn rows into objects and objects back into rows. Build4Log is a plain holder: its setters
 * only store values, it raises no events, and none of its columns is marked as a primary key.
 * BuildDetail has an identity primary key and raises PropertyChanging before, and PropertyChanged
 * after, each real change, which lets the change tracker notice edits through events. Both classes
 * carry a database-generated rowversion column marked IsVersion, and every column has
 * UpdateCheck.Never, so any concurrency check on update rests on that version column alone.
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
	/// Rows of dbo.Build4Log map to this class by the Storage fields named in each column
	/// attribute. Since no member is marked IsPrimaryKey, LINQ to SQL can query these rows but will
	/// not insert, update or delete them through a table of this type.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Build4Log")]
	public class Build4Log
	{
		
		/// <summary>
		/// Holds a plain copy of the id value. Unlike BuildDetail.BuildDetailId, it is neither an
		/// identity nor a key in this mapping, so nothing here stops two log rows from holding the
		/// same value.
		/// </summary>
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
		
		/// <summary>
		/// Filled only by the database; no code in this class sets it on its own.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private decimal _DiscountOnBuildByTotalMoney;
		
		/// <summary>
		/// Nullable because the BigInt column allows NULL, and LINQ to SQL cannot load a database
		/// NULL into a non-nullable long without failing.
		/// </summary>
		private System.Nullable<long> _DiscountOnBuildByTotalMoneyId;
		
		private string _DiscountOnBuildByTotalMoneyDescription;
		
		private System.Nullable<long> _CustomerPaymentId;
		
		/// <summary>
		/// Unlike TimeStamp, this 8-byte column is an ordinary nullable VarBinary that must be set
		/// from outside this class; it is not database-generated and is not the version column.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;
		
		private decimal _DiscountOnBuild;
		
		private int _DiscountPercentOnBuild;
		
		private string _LogType;
		
		private System.Nullable<System.DateTime> _LogDate;
		
		/// <summary>
		/// Leaves every field at its default: numbers at 0, the bool at false, strings and Binary
		/// values at null, and EntDate at DateTime.MinValue. LINQ to SQL fills the fields through
		/// Storage when it loads a row.
		/// </summary>
		public Build4Log()
		{
		}
		
		/// <summary>
		/// Because Storage names the private field, LINQ to SQL reads and writes _BuildId directly
		/// when loading rows and does not go through this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long BuildId
		{
			get
			{
				return this._BuildId;
			}
			set
			{
				// The comparison only skips a redundant store; with no change events in this
				// class, assigning an equal value has the same result.
				if ((this._BuildId != value))
				{
					this._BuildId = value;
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
					this._EntDate = value;
				}
			}
		}
		
		/// <summary>
		/// The setter does not check length, so a value longer than the 50 characters of
		/// NVarChar(50) is caught only by SQL Server. CanBeNull=false marks null as invalid for the
		/// mapping even though the setter accepts it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this._IONumber = value;
				}
			}
		}
		
		/// <summary>
		/// The SQL money type keeps at most four decimal places, so digits of a decimal beyond the
		/// fourth do not survive a round trip through this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._TradeMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItem", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._DiscountOnItem = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._VATMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._TotalMoney = value;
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
					this._UserId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._CounterId = value;
				}
			}
		}
		
		/// <summary>
		/// Here the note is limited to 50 characters and may not be NULL, unlike BuildDetail.Note,
		/// which allows NULL and up to 255 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this._Note = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusBill", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._StatusBill = value;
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
					this._ClientCode = value;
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
					this._SyncCode = value;
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated with IsVersion marks a SQL Server rowversion. The server writes a new
		/// value on every change to the row, AutoSync.Always reads it back after insert and update,
		/// and IsVersion makes it the column LINQ to SQL compares when checking for concurrent
		/// edits.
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
				// Binary overloads != to compare byte contents, so two separate Binary objects
				// holding the same bytes count as equal here and the store is skipped.
				if ((this._TimeStamp != value))
				{
					this._TimeStamp = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._DiscountOnBuildByTotalMoney = value;
				}
			}
		}
		
		/// <summary>
		/// Lifted != treats null and a value as different. Going from null to 0 stores 0, while
		/// going from null to null stores nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoneyId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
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
					this._DiscountOnBuildByTotalMoneyId = value;
				}
			}
		}
		
		/// <summary>
		/// Holds up to 500 characters, the widest text column in this class, and is NOT NULL like
		/// the other required strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoneyDescription", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this._DiscountOnBuildByTotalMoneyDescription = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerPaymentId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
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
					this._CustomerPaymentId = value;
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
					this._TimeStampCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuild", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._DiscountOnBuild = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPercentOnBuild", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this._DiscountPercentOnBuild = value;
				}
			}
		}
		
		/// <summary>
		/// LogType and LogDate, unlike the columns above, may be NULL in the database. LogType
		/// leaves CanBeNull at its default, which allows null for a string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogType", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string LogType
		{
			get
			{
				return this._LogType;
			}
			set
			{
				if ((this._LogType != value))
				{
					this._LogType = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a row with no log date loads as null rather than failing the conversion to
		/// DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LogDate
		{
			get
			{
				return this._LogDate;
			}
			set
			{
				if ((this._LogDate != value))
				{
					this._LogDate = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Each object stands for one row of dbo.BuildDetail. It is related to other rows only through
	/// plain id values such as BuildId, because no association attribute links it to another class
	/// here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BuildDetail")]
	public class BuildDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// raising the event allocates nothing. Handlers cannot learn from these arguments which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BuildDetailId;
		
		private System.DateTime _EntDate;
		
		private long _BuildId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private double _Quantity;
		
		private decimal _BuyPrice;
		
		private decimal _Price;
		
		private decimal _Discount;
		
		private System.Nullable<long> _DiscountOnItemId;
		
		private int _VAT;
		
		private decimal _TotalPrice;
		
		private long _GrpMaterialId;
		
		private long _TypeMaterialId;
		
		private long _TradeMaterialId;
		
		private long _UserId;
		
		private long _CounterId;
		
		private string _Note;
		
		private System.Nullable<long> _PromotionServiceId;
		
		private bool _PromotionType;

        private System.Nullable<long> _PromotionBuildDetailId;

		private int _ItemType;

		private string _ClientCode;

		private string _SyncCode;

		private System.Data.Linq.Binary _TimeStamp;

		private string _BuildNumber;

		private System.Data.Linq.Binary _TimeStampCode;

		private decimal _DiscountOnItemItemMoney;

		private decimal _DiscountOnItemItemPercent;

		private double _KitchenQuantityOfItem;

		private int _KitchenPrintCount;

		private int _KitchenFinishQuantityOfItem;

		/// <summary>
		/// LINQ to SQL subscribes to PropertyChanging when it starts tracking an object;
		/// PropertyChanged is there for any other listener that needs the property name after a
		/// change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// EntDate starts at DateTime.MinValue, which is earlier than the first date SQL datetime
		/// accepts (year 1753), so it must be given a real value before an insert.
		/// </summary>
		public BuildDetail()
		{
		}

		/// <summary>
		/// IDENTITY with IsDbGenerated means the server picks the key on insert, so a value set
		/// before SubmitChanges is not sent. AutoSync.OnInsert then copies the new key back into
		/// this field; for example, an object inserted while holding 0 holds the server's new id
		/// afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildDetailId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long BuildDetailId
		{
			get
			{
				return this._BuildDetailId;
			}
			set
			{
				// Setting the value a property already holds does nothing at all: no event fires
				// and the tracker sees no change, so reassigning a loaded value does not mark the
				// row as modified.
				if ((this._BuildDetailId != value))
				{
					// PropertyChanging must fire before the store. The tracker takes its snapshot
					// of the original values on that event, so storing first would put the new
					// value into the snapshot, and the edit would not be detected.
					this.SendPropertyChanging();
					this._BuildDetailId = value;
					// The string must match the property name exactly, because listeners look the
					// property up by this name.
					this.SendPropertyChanged("BuildDetailId");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long BuildId
		{
			get
			{
				return this._BuildId;
			}
			set
			{
				if ((this._BuildId != value))
				{
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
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
		/// ItemName is required (NOT NULL, CanBeNull=false), while ItemCode and Unit above may be
		/// null.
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
		/// Float NOT NULL maps to double, so a quantity such as 0.1 is held as a binary
		/// approximation; KitchenQuantityOfItem uses the same type.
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
				// With double, != is true whenever either side is NaN, so assigning NaN always
				// raises both events, even when the field already holds NaN.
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

		/// <summary>
		/// Nullable ids such as this one, PromotionServiceId and PromotionBuildDetailId hold null
		/// for rows that have no value in that column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItemId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> DiscountOnItemId
		{
			get
			{
				return this._DiscountOnItemId;
			}
			set
			{
				if ((this._DiscountOnItemId != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnItemId = value;
					this.SendPropertyChanged("DiscountOnItemId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._CounterId = value;
					this.SendPropertyChanged("CounterId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionServiceId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> PromotionServiceId
		{
			get
			{
				return this._PromotionServiceId;
			}
			set
			{
				if ((this._PromotionServiceId != value))
				{
					this.SendPropertyChanging();
					this._PromotionServiceId = value;
					this.SendPropertyChanged("PromotionServiceId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PromotionType
		{
			get
			{
				return this._PromotionType;
			}
			set
			{
				if ((this._PromotionType != value))
				{
					this.SendPropertyChanging();
					this._PromotionType = value;
					this.SendPropertyChanged("PromotionType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionBuildDetailId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> PromotionBuildDetailId
		{
			get
			{
				return this._PromotionBuildDetailId;
			}
			set
			{
				if ((this._PromotionBuildDetailId != value))
				{
					this.SendPropertyChanging();
					this._PromotionBuildDetailId = value;
					this.SendPropertyChanged("PromotionBuildDetailId");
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
		/// Follows the same rowversion rules as Build4Log.TimeStamp. Because it is IsVersion, an
		/// update of this object compares it in the WHERE clause, and the update fails with a
		/// change conflict if the row was changed after it was read.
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
		/// Holds a text value separate from the numeric BuildId; the mapping does not tie the two
		/// together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BuildNumber
		{
			get
			{
				return this._BuildNumber;
			}
			set
			{
				if ((this._BuildNumber != value))
				{
					this.SendPropertyChanging();
					this._BuildNumber = value;
					this.SendPropertyChanged("BuildNumber");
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItemItemMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DiscountOnItemItemMoney
		{
			get
			{
				return this._DiscountOnItemItemMoney;
			}
			set
			{
				if ((this._DiscountOnItemItemMoney != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnItemItemMoney = value;
					this.SendPropertyChanged("DiscountOnItemItemMoney");
				}
			}
		}

		/// <summary>
		/// A percentage kept in a Money column, so it carries four decimal places; for example,
		/// 12.5 is stored as 12.5000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItemItemPercent", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DiscountOnItemItemPercent
		{
			get
			{
				return this._DiscountOnItemItemPercent;
			}
			set
			{
				if ((this._DiscountOnItemItemPercent != value))
				{
					this.SendPropertyChanging();
					this._DiscountOnItemItemPercent = value;
					this.SendPropertyChanged("DiscountOnItemItemPercent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KitchenQuantityOfItem", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double KitchenQuantityOfItem
		{
			get
			{
				return this._KitchenQuantityOfItem;
			}
			set
			{
				if ((this._KitchenQuantityOfItem != value))
				{
					this.SendPropertyChanging();
					this._KitchenQuantityOfItem = value;
					this.SendPropertyChanged("KitchenQuantityOfItem");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KitchenPrintCount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int KitchenPrintCount
		{
			get
			{
				return this._KitchenPrintCount;
			}
			set
			{
				if ((this._KitchenPrintCount != value))
				{
					this.SendPropertyChanging();
					this._KitchenPrintCount = value;
					this.SendPropertyChanged("KitchenPrintCount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KitchenFinishQuantityOfItem", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int KitchenFinishQuantityOfItem
		{
			get
			{
				return this._KitchenFinishQuantityOfItem;
			}
			set
			{
				if ((this._KitchenFinishQuantityOfItem != value))
				{
					this.SendPropertyChanging();
					this._KitchenFinishQuantityOfItem = value;
					this.SendPropertyChanged("KitchenFinishQuantityOfItem");
				}
			}
		}

		/// <summary>
		/// Raises PropertyChanging with the shared empty-name arguments. Every setter calls it just
		/// before storing a new value, and it is virtual so that a subclass can change how the
		/// event is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the event field is null, and invoking it would throw a
			// NullReferenceException, hence the check.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raises PropertyChanged after a store. Every setter passes its own property name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is built on each call, unlike the shared instance
				// used for PropertyChanging, because each one must carry a different property
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
