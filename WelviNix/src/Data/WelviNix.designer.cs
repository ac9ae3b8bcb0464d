#pragma warning disable 1591

namespace WelviNix.Data
{

	public partial class sp_GetAllMaterialInfoWithSub_4UpdateResult
	{
		
		private long _MaterialId;
		
		private string _MaterialCode;
		
		private string _MaterialName;
		
		private string _Account;
		
		private decimal _WholePriceBeforeVAT;
		
		private decimal _SellPriceBeforeVAT;
		
		private System.Data.Linq.Binary _MaterialImage;
		
		private string _Recipe;
		
		private double _InventoryMax;
		
		private double _InventoryMin;
		
		private decimal _PriceBeforeVAT;
		
		private decimal _PriceAfterVAT;
		
		private int _TiLeLai;
		
		private decimal _WholePrice;
		
		private decimal _SellPrice;
		
		private int _VIn;
		
		private int _VOut;
		
		private int _MaterialType;
		
		private long _UnitId;
		
		private string _UnitName;
		
		private long _GrpMaterialId;
		
		private string _GrpMaterialCode;
		
		private string _GrpMaterialName;
		
		private long _TypeGoodsId;
		
		private string _TypeGoodsCode;
		
		private string _TypeGoodsName;
		
		private long _TradeGoodsId;
		
		private string _TradeGoodsCode;
		
		private string _TradeGoodsName;
		
		private long _SupplierId;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		private long _ShelfId;
		
		private string _ShelfCode;
		
		private string _ShelfName;
		
		private long _StockId;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		public sp_GetAllMaterialInfoWithSub_4UpdateResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialId", DbType="BigInt NOT NULL")]
		public long MaterialId
		{
			get
			{
				return this._MaterialId;
			}
			set
			{
				if ((this._MaterialId != value))
				{
					this._MaterialId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string MaterialCode
		{
			get
			{
				return this._MaterialCode;
			}
			set
			{
				if ((this._MaterialCode != value))
				{
					this._MaterialCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string MaterialName
		{
			get
			{
				return this._MaterialName;
			}
			set
			{
				if ((this._MaterialName != value))
				{
					this._MaterialName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Account
		{
			get
			{
				return this._Account;
			}
			set
			{
				if ((this._Account != value))
				{
					this._Account = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholePriceBeforeVAT", DbType="Money NOT NULL")]
		public decimal WholePriceBeforeVAT
		{
			get
			{
				return this._WholePriceBeforeVAT;
			}
			set
			{
				if ((this._WholePriceBeforeVAT != value))
				{
					this._WholePriceBeforeVAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellPriceBeforeVAT", DbType="Money NOT NULL")]
		public decimal SellPriceBeforeVAT
		{
			get
			{
				return this._SellPriceBeforeVAT;
			}
			set
			{
				if ((this._SellPriceBeforeVAT != value))
				{
					this._SellPriceBeforeVAT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialImage", DbType="Image")]
		public System.Data.Linq.Binary MaterialImage
		{
			get
			{
				return this._MaterialImage;
			}
			set
			{
				if ((this._MaterialImage != value))
				{
					this._MaterialImage = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recipe", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Recipe
		{
			get
			{
				return this._Recipe;
			}
			set
			{
				if ((this._Recipe != value))
				{
					this._Recipe = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryMax", DbType="Float NOT NULL")]
		public double InventoryMax
		{
			get
			{
				return this._InventoryMax;
			}
			set
			{
				if ((this._InventoryMax != value))
				{
					this._InventoryMax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryMin", DbType="Float NOT NULL")]
		public double InventoryMin
		{
			get
			{
				return this._InventoryMin;
			}
			set
			{
				if ((this._InventoryMin != value))
				{
					this._InventoryMin = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceBeforeVAT", DbType="Money NOT NULL")]
		public decimal PriceBeforeVAT
		{
			get
			{
				return this._PriceBeforeVAT;
			}
			set
			{
				if ((this._PriceBeforeVAT != value))
				{
					this._PriceBeforeVAT = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TiLeLai", DbType="Int NOT NULL")]
		public int TiLeLai
		{
			get
			{
				return this._TiLeLai;
			}
			set
			{
				if ((this._TiLeLai != value))
				{
					this._TiLeLai = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellPrice", DbType="Money NOT NULL")]
		public decimal SellPrice
		{
			get
			{
				return this._SellPrice;
			}
			set
			{
				if ((this._SellPrice != value))
				{
					this._SellPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VIn", DbType="Int NOT NULL")]
		public int VIn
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VOut", DbType="Int NOT NULL")]
		public int VOut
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialType", DbType="Int NOT NULL")]
		public int MaterialType
		{
			get
			{
				return this._MaterialType;
			}
			set
			{
				if ((this._MaterialType != value))
				{
					this._MaterialType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitId", DbType="BigInt NOT NULL")]
		public long UnitId
		{
			get
			{
				return this._UnitId;
			}
			set
			{
				if ((this._UnitId != value))
				{
					this._UnitId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UnitName
		{
			get
			{
				return this._UnitName;
			}
			set
			{
				if ((this._UnitName != value))
				{
					this._UnitName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL")]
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
					this._GrpMaterialId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GrpMaterialCode
		{
			get
			{
				return this._GrpMaterialCode;
			}
			set
			{
				if ((this._GrpMaterialCode != value))
				{
					this._GrpMaterialCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string GrpMaterialName
		{
			get
			{
				return this._GrpMaterialName;
			}
			set
			{
				if ((this._GrpMaterialName != value))
				{
					this._GrpMaterialName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsId", DbType="BigInt NOT NULL")]
		public long TypeGoodsId
		{
			get
			{
				return this._TypeGoodsId;
			}
			set
			{
				if ((this._TypeGoodsId != value))
				{
					this._TypeGoodsId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TypeGoodsCode
		{
			get
			{
				return this._TypeGoodsCode;
			}
			set
			{
				if ((this._TypeGoodsCode != value))
				{
					this._TypeGoodsCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TypeGoodsName
		{
			get
			{
				return this._TypeGoodsName;
			}
			set
			{
				if ((this._TypeGoodsName != value))
				{
					this._TypeGoodsName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsId", DbType="BigInt NOT NULL")]
		public long TradeGoodsId
		{
			get
			{
				return this._TradeGoodsId;
			}
			set
			{
				if ((this._TradeGoodsId != value))
				{
					this._TradeGoodsId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TradeGoodsCode
		{
			get
			{
				return this._TradeGoodsCode;
			}
			set
			{
				if ((this._TradeGoodsCode != value))
				{
					this._TradeGoodsCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TradeGoodsName
		{
			get
			{
				return this._TradeGoodsName;
			}
			set
			{
				if ((this._TradeGoodsName != value))
				{
					this._TradeGoodsName = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelfId", DbType="BigInt NOT NULL")]
		public long ShelfId
		{
			get
			{
				return this._ShelfId;
			}
			set
			{
				if ((this._ShelfId != value))
				{
					this._ShelfId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelfCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ShelfCode
		{
			get
			{
				return this._ShelfCode;
			}
			set
			{
				if ((this._ShelfCode != value))
				{
					this._ShelfCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelfName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ShelfName
		{
			get
			{
				return this._ShelfName;
			}
			set
			{
				if ((this._ShelfName != value))
				{
					this._ShelfName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL")]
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
					this._StockId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", DbType="rowversion NOT NULL", CanBeNull=false)]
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
					this._TimeStamp = value;
				}
			}
		}
	}
	
	public partial class sp_GetVoucherResult
	{
		
		private string _VoucherNumber;
		
		private bool _DiscountType;
		
		private int _DiscountPercent;
		
		private decimal _DiscountMoney;
		
		public sp_GetVoucherResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string VoucherNumber
		{
			get
			{
				return this._VoucherNumber;
			}
			set
			{
				if ((this._VoucherNumber != value))
				{
					this._VoucherNumber = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiscountType", DbType = "Bit NOT NULL")]
        public bool DiscountType
		{
			get
			{
				return this._DiscountType;
			}
			set
			{
				if ((this._DiscountType != value))
				{
					this._DiscountType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPercent", DbType="Int NOT NULL")]
		public int DiscountPercent
		{
			get
			{
				return this._DiscountPercent;
			}
			set
			{
				if ((this._DiscountPercent != value))
				{
					this._DiscountPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money NOT NULL")]
		public decimal DiscountMoney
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
	}
	
	public partial class sp_GetBrithdayCusFriendlyResult
	{
		
		private long _CusFriendlyId;
		
		private string _CusFriendlyCode;
		
		private string _CusFriendlyName;
		
		private System.DateTime _Birthday;
		
		private string _Address;
		
		private string _IdentityCard;
		
		private string _Phone;
		
		private string _Email;
		
		private string _Note;

        private System.Data.Linq.Binary _TimeStamp;

        private string _ClientCode;

        private string _SyncCode;

        private System.Data.Linq.Binary _TimeStampCode;

		public sp_GetBrithdayCusFriendlyResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendlyCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Birthday", DbType="DateTime NOT NULL")]
		public System.DateTime Birthday
		{
			get
			{
				return this._Birthday;
			}
			set
			{
				if ((this._Birthday != value))
				{
					this._Birthday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentityCard", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string IdentityCard
		{
			get
			{
				return this._IdentityCard;
			}
			set
			{
				if ((this._IdentityCard != value))
				{
					this._IdentityCard = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStamp", DbType = "rowversion NOT NULL", CanBeNull = false)]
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
                    this._TimeStamp = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ClientCode", DbType = "NVarChar(255)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SyncCode", DbType = "NVarChar(255)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TimeStampCode", DbType = "VarBinary(8)")]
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
	}
	
	public partial class sp_CheckMarkCusFriendlyCanUseResult
	{

        private System.Nullable<decimal> _MarkCanUser;

		public sp_CheckMarkCusFriendlyCanUseResult()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MarkCanUser", DbType = "Money")]
        public System.Nullable<decimal> MarkCanUser
        {
            get
            {
                return this._MarkCanUser;
            }
            set
            {
                if ((this._MarkCanUser != value))
                {
                    this._MarkCanUser = value;
                }
            }
        }
	}
	
	public partial class sp_GetAllCusFriendlyInformationResult
	{
		
		private long _CusFriendlyId;
		
		private string _CusFriendlyCode;
		
		private string _CusFriendlyName;
		
		private System.DateTime _Birthday;
		
		private string _Address;
		
		private string _IdentityCard;
		
		private string _Phone;
		
		private string _Email;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private long _CustomerCardId;
		
		private string _ScanCode;
		
		private long _CardTypeId;
		
		private long _CusFriendlyId1;
		
		private string _CusFriendCode;
		
		private string _CusFriendName;
		
		private System.Nullable<System.DateTime> _StartDate;
		
		private System.Nullable<System.DateTime> _EndDate;
		
		private string _Note1;
		
		private System.Data.Linq.Binary _TimeStamp1;
		
		private string _ClientCode1;
		
		private string _SyncCode1;
		
		private System.Data.Linq.Binary _TimeStampCode1;
		
		public sp_GetAllCusFriendlyInformationResult()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CusFriendlyId", DbType = "BigInt NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendlyCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Birthday", DbType="DateTime NOT NULL")]
		public System.DateTime Birthday
		{
			get
			{
				return this._Birthday;
			}
			set
			{
				if ((this._Birthday != value))
				{
					this._Birthday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentityCard", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string IdentityCard
		{
			get
			{
				return this._IdentityCard;
			}
			set
			{
				if ((this._IdentityCard != value))
				{
					this._IdentityCard = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", DbType="rowversion NOT NULL", CanBeNull=false)]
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
					this._TimeStamp = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCardId", DbType="BigInt NOT NULL")]
		public long CustomerCardId
		{
			get
			{
				return this._CustomerCardId;
			}
			set
			{
				if ((this._CustomerCardId != value))
				{
					this._CustomerCardId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardTypeId", DbType="BigInt NOT NULL")]
		public long CardTypeId
		{
			get
			{
				return this._CardTypeId;
			}
			set
			{
				if ((this._CardTypeId != value))
				{
					this._CardTypeId = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CusFriendlyId1", DbType = "BigInt NOT NULL")]
        public long CusFriendlyId1
		{
			get
			{
				return this._CusFriendlyId1;
			}
			set
			{
				if ((this._CusFriendlyId1 != value))
				{
					this._CusFriendlyId1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CusFriendCode
		{
			get
			{
				return this._CusFriendCode;
			}
			set
			{
				if ((this._CusFriendCode != value))
				{
					this._CusFriendCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string CusFriendName
		{
			get
			{
				return this._CusFriendName;
			}
			set
			{
				if ((this._CusFriendName != value))
				{
					this._CusFriendName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this._StartDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					this._EndDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note1", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Note1
		{
			get
			{
				return this._Note1;
			}
			set
			{
				if ((this._Note1 != value))
				{
					this._Note1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp1", DbType="rowversion NOT NULL", CanBeNull=false)]
		public System.Data.Linq.Binary TimeStamp1
		{
			get
			{
				return this._TimeStamp1;
			}
			set
			{
				if ((this._TimeStamp1 != value))
				{
					this._TimeStamp1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode1", DbType="NVarChar(255)")]
		public string ClientCode1
		{
			get
			{
				return this._ClientCode1;
			}
			set
			{
				if ((this._ClientCode1 != value))
				{
					this._ClientCode1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode1", DbType="NVarChar(255)")]
		public string SyncCode1
		{
			get
			{
				return this._SyncCode1;
			}
			set
			{
				if ((this._SyncCode1 != value))
				{
					this._SyncCode1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode1", DbType="VarBinary(8)")]
		public System.Data.Linq.Binary TimeStampCode1
		{
			get
			{
				return this._TimeStampCode1;
			}
			set
			{
				if ((this._TimeStampCode1 != value))
				{
					this._TimeStampCode1 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
