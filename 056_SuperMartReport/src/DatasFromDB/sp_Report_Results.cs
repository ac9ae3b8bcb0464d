#pragma warning disable 1591

namespace SuperMartReport.DatasFromDB {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	public partial class sp_DoanhThuTheoNCCResult
	{
		
		private long _SupplierId;
		
		private string _SupplierName;
		
		private System.Nullable<decimal> _TotalPrice;
		
		private System.Nullable<decimal> _TotalWholePrice;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private System.Nullable<decimal> _TotalDiscount;
		
		private System.Nullable<double> _Quantity;
		
		public sp_DoanhThuTheoNCCResult()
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
	
	/// <summary>
	/// Row of dbo.sp_SumaryService. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_SumaryServiceResult
	{
		
		public sp_SumaryServiceResult()
		{
		}
	}
	
	public partial class sp_GetCongNoKHResult
	{
		
		private long _SupplierId;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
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
	
	/// <summary>
	/// Row of dbo.sp_LaiLoHangHoaCustomer_BanSi. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_LaiLoHangHoaCustomer_BanSiResult
	{
		
		public sp_LaiLoHangHoaCustomer_BanSiResult()
		{
		}
	}
	
	public partial class sp_LaiLoTungNgayResult
	{
		
		private System.Nullable<System.DateTime> _EntDate;
		
		private System.Nullable<decimal> _TongGiaVon;
		
		private System.Nullable<decimal> _TongTienThu;
		
		private System.Nullable<decimal> _TongVAT;
		
		public sp_LaiLoTungNgayResult()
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
	
	public partial class sp_LaiLoTungNgay_BanSiResult
	{
		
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
	
	/// <summary>
	/// Row of dbo.sp_GetIODetail_Monitor_DistancePlanQuantity. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_GetIODetail_Monitor_DistancePlanQuantityResult
	{
		
		public sp_GetIODetail_Monitor_DistancePlanQuantityResult()
		{
		}
	}
	
	public partial class sp_StockCardResult
	{
		
		private System.DateTime _Entdate;
		
		private string _IONumber;
		
		private string _IOType;
		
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
	
	/// <summary>
	/// Row of dbo.sp_GetLimitPaymentDate. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_GetLimitPaymentDateResult
	{
		
		public sp_GetLimitPaymentDateResult()
		{
		}
	}
	
	public partial class sp_DoanhThuTheoKH_BanSi_HoaHongResult
	{
		
		private long _SupplierId;
		
		private string _SupplierName;
		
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
		
		private string _IONumber;
		
		private long _SupplierId;
		
		private decimal _TradeMoney;
		
		private System.Nullable<decimal> _DiscountMoney;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private decimal _TotalMoney;
		
		private int _SendDiscountStatus;
		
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
	
	/// <summary>
	/// Row of dbo.sp_DoanhThuTheoQuay. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_DoanhThuTheoQuayResult
	{
		
		public sp_DoanhThuTheoQuayResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_Commission4StockReseller. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_Commission4StockResellerResult
	{
		
		public sp_Commission4StockResellerResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetCusFriendlyMarkInformation. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_GetCusFriendlyMarkInformationResult
	{
		
		public sp_GetCusFriendlyMarkInformationResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_CustomerMark. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_CustomerMarkResult
	{
		
		public sp_CustomerMarkResult()
		{
		}
	}
	
	public partial class sp_DoanhThuTheoKHResult
	{
		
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
	
	/// <summary>
	/// Row of dbo.sp_DoanhThuTongHop. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_DoanhThuTongHopResult
	{
		
		public sp_DoanhThuTongHopResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetInventorySerialNumber. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_GetInventorySerialNumberResult
	{
		
		public sp_GetInventorySerialNumberResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_Log4Bill. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_Log4BillResult
	{
		
		public sp_Log4BillResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_StockCard4SerialNumber. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_StockCard4SerialNumberResult
	{
		
		public sp_StockCard4SerialNumberResult()
		{
		}
	}
	
	public partial class sp_NhatKyNhapXuatTongHopResult
	{
		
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
	
	/// <summary>
	/// Row of dbo.sp_DoanhThuChiTiet. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_DoanhThuChiTietResult
	{
		
		public sp_DoanhThuChiTietResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_DoanhThuChiTiet_BanSi. No screen of this project reads its columns, so none are mapped.
	/// </summary>
	public partial class sp_DoanhThuChiTiet_BanSiResult
	{
		
		public sp_DoanhThuChiTiet_BanSiResult()
		{
		}
	}
}
#pragma warning restore 1591
