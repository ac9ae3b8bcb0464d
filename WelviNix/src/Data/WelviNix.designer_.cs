#pragma warning disable 1591

namespace WelviNix.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public class sp_GetNXT2ChangeStockResult
	{
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _ItemUnit;
		
		/// <summary>
		/// Money NOT NULL maps to a plain decimal, so this field cannot hold null the way the
		/// BigInt fields can.
		/// </summary>
		private decimal _PriceAfterVAT;
		
		private System.Nullable<long> _StockId;
		
		private string _StockCode;
		
		private string _StockName;
		
		/// <summary>
		/// A nullable Float column, so this is a nullable double.
		/// </summary>
		private System.Nullable<double> _EndInventory;
		
		private System.Nullable<long> _GrpMaterialId;
		
		private System.Nullable<long> _TypeGoodsId;
		
		private System.Nullable<long> _TradeGoodsId;
		
		/// <summary>
		/// Int NOT NULL, so this is a plain int that starts at 0 until a row sets it.
		/// </summary>
		private int _QuantityChange;
		
		public sp_GetNXT2ChangeStockResult()
		{
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL in DbType. The property is still a string, so the
		/// type itself does not stop a null being set in code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				// String != compares values rather than references, so assigning an equal string
				// is skipped.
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
		
		/// <summary>
		/// No NOT NULL and no CanBeNull setting here, so a row may leave ItemUnit null.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt")]
		public System.Nullable<long> StockId
		{
			get
			{
				return this._StockId;
			}
			set
			{
				// Lifted comparison: null and null count as equal and are skipped, while null
				// against 5 counts as different and is assigned.
				if ((this._StockId != value))
				{
					this._StockId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockCode", DbType="NVarChar(50)")]
		public string StockCode
		{
			get
			{
				return this._StockCode;
			}
			set
			{
				if ((this._StockCode != value))
				{
					this._StockCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndInventory", DbType="Float")]
		public System.Nullable<double> EndInventory
		{
			get
			{
				return this._EndInventory;
			}
			set
			{
				// NaN != NaN is true, so a NaN value is always written.
				if ((this._EndInventory != value))
				{
					this._EndInventory = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt")]
		public System.Nullable<long> GrpMaterialId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeGoodsId", DbType="BigInt")]
		public System.Nullable<long> TypeGoodsId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeGoodsId", DbType="BigInt")]
		public System.Nullable<long> TradeGoodsId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityChange", DbType="Int NOT NULL")]
		public int QuantityChange
		{
			get
			{
				return this._QuantityChange;
			}
			set
			{
				if ((this._QuantityChange != value))
				{
					this._QuantityChange = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
