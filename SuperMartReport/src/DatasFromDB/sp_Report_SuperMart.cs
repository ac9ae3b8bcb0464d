#pragma warning disable 1591

namespace SuperMartReport.DatasFromDB {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// One row of a per-branch result. It carries branch identity, item identity and unit, unit and
	/// wholesale prices, a tax type, a quantity and money totals. Amounts are decimal, but Quantity
	/// is a double, so code that multiplies a quantity by a price must convert one side explicitly
	/// first.
	/// </summary>
	public class sp_DoanhThuTheoKhu_BanSiResult
	{
		
		private string _BranchName;
		
		private long _BranchId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		/// <summary>
		/// Nullable because the mapped column allows nulls; readers must check HasValue or use a
		/// default with ?? before doing arithmetic on it.
		/// </summary>
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<int> _TaxType;
		
		/// <summary>
		/// Unlike the nullable Price above, this column is declared NOT NULL, so it maps to a plain
		/// decimal and a row always has a value here.
		/// </summary>
		private decimal _WholePrice;
		
		private System.Nullable<decimal> _TotalWholePrice;
		
		private System.Nullable<decimal> _TaxMoney;
		
		/// <summary>
		/// A Float column maps to double, so a fractional amount such as 2.5 is kept, and it
		/// differs in type from the decimal money fields beside it.
		/// </summary>
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<decimal> _TotalPrice;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create one instance for each row
		/// it reads; the body is empty because the column values are written afterwards.
		/// </summary>
		public sp_DoanhThuTheoKhu_BanSiResult()
		{
		}
		
		/// <summary>
		/// Storage names the private field that the reader writes directly, so filling a row skips
		/// the setter below. CanBeNull=false tells the mapping that this column holds no nulls.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BranchName
		{
			get
			{
				return this._BranchName;
			}
			set
			{
				// The assignment happens only when the new value differs. Since the class raises
				// no change notification, the check just skips a write that would change nothing.
				// String != compares content case-sensitively, so "Kho A" and "kho a" count as
				// different and the second is stored.
				if ((this._BranchName != value))
				{
					this._BranchName = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, so a branch id beyond the int range, such as 3000000000, still
		/// fits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchId", DbType="BigInt NOT NULL")]
		public long BranchId
		{
			get
			{
				return this._BranchId;
			}
			set
			{
				if ((this._BranchId != value))
				{
					this._BranchId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._ItemCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this._ItemName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._Unit = value;
				}
			}
		}
		
		/// <summary>
		/// The DbType text records the column's SQL type; the value that is read is converted to
		/// the property's CLR type, here a nullable decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(0,0)")]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				// The != here is lifted over Nullable. A current null and a new null compare
				// equal, so nothing is written; a null against 12.5m compares unequal, so 12.5m is
				// stored. Decimal equality ignores scale, so if 12.5m is held and 12.50m is set,
				// the two are equal and 12.5m stays as it is.
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}
		
		/// <summary>
		/// An int code with no meaning defined in this class; it is null when the column is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxType", DbType="Int")]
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
					this._TaxType = value;
				}
			}
		}
		
		/// <summary>
		/// Money NOT NULL maps to a plain decimal, so this value is always present, unlike
		/// TotalWholePrice just below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholePrice", DbType="Money NOT NULL")]
		public decimal WholePrice
		{
			get
			{
				return this._WholePrice;
			}
			set
			{
				if ((this._WholePrice != value))
				{
					this._WholePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalWholePrice", DbType="Money")]
		public System.Nullable<decimal> TotalWholePrice
		{
			get
			{
				return this._TotalWholePrice;
			}
			set
			{
				if ((this._TotalWholePrice != value))
				{
					this._TotalWholePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Decimal(0,0)")]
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
					this._TaxMoney = value;
				}
			}
		}
		
		/// <summary>
		/// Float maps to double. Unlike the decimal fields, values such as 0.1 are held in binary
		/// floating point and may not be exact.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				// Double != is true when either side is NaN, so a NaN is written again on each
				// set. Any other value is written only when it changes.
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Decimal(0,0)")]
		public System.Nullable<decimal> TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this._TotalPrice = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable Money total; a row with no discount recorded in the source column reads back
		/// as null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDiscount", DbType="Money")]
		public System.Nullable<decimal> TotalDiscount
		{
			get
			{
				return this._TotalDiscount;
			}
			set
			{
				if ((this._TotalDiscount != value))
				{
					this._TotalDiscount = value;
				}
			}
		}
	}
	
	/// <summary>
	/// One row of a per-item result. It holds item and supplier identity, rate codes, unit and
	/// inventory prices, in-period inbound amounts, and nullable totals for revenue, quantity sold,
	/// cost and margin. Some totals are double (Float columns) and others decimal (Money), so
	/// adding them together needs a cast.
	/// </summary>
	public class sp_LaiLoHangHoaResult
	{
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		/// <summary>
		/// A non-nullable int, whereas VIn further down is nullable, so a row always has VAT but
		/// may lack VIn.
		/// </summary>
		private int _VAT;
		
		private decimal _Price;
		
		private int _ItemType;
		
		private System.Nullable<decimal> _TongVAT;
		
		private decimal _PriceInventory;
		
		/// <summary>
		/// Both inbound fields are Float NOT NULL and map to plain doubles, so they are never null,
		/// even for an item with no inbound activity.
		/// </summary>
		private double _NhapTrongKy_IODetail;
		
		private double _TongTienNhapTrongKy_IODetail;
		
		private System.Nullable<decimal> _TongTienThu;
		
		private System.Nullable<double> _TongSoLuongBanRa;
		
		private decimal _PriceAfterVAT;
		
		private System.Nullable<int> _VIn;
		
		/// <summary>
		/// GiaVon is a nullable Money column, while TongTienVon is a nullable Float. Code that
		/// compares or combines the two has to convert between decimal and double.
		/// </summary>
		private System.Nullable<decimal> _GiaVon;
		
		private System.Nullable<double> _GiaBanBinhQuan;
		
		private System.Nullable<double> _TongTienVon;
		
		private System.Nullable<decimal> _TongTienLai;
		
		/// <summary>
		/// The parameterless constructor lets LINQ to SQL create the row object before writing the
		/// mapped fields through Storage.
		/// </summary>
		public sp_LaiLoHangHoaResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._ItemCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this._ItemName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._Unit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierCode", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255)")]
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
		/// VAT is stored as an int, so a fractional rate cannot be represented in this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Int NOT NULL")]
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
					this._VAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL")]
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
					this._Price = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="Int NOT NULL")]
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
					this._ItemType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongVAT", DbType="Money")]
		public System.Nullable<decimal> TongVAT
		{
			get
			{
				return this._TongVAT;
			}
			set
			{
				if ((this._TongVAT != value))
				{
					this._TongVAT = value;
				}
			}
		}
		
		/// <summary>
		/// Declared Decimal(0,0) NOT NULL, this maps to a plain decimal and is always present.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceInventory", DbType="Decimal(0,0) NOT NULL")]
		public decimal PriceInventory
		{
			get
			{
				return this._PriceInventory;
			}
			set
			{
				if ((this._PriceInventory != value))
				{
					this._PriceInventory = value;
				}
			}
		}
		
		/// <summary>
		/// Storage sends the value straight to _NhapTrongKy_IODetail; the setter runs only when
		/// other code assigns the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NhapTrongKy_IODetail", DbType="Float NOT NULL")]
		public double NhapTrongKy_IODetail
		{
			get
			{
				return this._NhapTrongKy_IODetail;
			}
			set
			{
				if ((this._NhapTrongKy_IODetail != value))
				{
					this._NhapTrongKy_IODetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienNhapTrongKy_IODetail", DbType="Float NOT NULL")]
		public double TongTienNhapTrongKy_IODetail
		{
			get
			{
				return this._TongTienNhapTrongKy_IODetail;
			}
			set
			{
				if ((this._TongTienNhapTrongKy_IODetail != value))
				{
					this._TongTienNhapTrongKy_IODetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienThu", DbType="Money")]
		public System.Nullable<decimal> TongTienThu
		{
			get
			{
				return this._TongTienThu;
			}
			set
			{
				if ((this._TongTienThu != value))
				{
					this._TongTienThu = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable Float total. A null here is distinct from 0, and summing rows with LINQ's Sum
		/// over double? skips nulls.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongSoLuongBanRa", DbType="Float")]
		public System.Nullable<double> TongSoLuongBanRa
		{
			get
			{
				return this._TongSoLuongBanRa;
			}
			set
			{
				if ((this._TongSoLuongBanRa != value))
				{
					this._TongSoLuongBanRa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceAfterVAT", DbType="Money NOT NULL")]
		public decimal PriceAfterVAT
		{
			get
			{
				return this._PriceAfterVAT;
			}
			set
			{
				if ((this._PriceAfterVAT != value))
				{
					this._PriceAfterVAT = value;
				}
			}
		}
		
		/// <summary>
		/// The nullable counterpart of VAT. Checking HasValue separates a missing value from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIn", DbType="Int")]
		public System.Nullable<int> VIn
		{
			get
			{
				return this._VIn;
			}
			set
			{
				if ((this._VIn != value))
				{
					this._VIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiaVon", DbType="Money")]
		public System.Nullable<decimal> GiaVon
		{
			get
			{
				return this._GiaVon;
			}
			set
			{
				if ((this._GiaVon != value))
				{
					this._GiaVon = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiaBanBinhQuan", DbType="Float")]
		public System.Nullable<double> GiaBanBinhQuan
		{
			get
			{
				return this._GiaBanBinhQuan;
			}
			set
			{
				if ((this._GiaBanBinhQuan != value))
				{
					this._GiaBanBinhQuan = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienVon", DbType="Float")]
		public System.Nullable<double> TongTienVon
		{
			get
			{
				return this._TongTienVon;
			}
			set
			{
				if ((this._TongTienVon != value))
				{
					this._TongTienVon = value;
				}
			}
		}
		
		/// <summary>
		/// The last mapped column of this row. A nullable Money total that reads back as null
		/// whenever the source column is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienLai", DbType="Money")]
		public System.Nullable<decimal> TongTienLai
		{
			get
			{
				return this._TongTienLai;
			}
			set
			{
				if ((this._TongTienLai != value))
				{
					this._TongTienLai = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Has the same members as sp_LaiLoHangHoaResult with two differences. A nullable VOut replaces
	/// the non-nullable VAT. TongVAT and TongTienThu are declared Decimal(0,0) instead of Money,
	/// yet their C# types stay nullable decimal. Code that handles both classes must read VOut here
	/// and VAT there, and must allow for VOut being null.
	/// </summary>
	public class sp_LaiLoHangHoa_BanSiResult
	{
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		/// <summary>
		/// Nullable, unlike the int VAT in the other per-item classes, so a missing value comes
		/// through as null rather than 0.
		/// </summary>
		private System.Nullable<int> _VOut;
		
		private decimal _Price;
		
		private int _ItemType;
		
		private System.Nullable<decimal> _TongVAT;
		
		private decimal _PriceInventory;
		
		private double _NhapTrongKy_IODetail;
		
		private double _TongTienNhapTrongKy_IODetail;
		
		private System.Nullable<decimal> _TongTienThu;
		
		private System.Nullable<double> _TongSoLuongBanRa;
		
		private decimal _PriceAfterVAT;
		
		private System.Nullable<int> _VIn;
		
		private System.Nullable<decimal> _GiaVon;
		
		private System.Nullable<double> _GiaBanBinhQuan;
		
		private System.Nullable<double> _TongTienVon;
		
		private System.Nullable<decimal> _TongTienLai;
		
		/// <summary>
		/// The parameterless constructor is required so LINQ to SQL can create one object per row.
		/// </summary>
		public sp_LaiLoHangHoa_BanSiResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._ItemCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this._ItemName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._Unit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierCode", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(255)")]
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
		/// Maps an Int column that allows nulls; the setter writes only when the lifted comparison
		/// finds a change, so setting null over null is skipped.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VOut", DbType="Int")]
		public System.Nullable<int> VOut
		{
			get
			{
				return this._VOut;
			}
			set
			{
				if ((this._VOut != value))
				{
					this._VOut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL")]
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
					this._Price = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="Int NOT NULL")]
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
					this._ItemType = value;
				}
			}
		}
		
		/// <summary>
		/// The DbType differs from the Money declaration of the same name in sp_LaiLoHangHoaResult,
		/// but both properties are decimal? in C#, so consuming code treats them alike.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongVAT", DbType="Decimal(0,0)")]
		public System.Nullable<decimal> TongVAT
		{
			get
			{
				return this._TongVAT;
			}
			set
			{
				if ((this._TongVAT != value))
				{
					this._TongVAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceInventory", DbType="Decimal(0,0) NOT NULL")]
		public decimal PriceInventory
		{
			get
			{
				return this._PriceInventory;
			}
			set
			{
				if ((this._PriceInventory != value))
				{
					this._PriceInventory = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NhapTrongKy_IODetail", DbType="Float NOT NULL")]
		public double NhapTrongKy_IODetail
		{
			get
			{
				return this._NhapTrongKy_IODetail;
			}
			set
			{
				if ((this._NhapTrongKy_IODetail != value))
				{
					this._NhapTrongKy_IODetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienNhapTrongKy_IODetail", DbType="Float NOT NULL")]
		public double TongTienNhapTrongKy_IODetail
		{
			get
			{
				return this._TongTienNhapTrongKy_IODetail;
			}
			set
			{
				if ((this._TongTienNhapTrongKy_IODetail != value))
				{
					this._TongTienNhapTrongKy_IODetail = value;
				}
			}
		}
		
		/// <summary>
		/// Declared Decimal(0,0) here and Money in the other per-item classes; the CLR type is
		/// nullable decimal in each.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienThu", DbType="Decimal(0,0)")]
		public System.Nullable<decimal> TongTienThu
		{
			get
			{
				return this._TongTienThu;
			}
			set
			{
				if ((this._TongTienThu != value))
				{
					this._TongTienThu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongSoLuongBanRa", DbType="Float")]
		public System.Nullable<double> TongSoLuongBanRa
		{
			get
			{
				return this._TongSoLuongBanRa;
			}
			set
			{
				if ((this._TongSoLuongBanRa != value))
				{
					this._TongSoLuongBanRa = value;
				}
			}
		}
		
		/// <summary>
		/// Money NOT NULL, so this price is always present. It can be read directly, with no null
		/// check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceAfterVAT", DbType="Money NOT NULL")]
		public decimal PriceAfterVAT
		{
			get
			{
				return this._PriceAfterVAT;
			}
			set
			{
				if ((this._PriceAfterVAT != value))
				{
					this._PriceAfterVAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIn", DbType="Int")]
		public System.Nullable<int> VIn
		{
			get
			{
				return this._VIn;
			}
			set
			{
				if ((this._VIn != value))
				{
					this._VIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiaVon", DbType="Money")]
		public System.Nullable<decimal> GiaVon
		{
			get
			{
				return this._GiaVon;
			}
			set
			{
				if ((this._GiaVon != value))
				{
					this._GiaVon = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiaBanBinhQuan", DbType="Float")]
		public System.Nullable<double> GiaBanBinhQuan
		{
			get
			{
				return this._GiaBanBinhQuan;
			}
			set
			{
				if ((this._GiaBanBinhQuan != value))
				{
					this._GiaBanBinhQuan = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable double, while GiaVon is a nullable decimal. Comparing them needs an explicit
		/// conversion, for example (double?)GiaVon.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienVon", DbType="Float")]
		public System.Nullable<double> TongTienVon
		{
			get
			{
				return this._TongTienVon;
			}
			set
			{
				if ((this._TongTienVon != value))
				{
					this._TongTienVon = value;
				}
			}
		}
		
		/// <summary>
		/// The final mapped total of this class; null propagates through lifted arithmetic, so
		/// TongTienLai + 5m stays null when no value was read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienLai", DbType="Money")]
		public System.Nullable<decimal> TongTienLai
		{
			get
			{
				return this._TongTienLai;
			}
			set
			{
				if ((this._TongTienLai != value))
				{
					this._TongTienLai = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Has the same members and C# types as sp_LaiLoHangHoaResult. The difference is that
	/// SupplierCode is NVarChar(50) NOT NULL and SupplierName is NOT NULL, both with
	/// CanBeNull=false. Here each row is expected to carry a supplier, while the other per-item
	/// classes allow it to be missing.
	/// </summary>
	public class sp_LaiLoHangHoaCustomerResult
	{
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		private int _VAT;
		
		private decimal _Price;
		
		private int _ItemType;
		
		private System.Nullable<decimal> _TongVAT;
		
		private decimal _PriceInventory;
		
		private double _NhapTrongKy_IODetail;
		
		private double _TongTienNhapTrongKy_IODetail;
		
		private System.Nullable<decimal> _TongTienThu;
		
		private System.Nullable<double> _TongSoLuongBanRa;
		
		private decimal _PriceAfterVAT;
		
		private System.Nullable<int> _VIn;
		
		private System.Nullable<decimal> _GiaVon;
		
		private System.Nullable<double> _GiaBanBinhQuan;
		
		private System.Nullable<double> _TongTienVon;
		
		private System.Nullable<decimal> _TongTienLai;
		
		/// <summary>
		/// LINQ to SQL uses this parameterless constructor before it writes the mapped fields of
		/// each row.
		/// </summary>
		public sp_LaiLoHangHoaCustomerResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._ItemCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this._ItemName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._Unit = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL mark the supplier code as required, and its length is 50
		/// instead of the 255 used for the same property in the other per-item classes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Also marked required, so code reading this class can use SupplierName without the null
		/// check the other per-item classes call for.
		/// </summary>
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
		/// The same non-nullable int as in sp_LaiLoHangHoaResult, so code shared between those two
		/// classes can read VAT the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Int NOT NULL")]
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
					this._VAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL")]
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
					this._Price = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="Int NOT NULL")]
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
					this._ItemType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongVAT", DbType="Money")]
		public System.Nullable<decimal> TongVAT
		{
			get
			{
				return this._TongVAT;
			}
			set
			{
				if ((this._TongVAT != value))
				{
					this._TongVAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceInventory", DbType="Decimal(0,0) NOT NULL")]
		public decimal PriceInventory
		{
			get
			{
				return this._PriceInventory;
			}
			set
			{
				if ((this._PriceInventory != value))
				{
					this._PriceInventory = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NhapTrongKy_IODetail", DbType="Float NOT NULL")]
		public double NhapTrongKy_IODetail
		{
			get
			{
				return this._NhapTrongKy_IODetail;
			}
			set
			{
				if ((this._NhapTrongKy_IODetail != value))
				{
					this._NhapTrongKy_IODetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienNhapTrongKy_IODetail", DbType="Float NOT NULL")]
		public double TongTienNhapTrongKy_IODetail
		{
			get
			{
				return this._TongTienNhapTrongKy_IODetail;
			}
			set
			{
				if ((this._TongTienNhapTrongKy_IODetail != value))
				{
					this._TongTienNhapTrongKy_IODetail = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienThu", DbType="Money")]
		public System.Nullable<decimal> TongTienThu
		{
			get
			{
				return this._TongTienThu;
			}
			set
			{
				if ((this._TongTienThu != value))
				{
					this._TongTienThu = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable Float quantity total; a null stays distinct from 0 for an item that has no
		/// value in the source column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongSoLuongBanRa", DbType="Float")]
		public System.Nullable<double> TongSoLuongBanRa
		{
			get
			{
				return this._TongSoLuongBanRa;
			}
			set
			{
				if ((this._TongSoLuongBanRa != value))
				{
					this._TongSoLuongBanRa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceAfterVAT", DbType="Money NOT NULL")]
		public decimal PriceAfterVAT
		{
			get
			{
				return this._PriceAfterVAT;
			}
			set
			{
				if ((this._PriceAfterVAT != value))
				{
					this._PriceAfterVAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIn", DbType="Int")]
		public System.Nullable<int> VIn
		{
			get
			{
				return this._VIn;
			}
			set
			{
				if ((this._VIn != value))
				{
					this._VIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiaVon", DbType="Money")]
		public System.Nullable<decimal> GiaVon
		{
			get
			{
				return this._GiaVon;
			}
			set
			{
				if ((this._GiaVon != value))
				{
					this._GiaVon = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiaBanBinhQuan", DbType="Float")]
		public System.Nullable<double> GiaBanBinhQuan
		{
			get
			{
				return this._GiaBanBinhQuan;
			}
			set
			{
				if ((this._GiaBanBinhQuan != value))
				{
					this._GiaBanBinhQuan = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienVon", DbType="Float")]
		public System.Nullable<double> TongTienVon
		{
			get
			{
				return this._TongTienVon;
			}
			set
			{
				if ((this._TongTienVon != value))
				{
					this._TongTienVon = value;
				}
			}
		}
		
		/// <summary>
		/// The last column of the last class. A nullable Money total, null whenever the source
		/// column is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongTienLai", DbType="Money")]
		public System.Nullable<decimal> TongTienLai
		{
			get
			{
				return this._TongTienLai;
			}
			set
			{
				if ((this._TongTienLai != value))
				{
					this._TongTienLai = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
