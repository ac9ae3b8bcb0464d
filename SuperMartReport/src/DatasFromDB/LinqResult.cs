/*
 * Holds result rows for five stored-procedure calls, each class declaring one field per column.
 * The fields are reached through LINQ to SQL ColumnAttribute mappings. The mapping names a private
 * Storage field for every property, so rows read from the database are written straight into those
 * fields. The public properties are only for code that reads or edits a row after it has been
 * built. The properties hold no shared state and have no required call order. Each setter only
 * copies the value into its field when it differs, and raises no notification.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace SuperMartReport.DatasFromDB
{
	public partial class sp_NhatKyThuChiResult
	{

		/// <summary>
		/// Backing field for the date column; LINQ to SQL fills it directly because the attribute
		/// below names it as Storage.
		/// </summary>
		private System.DateTime _date;

		private decimal _Money;

		private string _Number;

		private string _SupCusName;

		private string _Note;

		private string _AccountDebt;

		/// <summary>
		/// A public parameterless constructor is needed so LINQ to SQL can create an empty row
		/// before it fills the storage fields. It sets nothing, so string fields stay null and
		/// numeric fields stay zero until the row is populated.
		/// </summary>
		public sp_NhatKyThuChiResult()
		{
		}

		/// <summary>
		/// Storage="_date" makes materialization bypass the setter. The column is declared NOT
		/// NULL, which matches the non-nullable DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", DbType="DateTime NOT NULL")]
		public System.DateTime date
		{
			get
			{
				return this._date;
			}
			set
			{
				// Assigning a value equal to the current one leaves the field untouched. Because
				// no change event follows, this check has no other visible effect.
				if ((this._date != value))
				{
					this._date = value;
				}
			}
		}

		/// <summary>
		/// A SQL Server money column has four decimal places, and every such value fits in a C#
		/// decimal, so this property needs no rounding or range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Money", DbType="Money NOT NULL")]
		public decimal Money
		{
			get
			{
				return this._Money;
			}
			set
			{
				if ((this._Money != value))
				{
					this._Money = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull=false records that the column is non-null. The setter itself still accepts
		/// null, and it does not enforce the NVarChar(50) length limit either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				// For strings, != compares content, not reference. Setting "A1" over an existing
				// "A1" built elsewhere therefore skips the assignment.
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupCusName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string SupCusName
		{
			get
			{
				return this._SupCusName;
			}
			set
			{
				if ((this._SupCusName != value))
				{
					this._SupCusName = value;
				}
			}
		}

		/// <summary>
		/// This mapping declares NVarChar(50), while the Note columns in the other result classes
		/// here are declared NVarChar(500) or NVarChar(255).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// A non-null string column, mapped the same way as Number and Note above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountDebt", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string AccountDebt
		{
			get
			{
				return this._AccountDebt;
			}
			set
			{
				if ((this._AccountDebt != value))
				{
					this._AccountDebt = value;
				}
			}
		}
	}

	public partial class sp_MoneyFundResult
	{

		/// <summary>
		/// Fields of the second result shape. Each one is filled by LINQ to SQL through the Storage
		/// name in its property's attribute.
		/// </summary>
		private string _IONumber;

		private System.DateTime _EntDate;

		private string _SupplierName;

		private string _Note;

		private decimal _ThuMoney;

		private decimal _ChiMoney;

		/// <summary>
		/// Parameterless constructor for LINQ to SQL materialization. No field is initialised here.
		/// </summary>
		public sp_MoneyFundResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		/// A non-null DateTime column, written directly into _EntDate when a row is read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this._SupplierName = value;
				}
			}
		}

		/// <summary>
		/// Note here is declared as NVarChar(500), wider than the Note in the first class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// ThuMoney and ChiMoney are separate non-null money columns, so every row carries both
		/// amounts. A row with only one side used would hold 0 in the other, not null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThuMoney", DbType="Money NOT NULL")]
		public decimal ThuMoney
		{
			get
			{
				return this._ThuMoney;
			}
			set
			{
				if ((this._ThuMoney != value))
				{
					this._ThuMoney = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChiMoney", DbType="Money NOT NULL")]
		public decimal ChiMoney
		{
			get
			{
				return this._ChiMoney;
			}
			set
			{
				if ((this._ChiMoney != value))
				{
					this._ChiMoney = value;
				}
			}
		}
	}

	public partial class sp_GetCongNoKHChiTietResult
	{

		/// <summary>
		/// The BigInt column maps to long. Its default of 0 remains only if the row is built by
		/// hand rather than read from the database.
		/// </summary>
		private long _SupplierId;

		private string _SupplierCode;

		private string _SupplierName;

		private System.DateTime _EntDate;

		private string _IONumber;

		private decimal _Debit;

		private decimal _Credit;

		private string _Note;

		/// <summary>
		/// BeginDebit and BeginCredit are repeated on every detail row as plain columns. Nothing in
		/// this class computes or checks them against Debit and Credit.
		/// </summary>
		private decimal _BeginDebit;

		private decimal _BeginCredit;

		/// <summary>
		/// Parameterless constructor used when LINQ to SQL materializes each detail row.
		/// </summary>
		public sp_GetCongNoKHChiTietResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="BigInt NOT NULL")]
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
					this._SupplierId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string SupplierCode
		{
			get
			{
				return this._SupplierCode;
			}
			set
			{
				if ((this._SupplierCode != value))
				{
					this._SupplierCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this._SupplierName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		/// Debit and Credit are both non-null money columns on the same row. Any netting between
		/// them is left to the code that reads the rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Debit", DbType="Money NOT NULL")]
		public decimal Debit
		{
			get
			{
				return this._Debit;
			}
			set
			{
				if ((this._Debit != value))
				{
					this._Debit = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="Money NOT NULL")]
		public decimal Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				if ((this._Credit != value))
				{
					this._Credit = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// Non-null money column, filled directly into _BeginDebit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeginDebit", DbType="Money NOT NULL")]
		public decimal BeginDebit
		{
			get
			{
				return this._BeginDebit;
			}
			set
			{
				if ((this._BeginDebit != value))
				{
					this._BeginDebit = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeginCredit", DbType="Money NOT NULL")]
		public decimal BeginCredit
		{
			get
			{
				return this._BeginCredit;
			}
			set
			{
				if ((this._BeginCredit != value))
				{
					this._BeginCredit = value;
				}
			}
		}
	}

	public partial class sp_GetCongNoNCCChiTietResult
	{

		/// <summary>
		/// The fields of this class match the previous class column for column: same names, same
		/// types and same DbType declarations.
		/// </summary>
		private long _SupplierId;

		private string _SupplierCode;

		private string _SupplierName;

		private System.DateTime _EntDate;

		private string _IONumber;

		private decimal _Debit;

		private decimal _Credit;

		private string _Note;

		private decimal _BeginDebit;

		private decimal _BeginCredit;

		/// <summary>
		/// Parameterless constructor for LINQ to SQL materialization.
		/// </summary>
		public sp_GetCongNoNCCChiTietResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="BigInt NOT NULL")]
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
					this._SupplierId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string SupplierCode
		{
			get
			{
				return this._SupplierCode;
			}
			set
			{
				if ((this._SupplierCode != value))
				{
					this._SupplierCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string SupplierName
		{
			get
			{
				return this._SupplierName;
			}
			set
			{
				if ((this._SupplierName != value))
				{
					this._SupplierName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		/// Same non-null money mapping as Debit in the previous class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Debit", DbType="Money NOT NULL")]
		public decimal Debit
		{
			get
			{
				return this._Debit;
			}
			set
			{
				if ((this._Debit != value))
				{
					this._Debit = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="Money NOT NULL")]
		public decimal Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				if ((this._Credit != value))
				{
					this._Credit = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeginDebit", DbType="Money NOT NULL")]
		public decimal BeginDebit
		{
			get
			{
				return this._BeginDebit;
			}
			set
			{
				if ((this._BeginDebit != value))
				{
					this._BeginDebit = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeginCredit", DbType="Money NOT NULL")]
		public decimal BeginCredit
		{
			get
			{
				return this._BeginCredit;
			}
			set
			{
				if ((this._BeginCredit != value))
				{
					this._BeginCredit = value;
				}
			}
		}
	}

	public partial class sp_GetChangeStockResult
	{
		/// <summary>
		/// The BigInt identifier column maps to long.
		/// </summary>
		private long _ChangeStockId;

		private System.DateTime _Entdate;

		private string _EntNumber;

		private decimal _TotalMoney;

		private string _Note;

		private string _UserSend;

		private string _UserReceive;

		private string _StockSource;

		private string _StockTarget;

		private bool _StatusReceive;

		private bool _StatusSend;

		/// <summary>
		/// Parameterless constructor for LINQ to SQL. Nullable string columns stay null if the
		/// result has no value for them.
		/// </summary>
		public sp_GetChangeStockResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeStockId", DbType="BigInt NOT NULL")]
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
					this._ChangeStockId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Entdate", DbType="DateTime NOT NULL")]
		public System.DateTime Entdate
		{
			get
			{
				return this._Entdate;
			}
			set
			{
				if ((this._Entdate != value))
				{
					this._Entdate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._EntNumber = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// This column has no NOT NULL and no CanBeNull=false, so UserSend can be null on a
		/// materialized row. Callers must check for null before using it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserSend", DbType="NVarChar(50)")]
		public string UserSend
		{
			get
			{
				return this._UserSend;
			}
			set
			{
				if ((this._UserSend != value))
				{
					this._UserSend = value;
				}
			}
		}

		/// <summary>
		/// UserReceive is nullable in the same way as UserSend.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserReceive", DbType="NVarChar(50)")]
		public string UserReceive
		{
			get
			{
				return this._UserReceive;
			}
			set
			{
				if ((this._UserReceive != value))
				{
					this._UserReceive = value;
				}
			}
		}

		/// <summary>
		/// StockSource and StockTarget are nullable NVarChar(255) columns, unlike the non-null
		/// string columns elsewhere in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockSource", DbType="NVarChar(255)")]
		public string StockSource
		{
			get
			{
				return this._StockSource;
			}
			set
			{
				if ((this._StockSource != value))
				{
					this._StockSource = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockTarget", DbType="NVarChar(255)")]
		public string StockTarget
		{
			get
			{
				return this._StockTarget;
			}
			set
			{
				if ((this._StockTarget != value))
				{
					this._StockTarget = value;
				}
			}
		}

		/// <summary>
		/// The non-null Bit column maps to a plain bool, so false means the stored bit was 0, never
		/// a missing value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusReceive", DbType="Bit NOT NULL")]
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
					this._StatusReceive = value;
				}
			}
		}

		/// <summary>
		/// Same non-null Bit-to-bool mapping as StatusReceive.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusSend", DbType="Bit NOT NULL")]
		public bool StatusSend
		{
			get
			{
				return this._StatusSend;
			}
			set
			{
				// As in every setter here, equal values skip the write and no notification is
				// raised.
				if ((this._StatusSend != value))
				{
					this._StatusSend = value;
				}
			}
		}
	}
}
