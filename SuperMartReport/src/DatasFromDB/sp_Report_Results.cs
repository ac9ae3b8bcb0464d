#pragma warning disable 1591

namespace SuperMartReport.DatasFromDB {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	public partial class sp_DoanhThuTheoNCCResult
	{
		
		/// <summary>
		/// Only SupplierId and SupplierName are non-nullable in this row. A null in a non-nullable
		/// value-type column makes LINQ to SQL throw while reading the row instead of giving 0.
		/// </summary>
		private long _SupplierId;
		
		private string _SupplierName;
		
		/// <summary>
		/// All totals here are nullable, and lifted arithmetic yields null if any operand is null.
		/// Example: TotalPrice 200 plus a null TaxMoney gives null, not 200, so use
		/// GetValueOrDefault where a number is needed.
		/// </summary>
		private System.Nullable<decimal> _TotalPrice;
		
		private System.Nullable<decimal> _TotalWholePrice;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		private System.Nullable<double> _Quantity;
		
		public sp_DoanhThuTheoNCCResult()
		{
		}
		
		/// <summary>
		/// With no Name given, the attribute matches the result column by the member name. Storage
		/// makes the materializer write _SupplierId directly, without running this setter. Renaming
		/// the property, or the field without its Storage string, breaks the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="BigInt NOT NULL")]
		public long SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				// The inequality test only skips storing an equal value. Nothing else reacts to a
				// change, here or in any other setter of these rows.
				if ((this._SupplierId != value))
				{
					this._SupplierId = value;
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
				// String != compares contents, so an equal string held in another instance is not
				// stored again.
				if ((this._SupplierName != value))
				{
					this._SupplierName = value;
				}
			}
		}
		
		/// <summary>
		/// Money columns hold four decimal places and map to decimal exactly, for example 12.3456.
		/// A null stays null rather than becoming 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money")]
		public System.Nullable<decimal> TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				// The lifted != treats null and a value as different and two nulls as equal.
				// Setting null to 0 stores the 0, while setting null to null does not.
				if ((this._TotalPrice != value))
				{
					this._TotalPrice = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Money")]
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
		
		/// <summary>
		/// Float columns map to double, while the totals beside them are decimal. Mixing them needs
		/// an explicit cast such as (decimal)Quantity.Value, which throws when Quantity is null.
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
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
	}
	
	public partial class sp_SumaryServiceResult
	{
		
		/// <summary>
		/// Every string member here is declared NOT NULL, while Quantity and TotalPrice may be
		/// null.
		/// </summary>
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		/// <summary>
		/// Enumerable.Sum over double? or decimal? skips nulls. Example: TotalPrice values 100,
		/// null and 50 sum to 150, and an all-null or empty set sums to 0.
		/// </summary>
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<decimal> _TotalPrice;
		
		public sp_SumaryServiceResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money")]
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
	}
	
	public partial class sp_GetCongNoKHResult
	{
		
		/// <summary>
		/// This row has the same members as sp_GetCongNoNCCResult, but the two are separate types,
		/// so a list of one cannot hold the other.
		/// </summary>
		private long _SupplierId;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		/// <summary>
		/// EndDebit and EndCredit are kept apart and are both nullable. Example: EndDebit 0 and
		/// EndCredit 50 give a net EndDebit - EndCredit of -50, but a null on either side makes the
		/// net null.
		/// </summary>
		private System.Nullable<decimal> _EndDebit;
		
		private System.Nullable<decimal> _EndCredit;
		
		public sp_GetCongNoKHResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDebit", DbType="Money")]
		public System.Nullable<decimal> EndDebit
		{
			get
			{
				return this._EndDebit;
			}
			set
			{
				if ((this._EndDebit != value))
				{
					this._EndDebit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndCredit", DbType="Money")]
		public System.Nullable<decimal> EndCredit
		{
			get
			{
				return this._EndCredit;
			}
			set
			{
				if ((this._EndCredit != value))
				{
					this._EndCredit = value;
				}
			}
		}
	}
	
	public partial class sp_GetCongNoNCCResult
	{
		
		/// <summary>
		/// This row has the same members as sp_GetCongNoKHResult, but as a separate type.
		/// </summary>
		private long _SupplierId;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		private System.Nullable<decimal> _EndDebit;
		
		private System.Nullable<decimal> _EndCredit;
		
		public sp_GetCongNoNCCResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDebit", DbType="Money")]
		public System.Nullable<decimal> EndDebit
		{
			get
			{
				return this._EndDebit;
			}
			set
			{
				if ((this._EndDebit != value))
				{
					this._EndDebit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndCredit", DbType="Money")]
		public System.Nullable<decimal> EndCredit
		{
			get
			{
				return this._EndCredit;
			}
			set
			{
				if ((this._EndCredit != value))
				{
					this._EndCredit = value;
				}
			}
		}
	}
	
	public partial class sp_LaiLoHangHoaCustomer_BanSiResult
	{
		
		/// <summary>
		/// Member types in this row differ from column to column. Prices and PriceInventory are
		/// non-null decimal, quantities and some totals are double, and other totals are decimal?.
		/// Check each member's type before combining two of them.
		/// </summary>
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		private System.Nullable<int> _VOut;
		
		/// <summary>
		/// Price and PriceAfterVAT are non-nullable, so a null from the procedure makes reading the
		/// row throw rather than giving 0.
		/// </summary>
		private decimal _Price;
		
		private int _ItemType;
		
		private System.Nullable<decimal> _TongVAT;
		
		private decimal _PriceInventory;
		
		/// <summary>
		/// Both _IODetail members come from Float NOT NULL columns. The amount is therefore a
		/// double even though the money members around it are decimal, and a null for either makes
		/// reading the row throw.
		/// </summary>
		private double _NhapTrongKy_IODetail;
		
		private double _TongTienNhapTrongKy_IODetail;
		
		private System.Nullable<decimal> _TongTienThu;
		
		private System.Nullable<double> _TongSoLuongBanRa;
		
		private decimal _PriceAfterVAT;
		
		/// <summary>
		/// VIn, like VOut, is int?. Code that needs a number must choose what a null stands for,
		/// since GetValueOrDefault gives 0.
		/// </summary>
		private System.Nullable<int> _VIn;
		
		private System.Nullable<decimal> _GiaVon;
		
		/// <summary>
		/// GiaBanBinhQuan is a double?, so it cannot be compared with Price or GiaVon without a
		/// cast, and .Value throws when it is null.
		/// </summary>
		private System.Nullable<double> _GiaBanBinhQuan;
		
		/// <summary>
		/// TongTienVon is double? while TongTienLai is decimal?. Subtracting or comparing them
		/// needs a cast on one side, and a double keeps only about 15 to 17 significant digits, so
		/// large amounts can differ in the last places.
		/// </summary>
		private System.Nullable<double> _TongTienVon;
		
		private System.Nullable<decimal> _TongTienLai;
		
		public sp_LaiLoHangHoaCustomer_BanSiResult()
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
		/// VOut takes the place of the VAT column in the other two profit rows and is nullable. A
		/// missing rate therefore arrives as null rather than 0.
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
		
		/// <summary>
		/// ItemType is a plain int read as it stands. No meaning is attached to its values in this
		/// row.
		/// </summary>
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
		/// In this row TongVAT and TongTienThu carry DbType Decimal(0,0), where the other profit
		/// rows use Money. Both still surface as decimal?, so callers see the same CLR type either
		/// way.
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
	
	public partial class sp_LaiLoTungNgayResult
	{
		
		/// <summary>
		/// Every member is nullable, including EntDate. LaiLoTungNgay.Date is a non-nullable
		/// DateTime, so a row with a null EntDate needs a decision before it can be placed on a
		/// day.
		/// </summary>
		private System.Nullable<System.DateTime> _EntDate;
		
		/// <summary>
		/// Summed with Enumerable.Sum, null amounts count as nothing. Example: TongTienThu values
		/// 300, null and 200 give 500 for the day.
		/// </summary>
		private System.Nullable<decimal> _TongGiaVon;
		
		private System.Nullable<decimal> _TongTienThu;
		
		private System.Nullable<decimal> _TongVAT;
		
		public sp_LaiLoTungNgayResult()
		{
		}
		
		/// <summary>
		/// SQL datetime values are stored in steps of .000, .003 and .007 seconds and arrive with
		/// DateTimeKind.Unspecified. Group by EntDate.Value.Date rather than comparing full
		/// timestamps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EntDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongGiaVon", DbType="Money")]
		public System.Nullable<decimal> TongGiaVon
		{
			get
			{
				return this._TongGiaVon;
			}
			set
			{
				if ((this._TongGiaVon != value))
				{
					this._TongGiaVon = value;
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
	}
	
	public partial class sp_LaiLoTungNgay_BanSiResult
	{
		
		/// <summary>
		/// Columns match sp_LaiLoTungNgayResult one for one, but this is a separate type.
		/// LaiLoTungNgay therefore keeps one array of each, and neither array can hold the other's
		/// rows.
		/// </summary>
		private System.Nullable<System.DateTime> _EntDate;
		
		private System.Nullable<decimal> _TongGiaVon;
		
		private System.Nullable<decimal> _TongTienThu;
		
		private System.Nullable<decimal> _TongVAT;
		
		public sp_LaiLoTungNgay_BanSiResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EntDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TongGiaVon", DbType="Money")]
		public System.Nullable<decimal> TongGiaVon
		{
			get
			{
				return this._TongGiaVon;
			}
			set
			{
				if ((this._TongGiaVon != value))
				{
					this._TongGiaVon = value;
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
	}
	
	public partial class sp_GetIODetail_Monitor_DistancePlanQuantityResult
	{
		
		/// <summary>
		/// PlanQuantity and Quantity are both non-null doubles. Example: PlanQuantity 10 and
		/// Quantity 7.5 differ by 2.5, but sums such as 0.1 + 0.2 do not compare equal to 0.3, so
		/// compare with a tolerance.
		/// </summary>
		private string _IONumber;
		
		private System.DateTime _EntDate;
		
		private string _SupplierName;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private double _PlanQuantity;
		
		private double _Quantity;
		
		private string _MonitorStatusText;
		
		private string _Note;
		
		public sp_GetIODetail_Monitor_DistancePlanQuantityResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// SupplierName, MonitorStatusText and Note may be null here, while IONumber, ItemCode,
		/// ItemName and Unit are NOT NULL.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlanQuantity", DbType="Float NOT NULL")]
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
					this._PlanQuantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL")]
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
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MonitorStatusText", DbType="NVarChar(255)")]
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
					this._MonitorStatusText = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255)")]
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
	}
	
	public partial class sp_StockCardResult
	{
		
		/// <summary>
		/// This member is spelled Entdate, not EntDate as in most other rows. Code written against
		/// the other rows' EntDate does not compile against this one.
		/// </summary>
		private System.DateTime _Entdate;
		
		private string _IONumber;
		
		private string _IOType;
		
		/// <summary>
		/// Quantity is read as a non-null double exactly as the procedure returns it. No sign rule
		/// is applied here.
		/// </summary>
		private double _Quantity;
		
		private string _UserName;
		
		private string _StockName;
		
		public sp_StockCardResult()
		{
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
		
		/// <summary>
		/// IONumber is declared NVarChar(50) in this row and NVarChar(255) in
		/// sp_StockCard4SerialNumberResult. The CLR type is string in both.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this._IOType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL")]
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
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(255)")]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this._StockName = value;
				}
			}
		}
	}
	
	public partial class sp_GetLimitPaymentDateResult
	{
		
		/// <summary>
		/// Id and IOStockId are both non-null longs. Keep them apart, since neither is derived from
		/// the other in this row.
		/// </summary>
		private long _Id;
		
		private long _IOStockId;
		
		private string _IONumber;
		
		private System.DateTime _EntDate;
		
		private string _SupplierName;
		
		private decimal _TotalMoney;
		
		private System.DateTime _DateWillPayment;
		
		private bool _IsPayment;
		
		private string _Note;
		
		public sp_GetLimitPaymentDateResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="BigInt NOT NULL")]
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
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOStockId", DbType="BigInt NOT NULL")]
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
					this._IOStockId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// DateTime comparisons ignore Kind. Comparing DateWillPayment with DateTime.Now or with
		/// DateTime.UtcNow can give different answers for dates within the local UTC offset of the
		/// boundary.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateWillPayment", DbType="DateTime NOT NULL")]
		public System.DateTime DateWillPayment
		{
			get
			{
				return this._DateWillPayment;
			}
			set
			{
				if ((this._DateWillPayment != value))
				{
					this._DateWillPayment = value;
				}
			}
		}
		
		/// <summary>
		/// The Bit column maps to bool, and being NOT NULL a null makes reading the row throw.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPayment", DbType="Bit NOT NULL")]
		public bool IsPayment
		{
			get
			{
				return this._IsPayment;
			}
			set
			{
				if ((this._IsPayment != value))
				{
					this._IsPayment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255)")]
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
	}
	
	public partial class sp_DoanhThuTheoKH_BanSi_HoaHongResult
	{
		
		/// <summary>
		/// This row has the members of sp_DoanhThuTheoNCCResult plus PercentCommision and HoaHong,
		/// as a separate type.
		/// </summary>
		private long _SupplierId;
		
		private string _SupplierName;
		
		/// <summary>
		/// PercentCommision is a double? while the money members are decimal?. Using it with them
		/// needs (decimal)PercentCommision.Value, which throws when it is null, so check HasValue
		/// first.
		/// </summary>
		private System.Nullable<double> _PercentCommision;
		
		private System.Nullable<decimal> _TotalPrice;
		
		private System.Nullable<decimal> _TotalWholePrice;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		private System.Nullable<decimal> _HoaHong;
		
		private System.Nullable<double> _Quantity;
		
		public sp_DoanhThuTheoKH_BanSi_HoaHongResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentCommision", DbType="Float")]
		public System.Nullable<double> PercentCommision
		{
			get
			{
				return this._PercentCommision;
			}
			set
			{
				if ((this._PercentCommision != value))
				{
					this._PercentCommision = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoaHong", DbType="Money")]
		public System.Nullable<decimal> HoaHong
		{
			get
			{
				return this._HoaHong;
			}
			set
			{
				if ((this._HoaHong != value))
				{
					this._HoaHong = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
	}
	
	public partial class sp_PhieuNhapXuatChuaThanhToanCKResult
	{
		
		/// <summary>
		/// TradeMoney and TotalMoney are non-null decimals, while DiscountMoney and TaxMoney may be
		/// null. Example: TradeMoney 1000 with a null TaxMoney still has TotalMoney set.
		/// </summary>
		private string _IONumber;
		
		private long _SupplierId;
		
		private decimal _TradeMoney;
		
		private System.Nullable<decimal> _DiscountMoney;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private decimal _TotalMoney;
		
		/// <summary>
		/// SendDiscountStatus is a plain int read as it stands. No meaning is attached to its
		/// values in this row.
		/// </summary>
		private int _SendDiscountStatus;
		
		/// <summary>
		/// IsChecked has no ColumnAttribute and this constructor sets nothing, so every row read
		/// from the database starts unticked.
		/// </summary>
		public sp_PhieuNhapXuatChuaThanhToanCKResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money")]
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
					this._DiscountMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendDiscountStatus", DbType="Int NOT NULL")]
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
					this._SendDiscountStatus = value;
				}
			}
		}
		
		/// <summary>
		/// Not a column: the tick the grid's check box column binds to, for the rows the discount
		/// buttons act on.
		/// </summary>
		public bool IsChecked { get; set; }
	}
	
	public partial class sp_DoanhThuTheoQuayResult
	{
		
		/// <summary>
		/// Nine money members here are nullable. In sp_DoanhThuTongHopResult the same names are
		/// non-nullable decimal, so code moved between the two must add or drop GetValueOrDefault.
		/// </summary>
		private string _CounterName;
		
		private long _CounterId;
		
		private System.Nullable<decimal> _DiscountByUserMoney;
		
		private System.Nullable<decimal> _DiscountOnBuild;
		
		private System.Nullable<decimal> _DiscountOnBuildByTotalMoney;
		
		private System.Nullable<decimal> _DiscountOnItem;
		
		/// <summary>
		/// Example: a null DiscountOnItem.GetValueOrDefault() gives 0, while DiscountOnItem +
		/// TradeMoney gives null when either is null.
		/// </summary>
		private System.Nullable<decimal> _TradeMoney;
		
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _VATMoney;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		private System.Nullable<decimal> _VoucherMoney;
		
		private System.Nullable<double> _Quantity;
		
		public sp_DoanhThuTheoQuayResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string CounterName
		{
			get
			{
				return this._CounterName;
			}
			set
			{
				if ((this._CounterName != value))
				{
					this._CounterName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByUserMoney", DbType="Money")]
		public System.Nullable<decimal> DiscountByUserMoney
		{
			get
			{
				return this._DiscountByUserMoney;
			}
			set
			{
				if ((this._DiscountByUserMoney != value))
				{
					this._DiscountByUserMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuild", DbType="Money")]
		public System.Nullable<decimal> DiscountOnBuild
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoney", DbType="Money")]
		public System.Nullable<decimal> DiscountOnBuildByTotalMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItem", DbType="Money")]
		public System.Nullable<decimal> DiscountOnItem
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money")]
		public System.Nullable<decimal> TradeMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money")]
		public System.Nullable<decimal> TotalMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATMoney", DbType="Money")]
		public System.Nullable<decimal> VATMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherMoney", DbType="Money")]
		public System.Nullable<decimal> VoucherMoney
		{
			get
			{
				return this._VoucherMoney;
			}
			set
			{
				if ((this._VoucherMoney != value))
				{
					this._VoucherMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
	}
	
	public partial class sp_Commission4StockResellerResult
	{
		
		/// <summary>
		/// TotalMoney is non-null, while PercentCommision and HoaHong may be null. The percentage
		/// is a double and HoaHong is a decimal, so combining them needs a cast.
		/// </summary>
		private string _IONumber;
		
		private System.DateTime _EntDate;
		
		private string _SupplierName;
		
		private string _StockName;
		
		private decimal _TotalMoney;
		
		private System.Nullable<double> _PercentCommision;
		
		private System.Nullable<decimal> _HoaHong;
		
		public sp_Commission4StockResellerResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(255)")]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this._StockName = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentCommision", DbType="Float")]
		public System.Nullable<double> PercentCommision
		{
			get
			{
				return this._PercentCommision;
			}
			set
			{
				if ((this._PercentCommision != value))
				{
					this._PercentCommision = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoaHong", DbType="Money")]
		public System.Nullable<decimal> HoaHong
		{
			get
			{
				return this._HoaHong;
			}
			set
			{
				if ((this._HoaHong != value))
				{
					this._HoaHong = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetCusFriendlyMarkInformation. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_GetCusFriendlyMarkInformationResult
	{
		
		/// <summary>
		/// No member is mapped, so each row read carries no column values. Mapping a column needs
		/// both a field and a ColumnAttribute whose Storage names it.
		/// </summary>
		public sp_GetCusFriendlyMarkInformationResult()
		{
		}
	}
	
	public partial class sp_CustomerMarkResult
	{
		
		/// <summary>
		/// ScanCode, CardTypeName, TotalMoney and Mark may be null. The id, code and name are
		/// required.
		/// </summary>
		private long _CusFriendlyId;
		
		private string _CusFriendlyCode;
		
		private string _CusFriendlyName;
		
		private string _ScanCode;
		
		private string _CardTypeName;
		
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _Mark;
		
		public sp_CustomerMarkResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendlyId", DbType="BigInt NOT NULL")]
		public long CusFriendlyId
		{
			get
			{
				return this._CusFriendlyId;
			}
			set
			{
				if ((this._CusFriendlyId != value))
				{
					this._CusFriendlyId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendlyCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string CusFriendlyCode
		{
			get
			{
				return this._CusFriendlyCode;
			}
			set
			{
				if ((this._CusFriendlyCode != value))
				{
					this._CusFriendlyCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendlyName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string CusFriendlyName
		{
			get
			{
				return this._CusFriendlyName;
			}
			set
			{
				if ((this._CusFriendlyName != value))
				{
					this._CusFriendlyName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanCode", DbType="NVarChar(255)")]
		public string ScanCode
		{
			get
			{
				return this._ScanCode;
			}
			set
			{
				if ((this._ScanCode != value))
				{
					this._ScanCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardTypeName", DbType="NVarChar(255)")]
		public string CardTypeName
		{
			get
			{
				return this._CardTypeName;
			}
			set
			{
				if ((this._CardTypeName != value))
				{
					this._CardTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money")]
		public System.Nullable<decimal> TotalMoney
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
		
		/// <summary>
		/// Decimal(18,2) keeps two decimal places and at most 16 digits before the point, so Mark
		/// arrives as values such as 12.50, unlike the four places of the Money columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mark", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Mark
		{
			get
			{
				return this._Mark;
			}
			set
			{
				if ((this._Mark != value))
				{
					this._Mark = value;
				}
			}
		}
	}
	
	public partial class sp_DoanhThuTheoKHResult
	{
		
		/// <summary>
		/// The member names follow sp_DoanhThuTheoQuayResult, with SupplierId and SupplierName
		/// instead of the counter members and an added SoLanMua.
		/// </summary>
		private long _SupplierId;
		
		private string _SupplierName;
		
		private System.Nullable<decimal> _DiscountByUserMoney;
		
		private System.Nullable<decimal> _DiscountOnBuild;
		
		private System.Nullable<decimal> _DiscountOnBuildByTotalMoney;
		
		private System.Nullable<decimal> _DiscountOnItem;
		
		private System.Nullable<decimal> _TradeMoney;
		
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _VATMoney;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		private System.Nullable<decimal> _VoucherMoney;
		
		private System.Nullable<int> _SoLanMua;
		
		private System.Nullable<double> _Quantity;
		
		public sp_DoanhThuTheoKHResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByUserMoney", DbType="Money")]
		public System.Nullable<decimal> DiscountByUserMoney
		{
			get
			{
				return this._DiscountByUserMoney;
			}
			set
			{
				if ((this._DiscountByUserMoney != value))
				{
					this._DiscountByUserMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuild", DbType="Money")]
		public System.Nullable<decimal> DiscountOnBuild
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoney", DbType="Money")]
		public System.Nullable<decimal> DiscountOnBuildByTotalMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItem", DbType="Money")]
		public System.Nullable<decimal> DiscountOnItem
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money")]
		public System.Nullable<decimal> TradeMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money")]
		public System.Nullable<decimal> TotalMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATMoney", DbType="Money")]
		public System.Nullable<decimal> VATMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherMoney", DbType="Money")]
		public System.Nullable<decimal> VoucherMoney
		{
			get
			{
				return this._VoucherMoney;
			}
			set
			{
				if ((this._VoucherMoney != value))
				{
					this._VoucherMoney = value;
				}
			}
		}
		
		/// <summary>
		/// SoLanMua is an int?. Summing it with Enumerable.Sum skips nulls, and GetValueOrDefault
		/// turns a null into 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoLanMua", DbType="Int")]
		public System.Nullable<int> SoLanMua
		{
			get
			{
				return this._SoLanMua;
			}
			set
			{
				if ((this._SoLanMua != value))
				{
					this._SoLanMua = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
	}
	
	public partial class sp_DoanhThuTheoKH_BanSiResult
	{
		
		/// <summary>
		/// This row has the members of sp_DoanhThuTheoNCCResult plus SoLanMua, as a separate type.
		/// </summary>
		private long _SupplierId;
		
		private string _SupplierName;
		
		private System.Nullable<int> _SoLanMua;
		
		private System.Nullable<decimal> _TotalPrice;
		
		private System.Nullable<decimal> _TotalWholePrice;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		private System.Nullable<double> _Quantity;
		
		public sp_DoanhThuTheoKH_BanSiResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoLanMua", DbType="Int")]
		public System.Nullable<int> SoLanMua
		{
			get
			{
				return this._SoLanMua;
			}
			set
			{
				if ((this._SoLanMua != value))
				{
					this._SoLanMua = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
	}
	
	public partial class sp_GetBuild4CusFriendlyResult
	{
		
		/// <summary>
		/// Every member except CounterName is declared NOT NULL, so a null in those columns makes
		/// reading the row throw.
		/// </summary>
		private System.DateTime _EntDate;
		
		private string _IONumber;
		
		private string _CounterName;
		
		private decimal _TotalMoney;
		
		public sp_GetBuild4CusFriendlyResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterName", DbType="NVarChar(255)")]
		public string CounterName
		{
			get
			{
				return this._CounterName;
			}
			set
			{
				if ((this._CounterName != value))
				{
					this._CounterName = value;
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
	}
	
	public partial class sp_DoanhThuTheoKhuResult
	{
		
		/// <summary>
		/// This row has the same money members as sp_DoanhThuTheoQuayResult plus
		/// ReachPayment4Branch, all nullable. BranchName is declared NVarChar(50) NOT NULL.
		/// </summary>
		private string _BranchName;
		
		private long _BranchId;
		
		private System.Nullable<decimal> _DiscountByUserMoney;
		
		private System.Nullable<decimal> _DiscountOnBuild;
		
		private System.Nullable<decimal> _DiscountOnBuildByTotalMoney;
		
		private System.Nullable<decimal> _DiscountOnItem;
		
		private System.Nullable<decimal> _TradeMoney;
		
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _VATMoney;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		private System.Nullable<decimal> _VoucherMoney;
		
		private System.Nullable<decimal> _ReachPayment4Branch;
		
		private System.Nullable<double> _Quantity;
		
		public sp_DoanhThuTheoKhuResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BranchName
		{
			get
			{
				return this._BranchName;
			}
			set
			{
				if ((this._BranchName != value))
				{
					this._BranchName = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByUserMoney", DbType="Money")]
		public System.Nullable<decimal> DiscountByUserMoney
		{
			get
			{
				return this._DiscountByUserMoney;
			}
			set
			{
				if ((this._DiscountByUserMoney != value))
				{
					this._DiscountByUserMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuild", DbType="Money")]
		public System.Nullable<decimal> DiscountOnBuild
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoney", DbType="Money")]
		public System.Nullable<decimal> DiscountOnBuildByTotalMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItem", DbType="Money")]
		public System.Nullable<decimal> DiscountOnItem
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money")]
		public System.Nullable<decimal> TradeMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money")]
		public System.Nullable<decimal> TotalMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATMoney", DbType="Money")]
		public System.Nullable<decimal> VATMoney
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherMoney", DbType="Money")]
		public System.Nullable<decimal> VoucherMoney
		{
			get
			{
				return this._VoucherMoney;
			}
			set
			{
				if ((this._VoucherMoney != value))
				{
					this._VoucherMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReachPayment4Branch", DbType="Money")]
		public System.Nullable<decimal> ReachPayment4Branch
		{
			get
			{
				return this._ReachPayment4Branch;
			}
			set
			{
				if ((this._ReachPayment4Branch != value))
				{
					this._ReachPayment4Branch = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
	}
	
	public partial class sp_DoanhThuTongHopResult
	{
		
		/// <summary>
		/// Every money member here is a non-null decimal, so totals can be summed directly.
		/// Example: TotalMoney 120 and 80 give 200, with no null handling.
		/// </summary>
		private string _IONumber;
		
		private System.DateTime _EntDate;
		
		private string _CounterName;
		
		private string _UserName;
		
		private decimal _TradeMoney;
		
		private decimal _DiscountOnItem;
		
		private decimal _DiscountOnBuild;
		
		private decimal _DiscountOnBuildByTotalMoney;
		
		private decimal _DiscountByUserMoney;
		
		private decimal _VoucherMoney;
		
		private decimal _VATMoney;
		
		private decimal _TotalMoney;
		
		private bool _StatusBill;
		
		public sp_DoanhThuTongHopResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterName", DbType="NVarChar(255)")]
		public string CounterName
		{
			get
			{
				return this._CounterName;
			}
			set
			{
				if ((this._CounterName != value))
				{
					this._CounterName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItem", DbType="Money NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuild", DbType="Money NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoney", DbType="Money NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountByUserMoney", DbType="Money NOT NULL")]
		public decimal DiscountByUserMoney
		{
			get
			{
				return this._DiscountByUserMoney;
			}
			set
			{
				if ((this._DiscountByUserMoney != value))
				{
					this._DiscountByUserMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherMoney", DbType="Money NOT NULL")]
		public decimal VoucherMoney
		{
			get
			{
				return this._VoucherMoney;
			}
			set
			{
				if ((this._VoucherMoney != value))
				{
					this._VoucherMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATMoney", DbType="Money NOT NULL")]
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
		
		/// <summary>
		/// StatusBill is a non-null bool read as it stands. No filtering on it is applied in this
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusBill", DbType="Bit NOT NULL")]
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
	}
	
	/// <summary>
	/// Row of dbo.sp_GetInventorySerialNumber. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_GetInventorySerialNumberResult
	{
		
		/// <summary>
		/// No member is mapped, so each row read carries no column values. Mapping a column needs
		/// both a field and a ColumnAttribute whose Storage names it.
		/// </summary>
		public sp_GetInventorySerialNumberResult()
		{
		}
	}
	
	public partial class sp_Log4BillResult
	{
		
		/// <summary>
		/// CurrentDate and BillDate are separate non-null DateTimes, both read at SQL datetime
		/// precision.
		/// </summary>
		private System.DateTime _CurrentDate;
		
		private System.DateTime _BillDate;
		
		private string _Number;
		
		private string _Contents;
		
		/// <summary>
		/// OldQuantity and NewQuantity are non-null doubles. Example: 5 and 3 give NewQuantity -
		/// OldQuantity of -2, but equality tests on computed doubles need a tolerance.
		/// </summary>
		private double _OldQuantity;
		
		private double _NewQuantity;
		
		private decimal _MoneyOrPrice;
		
		private bool _Status;
		
		private string _UserName;
		
		public sp_Log4BillResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentDate", DbType="DateTime NOT NULL")]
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
					this._CurrentDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if ((this._Number != value))
				{
					this._Number = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contents", DbType="NVarChar(255)")]
		public string Contents
		{
			get
			{
				return this._Contents;
			}
			set
			{
				if ((this._Contents != value))
				{
					this._Contents = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldQuantity", DbType="Float NOT NULL")]
		public double OldQuantity
		{
			get
			{
				return this._OldQuantity;
			}
			set
			{
				if ((this._OldQuantity != value))
				{
					this._OldQuantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NewQuantity", DbType="Float NOT NULL")]
		public double NewQuantity
		{
			get
			{
				return this._NewQuantity;
			}
			set
			{
				if ((this._NewQuantity != value))
				{
					this._NewQuantity = value;
				}
			}
		}
		
		/// <summary>
		/// MoneyOrPrice is one non-null decimal column. Nothing in this row marks which of the two
		/// it holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyOrPrice", DbType="Money NOT NULL")]
		public decimal MoneyOrPrice
		{
			get
			{
				return this._MoneyOrPrice;
			}
			set
			{
				if ((this._MoneyOrPrice != value))
				{
					this._MoneyOrPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Bit NOT NULL")]
		public bool Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this._Status = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
	}
	
	public partial class sp_StockCard4SerialNumberResult
	{
		
		/// <summary>
		/// This row repeats the six members of sp_StockCardResult, spelling included, and adds
		/// ItemName and SerialNumber. It does not derive from that type, so it cannot be passed
		/// where that type is expected.
		/// </summary>
		private System.DateTime _Entdate;
		
		private string _IONumber;
		
		private string _IOType;
		
		private double _Quantity;
		
		private string _UserName;
		
		private string _StockName;
		
		private string _ItemName;
		
		private string _SerialNumber;
		
		public sp_StockCard4SerialNumberResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOType", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this._IOType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL")]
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
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(255)")]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this._StockName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="NVarChar(255)")]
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
					this._SerialNumber = value;
				}
			}
		}
	}
	
	public partial class sp_NhatKyNhapXuatTongHopResult
	{
		
		/// <summary>
		/// Between two non-null money members, TaxMoney alone may be null. Any sum that includes it
		/// needs GetValueOrDefault to stay non-null.
		/// </summary>
		private string _IONumber;
		
		private decimal _TradeMoney;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private decimal _TotalMoney;
		
		public sp_NhatKyNhapXuatTongHopResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Money")]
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
	}
	
	public partial class sp_NhatKyNhapXuatChiTietResult
	{
		
		/// <summary>
		/// Quantity is a double while Price and TotalPrice are non-null decimals. A product such as
		/// (decimal)Quantity * Price needs the cast, for example 2.5 × 40000 = 100000.
		/// </summary>
		private System.DateTime _EntDate;
		
		private string _IONumber;
		
		private string _StockName;
		
		private string _SupplierName;
		
		private decimal _TradeMoney;
		
		private System.Nullable<decimal> _DiscountMoney;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private decimal _TotalMoney;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private double _Quantity;
		
		private decimal _Price;
		
		private decimal _TotalPrice;
		
		public sp_NhatKyNhapXuatChiTietResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(255)")]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this._StockName = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money")]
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
					this._DiscountMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Money")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL")]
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
					this._Quantity = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money NOT NULL")]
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
					this._TotalPrice = value;
				}
			}
		}
	}
	
	public partial class sp_DoanhThuChiTietResult
	{
		
		/// <summary>
		/// Unlike most rows here, IONumber, EntDate, Unit, Quantity, Price and TotalPrice may all
		/// be null. Only ItemCode and ItemName are declared NOT NULL.
		/// </summary>
		private string _IONumber;
		
		private System.Nullable<System.DateTime> _EntDate;
		
		private string _CounterName;
		
		private string _UserName;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _TotalPrice;
		
		public sp_DoanhThuChiTietResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EntDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterName", DbType="NVarChar(255)")]
		public string CounterName
		{
			get
			{
				return this._CounterName;
			}
			set
			{
				if ((this._CounterName != value))
				{
					this._CounterName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money")]
		public System.Nullable<decimal> Price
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money")]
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
	}
	
	public partial class sp_DoanhThuChiTiet_BanSiResult
	{
		
		/// <summary>
		/// This row has the same members and nullability as sp_DoanhThuChiTietResult, with
		/// StockName in place of CounterName, as a separate type.
		/// </summary>
		private string _IONumber;
		
		private System.Nullable<System.DateTime> _EntDate;
		
		private string _StockName;
		
		private string _UserName;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private System.Nullable<double> _Quantity;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _TotalPrice;
		
		public sp_DoanhThuChiTiet_BanSiResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EntDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(255)")]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this._StockName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
		public System.Nullable<double> Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money")]
		public System.Nullable<decimal> Price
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money")]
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
	}
}
#pragma warning restore 1591
