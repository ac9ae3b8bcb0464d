namespace WelviNix.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	#region Result Classes
	
	public class sp_GetNhapXuatTon_NCCResult
	{
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _ItemUnit;
		
		private System.Nullable<long> _SupplierId;
		
		private string _SupplierCode;
		
		private string _SupplierName;
		
		private System.Nullable<double> _Inventory;
		
		private System.Nullable<decimal> _PriceInventory;
		
		private System.Nullable<double> _QuantityIn;
		
		private System.Nullable<double> _QuantityOut;
		
		private System.Nullable<double> _EndInventory;
		
		private System.Nullable<decimal> _PriceIn;
		
		private System.Nullable<double> _PriceOut;
		
		private System.Nullable<decimal> _EndPrice;
		
		public sp_GetNhapXuatTon_NCCResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemUnit", DbType="NVarChar(50)")]
		public string ItemUnit
		{
			get
			{
				return this._ItemUnit;
			}
			set
			{
				if ((this._ItemUnit != value))
				{
					this._ItemUnit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="BigInt")]
		public System.Nullable<long> SupplierId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inventory", DbType="Float")]
		public System.Nullable<double> Inventory
		{
			get
			{
				return this._Inventory;
			}
			set
			{
				if ((this._Inventory != value))
				{
					this._Inventory = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceInventory", DbType="Decimal(0,0)")]
		public System.Nullable<decimal> PriceInventory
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityIn", DbType="Float")]
		public System.Nullable<double> QuantityIn
		{
			get
			{
				return this._QuantityIn;
			}
			set
			{
				if ((this._QuantityIn != value))
				{
					this._QuantityIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityOut", DbType="Float")]
		public System.Nullable<double> QuantityOut
		{
			get
			{
				return this._QuantityOut;
			}
			set
			{
				if ((this._QuantityOut != value))
				{
					this._QuantityOut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndInventory", DbType="Float")]
		public System.Nullable<double> EndInventory
		{
			get
			{
				return this._EndInventory;
			}
			set
			{
				if ((this._EndInventory != value))
				{
					this._EndInventory = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceIn", DbType="Money")]
		public System.Nullable<decimal> PriceIn
		{
			get
			{
				return this._PriceIn;
			}
			set
			{
				if ((this._PriceIn != value))
				{
					this._PriceIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceOut", DbType="Float")]
		public System.Nullable<double> PriceOut
		{
			get
			{
				return this._PriceOut;
			}
			set
			{
				if ((this._PriceOut != value))
				{
					this._PriceOut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndPrice", DbType="Money")]
		public System.Nullable<decimal> EndPrice
		{
			get
			{
				return this._EndPrice;
			}
			set
			{
				if ((this._EndPrice != value))
				{
					this._EndPrice = value;
				}
			}
		}
	}
	
	public class sp_GetAllMaterialInfoWithSubResult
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
		
		public sp_GetAllMaterialInfoWithSubResult()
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
	#endregion
}
