/*
 * Maps each row of dbo.IOStock to an object that LINQ to SQL can load, insert and update, with one
 * private field per column behind a public property. Every setter runs the same steps: it returns
 * early when the value is equal, then calls the column's Changing hook, raises PropertyChanging,
 * stores the field, raises PropertyChanged with the property name, and calls the Changed hook. The
 * primary key IOStockId is not marked as database-generated, so an insert writes whatever key the
 * object holds. Every column uses UpdateCheck.Never, which leaves the rowversion TimeStamp as the
 * only value compared when updates or deletes are submitted.
 */
#pragma warning disable 1591

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Phiếu xuất hàng hoặc nhập hàng
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IOStock")]
	public partial class IOStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One PropertyChangingEventArgs with an empty property name is passed on every
		/// PropertyChanging call. Listeners learn that something on this object is about to change,
		/// but never which property; PropertyChanged, by contrast, names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each column attribute names its _ field as Storage, so LINQ to SQL writes these fields
		/// directly when it loads a row. Loading therefore raises no change events and calls no
		/// hooks; only assignments made through the public properties do.
		/// </summary>
		private long _IOStockId;
		
		private System.DateTime _EntDate;
		
		private long _CompanyId;
		
		private long _StockId;
		
		private string _IONumber;
		
		private long _SupplierId;
		
		private decimal _TradeMoney;
		
		private System.Nullable<double> _DiscountPercent;
		
		private System.Nullable<decimal> _DiscountMoney;
		
		private System.Nullable<int> _TaxType;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private System.Nullable<bool> _StatusTax;
		
		private string _TaxSeri;
		
		private string _TaxNumber;
		
		private decimal _TotalMoney;
		
		private int _IOTypeId;
		
		private string _IOType;
		
		private long _UserId;
		
		private string _Note;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		/// <summary>
		/// Holds the server-generated rowversion read back from the database, not a value this
		/// class computes.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private int _PaymentForm;
		
		private long _UserInputId;
		
		/// <summary>
		/// Ordinary binary column of up to eight bytes, the size of a rowversion value. It changes
		/// only when code assigns it.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;
		
		private decimal _TotalSpend;
		
		private int _SendDiscountType;
		
		private System.Nullable<System.DateTime> _SendDiscountDate;
		
		private int _SendDiscountStatus;
		
		private System.Nullable<System.DateTime> _PrintLastTime;
		
		private System.Nullable<System.DateTime> _UpdateLastTime;
		
		private System.Nullable<long> _UpdateLastByUser;
		
		private System.Nullable<long> _DeleteByUser;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Changing and Changed hook pairs, one pair per column, that a partial class may implement.
    /// Under the language rules for partial methods, a call to a hook that has no implementation is
    /// dropped, along with the evaluation of its argument. A Changing hook sees the new value while
    /// the field still holds the old one; a Changed hook runs after PropertyChanged.
    /// </summary>
    partial void OnIOStockIdChanging(long value);
    partial void OnIOStockIdChanged();
    partial void OnEntDateChanging(System.DateTime value);
    partial void OnEntDateChanged();
    partial void OnCompanyIdChanging(long value);
    partial void OnCompanyIdChanged();
    partial void OnStockIdChanging(long value);
    partial void OnStockIdChanged();
    partial void OnIONumberChanging(string value);
    partial void OnIONumberChanged();
    partial void OnSupplierIdChanging(long value);
    partial void OnSupplierIdChanged();
    partial void OnTradeMoneyChanging(decimal value);
    partial void OnTradeMoneyChanged();
    partial void OnDiscountPercentChanging(System.Nullable<double> value);
    partial void OnDiscountPercentChanged();
    partial void OnDiscountMoneyChanging(System.Nullable<decimal> value);
    partial void OnDiscountMoneyChanged();
    partial void OnTaxTypeChanging(System.Nullable<int> value);
    partial void OnTaxTypeChanged();
    partial void OnTaxMoneyChanging(System.Nullable<decimal> value);
    partial void OnTaxMoneyChanged();
    partial void OnStatusTaxChanging(System.Nullable<bool> value);
    partial void OnStatusTaxChanged();
    partial void OnTaxSeriChanging(string value);
    partial void OnTaxSeriChanged();
    partial void OnTaxNumberChanging(string value);
    partial void OnTaxNumberChanged();
    partial void OnTotalMoneyChanging(decimal value);
    partial void OnTotalMoneyChanged();
    partial void OnIOTypeIdChanging(int value);
    partial void OnIOTypeIdChanged();
    partial void OnIOTypeChanging(string value);
    partial void OnIOTypeChanged();
    partial void OnUserIdChanging(long value);
    partial void OnUserIdChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnPaymentFormChanging(int value);
    partial void OnPaymentFormChanged();
    partial void OnUserInputIdChanging(long value);
    partial void OnUserInputIdChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnTotalSpendChanging(decimal value);
    partial void OnTotalSpendChanged();
    partial void OnSendDiscountTypeChanging(int value);
    partial void OnSendDiscountTypeChanged();
    partial void OnSendDiscountDateChanging(System.Nullable<System.DateTime> value);
    partial void OnSendDiscountDateChanged();
    partial void OnSendDiscountStatusChanging(int value);
    partial void OnSendDiscountStatusChanged();
    partial void OnPrintLastTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnPrintLastTimeChanged();
    partial void OnUpdateLastTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnUpdateLastTimeChanged();
    partial void OnUpdateLastByUserChanging(System.Nullable<long> value);
    partial void OnUpdateLastByUserChanged();
    partial void OnDeleteByUserChanging(System.Nullable<long> value);
    partial void OnDeleteByUserChanged();
    #endregion
		
		/// <summary>
		/// IOStockId is the primary key but carries no IsDbGenerated or AutoSync setting. An insert
		/// sends the value the object holds, so a new object left at 0 inserts key 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck = UpdateCheck.Never)]
		public long IOStockId
		{
			get
			{
				return this._IOStockId;
			}
			set
			{
				// Assigning the value already held raises no events and calls no hooks, so
				// listeners never see a change that did not happen.
				if ((this._IOStockId != value))
				{
					// Both the hook and PropertyChanging run before the store, while the field
					// still holds the old value. This lets a listener such as the LINQ to SQL
					// change tracker keep the original row before it is overwritten.
					this.OnIOStockIdChanging(value);
					this.SendPropertyChanging();
					this._IOStockId = value;
					// PropertyChanged goes out after the store, so listeners read the new value;
					// the Changed hook runs last.
					this.SendPropertyChanged("IOStockId");
					this.OnIOStockIdChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL. A new object holds DateTime.MinValue here, which lies below the
		/// lowest value a SQL datetime column accepts, so the date needs a real value before the
		/// row is inserted.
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
				// DateTime inequality compares ticks only and ignores Kind. Assigning the same
				// instant with a different Kind counts as no change.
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
		/// BigInt NOT NULL maps to a non-nullable long, so a fresh object carries 0 and that 0 is
		/// what gets written if nothing sets the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
		
		/// <summary>
		/// StockId is a plain number in this class. Its setter checks nothing about the row the
		/// value refers to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
					this.OnStockIdChanging(value);
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
					this.OnStockIdChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(255) that allows NULL: a null property is stored as SQL NULL. The setter does
		/// not check the 255-character limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IONumber
		{
			get
			{
				return this._IONumber;
			}
			set
			{
				// String inequality compares text, not references, so a different string instance
				// with the same characters is treated as unchanged.
				if ((this._IONumber != value))
				{
					this.OnIONumberChanging(value);
					this.SendPropertyChanging();
					this._IONumber = value;
					this.SendPropertyChanged("IONumber");
					this.OnIONumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Like StockId, SupplierId is a bare BigInt value, and nothing here ties it to a supplier
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					this.OnSupplierIdChanging(value);
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
					this.OnSupplierIdChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL money holds exactly four decimal places, so a decimal with more digits than that
		/// cannot be stored exactly.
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
				// Decimal inequality ignores scale. Replacing 1.0m with 1.00m is no change and
				// raises nothing.
				if ((this._TradeMoney != value))
				{
					this.OnTradeMoneyChanging(value);
					this.SendPropertyChanging();
					this._TradeMoney = value;
					this.SendPropertyChanged("TradeMoney");
					this.OnTradeMoneyChanged();
				}
			}
		}
		
		/// <summary>
		/// Float maps to double?, and null means the column holds NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPercent", DbType="Float", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<double> DiscountPercent
		{
			get
			{
				return this._DiscountPercent;
			}
			set
			{
				// Lifted comparison: null against null is equal, and null against a number is
				// unequal. NaN is unequal to itself, so assigning NaN again raises both events
				// each time.
				if ((this._DiscountPercent != value))
				{
					this.OnDiscountPercentChanging(value);
					this.SendPropertyChanging();
					this._DiscountPercent = value;
					this.SendPropertyChanged("DiscountPercent");
					this.OnDiscountPercentChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable money: the four-decimal limit applies, and null is stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> DiscountMoney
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
		/// Int allowing NULL maps to int?. No range or set of allowed values is checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxType
		{
			get
			{
				return this._TaxType;
			}
			set
			{
				if ((this._TaxType != value))
				{
					this.OnTaxTypeChanging(value);
					this.SendPropertyChanging();
					this._TaxType = value;
					this.SendPropertyChanged("TaxType");
					this.OnTaxTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Money", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> TaxMoney
		{
			get
			{
				return this._TaxMoney;
			}
			set
			{
				if ((this._TaxMoney != value))
				{
					this.OnTaxMoneyChanging(value);
					this.SendPropertyChanging();
					this._TaxMoney = value;
					this.SendPropertyChanged("TaxMoney");
					this.OnTaxMoneyChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable Bit gives three states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusTax", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> StatusTax
		{
			get
			{
				return this._StatusTax;
			}
			set
			{
				if ((this._StatusTax != value))
				{
					this.OnStatusTaxChanging(value);
					this.SendPropertyChanging();
					this._StatusTax = value;
					this.SendPropertyChanged("StatusTax");
					this.OnStatusTaxChanged();
				}
			}
		}
		
		/// <summary>
		/// TaxSeri and TaxNumber are separate free-text columns, and neither setter checks the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxSeri", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TaxSeri
		{
			get
			{
				return this._TaxSeri;
			}
			set
			{
				if ((this._TaxSeri != value))
				{
					this.OnTaxSeriChanging(value);
					this.SendPropertyChanging();
					this._TaxSeri = value;
					this.SendPropertyChanged("TaxSeri");
					this.OnTaxSeriChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TaxNumber
		{
			get
			{
				return this._TaxNumber;
			}
			set
			{
				if ((this._TaxNumber != value))
				{
					this.OnTaxNumberChanging(value);
					this.SendPropertyChanging();
					this._TaxNumber = value;
					this.SendPropertyChanged("TaxNumber");
					this.OnTaxNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Money NOT NULL. Nothing in this class derives TotalMoney from TradeMoney, DiscountMoney
		/// or TaxMoney; whatever is assigned is stored.
		/// </summary>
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
					this.OnTotalMoneyChanging(value);
					this.SendPropertyChanging();
					this._TotalMoney = value;
					this.SendPropertyChanged("TotalMoney");
					this.OnTotalMoneyChanged();
				}
			}
		}
		
		/// <summary>
		/// IOTypeId and IOType are separate columns. Setting one leaves the other as it was.
		/// </summary>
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
					this.OnIOTypeIdChanging(value);
					this.SendPropertyChanging();
					this._IOTypeId = value;
					this.SendPropertyChanged("IOTypeId");
					this.OnIOTypeIdChanged();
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
					this.OnIOTypeChanging(value);
					this.SendPropertyChanging();
					this._IOType = value;
					this.SendPropertyChanged("IOType");
					this.OnIOTypeChanged();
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
					this.OnUserIdChanging(value);
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					this.OnUserIdChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column is NOT NULL, yet the setter accepts null
		/// like any other string. A null left here is sent to a NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		/// Same NOT NULL mapping as Note; the setter does not reject null.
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
					this.OnClientCodeChanging(value);
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
					this.OnClientCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Same NOT NULL mapping as Note and ClientCode.
		/// </summary>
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
					this.OnSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
					this.OnSyncCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// rowversion column. IsDbGenerated leaves its value to the server, and AutoSync.Always
		/// reads the new value back after each insert and update. IsVersion makes LINQ to SQL put
		/// the loaded value in the WHERE clause of updates and deletes, so if the row changed in
		/// the database since loading, SubmitChanges reports a change conflict instead of
		/// overwriting it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never, IsVersion=true)]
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
		/// Int NOT NULL; a fresh object carries 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentForm", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PaymentForm
		{
			get
			{
				return this._PaymentForm;
			}
			set
			{
				if ((this._PaymentForm != value))
				{
					this.OnPaymentFormChanging(value);
					this.SendPropertyChanging();
					this._PaymentForm = value;
					this.SendPropertyChanged("PaymentForm");
					this.OnPaymentFormChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserInputId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long UserInputId
		{
			get
			{
				return this._UserInputId;
			}
			set
			{
				if ((this._UserInputId != value))
				{
					this.OnUserInputIdChanging(value);
					this.SendPropertyChanging();
					this._UserInputId = value;
					this.SendPropertyChanged("UserInputId");
					this.OnUserInputIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike TimeStamp, this is an ordinary nullable VarBinary(8) column. The server does not
		/// generate it, it is not read back after submits, and it plays no part in conflict checks.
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
		/// Money NOT NULL, set independently of the other money columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalSpend", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal TotalSpend
		{
			get
			{
				return this._TotalSpend;
			}
			set
			{
				if ((this._TotalSpend != value))
				{
					this.OnTotalSpendChanging(value);
					this.SendPropertyChanging();
					this._TotalSpend = value;
					this.SendPropertyChanged("TotalSpend");
					this.OnTotalSpendChanged();
				}
			}
		}
		
		/// <summary>
		/// SendDiscountType and SendDiscountStatus are Int NOT NULL and default to 0 on a new
		/// object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendDiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SendDiscountType
		{
			get
			{
				return this._SendDiscountType;
			}
			set
			{
				if ((this._SendDiscountType != value))
				{
					this.OnSendDiscountTypeChanging(value);
					this.SendPropertyChanging();
					this._SendDiscountType = value;
					this.SendPropertyChanged("SendDiscountType");
					this.OnSendDiscountTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; null is stored as NULL, so no minimum-date concern arises unless a
		/// value is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendDiscountDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> SendDiscountDate
		{
			get
			{
				return this._SendDiscountDate;
			}
			set
			{
				if ((this._SendDiscountDate != value))
				{
					this.OnSendDiscountDateChanging(value);
					this.SendPropertyChanging();
					this._SendDiscountDate = value;
					this.SendPropertyChanged("SendDiscountDate");
					this.OnSendDiscountDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendDiscountStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SendDiscountStatus
		{
			get
			{
				return this._SendDiscountStatus;
			}
			set
			{
				if ((this._SendDiscountStatus != value))
				{
					this.OnSendDiscountStatusChanging(value);
					this.SendPropertyChanging();
					this._SendDiscountStatus = value;
					this.SendPropertyChanged("SendDiscountStatus");
					this.OnSendDiscountStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// PrintLastTime and UpdateLastTime are nullable datetime columns and have the same
		/// datetime lower bound as EntDate when they are set.
		/// </summary>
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
					this.OnPrintLastTimeChanging(value);
					this.SendPropertyChanging();
					this._PrintLastTime = value;
					this.SendPropertyChanged("PrintLastTime");
					this.OnPrintLastTimeChanged();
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
					this.OnUpdateLastTimeChanging(value);
					this.SendPropertyChanging();
					this._UpdateLastTime = value;
					this.SendPropertyChanged("UpdateLastTime");
					this.OnUpdateLastTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateLastByUser and DeleteByUser are nullable BigInt columns mapped to long?.
		/// </summary>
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
					this.OnUpdateLastByUserChanging(value);
					this.SendPropertyChanging();
					this._UpdateLastByUser = value;
					this.SendPropertyChanged("UpdateLastByUser");
					this.OnUpdateLastByUserChanged();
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
					this.OnDeleteByUserChanging(value);
					this.SendPropertyChanging();
					this._DeleteByUser = value;
					this.SendPropertyChanged("DeleteByUser");
					this.OnDeleteByUserChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised by every column setter before the field is stored. The LINQ to SQL change tracker
		/// subscribes to it for objects it tracks.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can change how notifications go out. The null check skips
		/// raising when nothing has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name args rather than the property's name.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The names come from string literals in each setter, so renaming a property without its
		/// literal sends the old name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is built on each call because the name differs
				// per property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
