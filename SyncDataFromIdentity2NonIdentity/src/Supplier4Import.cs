/*
 * Maps rows of dbo.SupplierImport's table, dbo.Supplier4Import, to a LINQ to SQL entity in which
 * each property wraps one private field and carries that column's SQL type, nullability and
 * update-check rule. The class raises no change notifications. A DataContext that tracks it
 * therefore has to keep its own copy of the values it read in order to spot changes. No member is
 * marked IsPrimaryKey, and LINQ to SQL refuses to insert, update or delete through a mapping that
 * has no key. Through this class the table can be queried but not written.
 */
using System.Data.SqlClient;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	/// <summary>
	/// The table comes from the Name given here. Each column is matched by its property name, since
	/// no ColumnAttribute below sets a Name of its own.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Supplier4Import")]
	public class Supplier4Import 
	{
		
		/// <summary>
		/// Each field is the Storage named in a ColumnAttribute below. When LINQ to SQL
		/// materializes a row it writes these fields directly instead of going through the setters.
		/// </summary>
		private long _SupplierId;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		private string _SupplierShortName;
		
		private string _SupplierEmployerName;
		
		private string _Address;
		
		private string _TaxCode;
		
		private string _Phone;
		
		private string _Fax;
		
		private string _Email;
		
		private string _AccountBank;
		
		private string _Bank;
		
		/// <summary>
		/// Stays 0 until it is set or filled from a row, because int has no null to show a missing
		/// value.
		/// </summary>
		private int _TypeId;
		
		private string _AccDebit;
		
		/// <summary>
		/// Default 0 until set. The money column it maps to keeps only four decimal places.
		/// </summary>
		private decimal _DebtNorm;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		/// <summary>
		/// Filled only from the database, since the column it maps to is generated there.
		/// </summary>
		private global::System.Data.Linq.Binary _TimeStamp;
		
		private global::System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		public Supplier4Import()
		{
		}
		
		/// <summary>
		/// The DbType says IDENTITY, but IsDbGenerated is not set. AutoSync.Always asks LINQ to SQL
		/// to read the column back after every submitted insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public long SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				// The inequality test makes assigning the same value again a no-op. Every setter
				// in this class follows this pattern, and nothing else happens on a change.
				if ((this._SupplierId != value))
				{
					this._SupplierId = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false together with NOT NULL means null is not a valid stored value. The same
		/// holds for every string column here declared NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierShortName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string SupplierShortName
		{
			get
			{
				return this._SupplierShortName;
			}
			set
			{
				if ((this._SupplierShortName != value))
				{
					this._SupplierShortName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierEmployerName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string SupplierEmployerName
		{
			get
			{
				return this._SupplierEmployerName;
			}
			set
			{
				if ((this._SupplierEmployerName != value))
				{
					this._SupplierEmployerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					this._Address = value;
				}
			}
		}
		
		/// <summary>
		/// TaxCode is declared without NOT NULL, so null is a valid stored value here, unlike in
		/// the NOT NULL columns around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCode", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					this._TaxCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					this._Phone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					this._Fax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this._Email = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountBank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string AccountBank
		{
			get
			{
				return this._AccountBank;
			}
			set
			{
				if ((this._AccountBank != value))
				{
					this._AccountBank = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					this._Bank = value;
				}
			}
		}
		
		/// <summary>
		/// TypeId is a NOT NULL int. The C# type cannot hold null anyway, so a row read from the
		/// table always yields a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="Int NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public int TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				if ((this._TypeId != value))
				{
					this._TypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccDebit", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string AccDebit
		{
			get
			{
				return this._AccDebit;
			}
			set
			{
				if ((this._AccDebit != value))
				{
					this._AccDebit = value;
				}
			}
		}
		
		/// <summary>
		/// The money type keeps four decimal places. A value such as 12.34567 therefore does not
		/// come back unchanged after a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebtNorm", DbType="Money NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal DebtNorm
		{
			get
			{
				return this._DebtNorm;
			}
			set
			{
				if ((this._DebtNorm != value))
				{
					this._DebtNorm = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// Both bit columns are NOT NULL and map to plain bools, so each read yields true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					this._InValid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
					this._Disable = value;
				}
			}
		}
		
		/// <summary>
		/// SQL Server writes a new rowversion on every insert and update of the row. IsDbGenerated
		/// keeps LINQ to SQL from ever sending a value, and AutoSync.Always reads the new one back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				if ((this._TimeStamp != value))
				{
					this._TimeStamp = value;
				}
			}
		}
		
		/// <summary>
		/// A plain, nullable eight-byte binary column, the same width as the rowversion above.
		/// Unlike TimeStamp, its value comes from whatever is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public global::System.Data.Linq.Binary TimeStampCode
		{
			get
			{
				return this._TimeStampCode;
			}
			set
			{
				// Binary overloads != to compare contents. Assigning a Binary with the same bytes
				// therefore counts as no change.
				if ((this._TimeStampCode != value))
				{
					this._TimeStampCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		
		/// <summary>
		/// Like ClientCode, this text column accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
	}
}
