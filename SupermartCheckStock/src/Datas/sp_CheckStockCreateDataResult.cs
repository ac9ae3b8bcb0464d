using System.Data.Linq.Mapping;

namespace SupermartCheckStock.Datas
{
	/// <summary>
	/// Một dòng tồn cuối kỳ theo kho và mặt hàng do dbo.sp_CheckStockCreateData trả về.
	/// </summary>
	public partial class sp_CheckStockCreateDataResult
	{

		/// <summary>
		/// Unlike the other numeric columns this one is not nullable. The check screen pairs it
		/// with ItemCode to match saved counts.
		/// </summary>
		private long _StockId;

		private string _StockCode;

		private string _StockName;

		private string _ItemCode;

		private string _ItemName;

		private string _Unit;

		/// <summary>
		/// A null end inventory becomes 0 on the check screen, which narrows the double to float
		/// for both book and counted quantity.
		/// </summary>
		private System.Nullable<double> _EndInventory;

		/// <summary>
		/// SQL Money maps to decimal, and a null price becomes 0 on the check screen.
		/// </summary>
		private System.Nullable<decimal> _EndPrice;

		public sp_CheckStockCreateDataResult()
		{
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
				// This result type raises no change notifications, so the setter only stores a
				// differing value.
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

		/// <summary>
		/// CanBeNull=false means this column never maps null. ItemCode is the other half of the key
		/// that pairs saved counts with procedure rows.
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
				if ((this._ItemCode != value))
				{
					this._ItemCode = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50)")]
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
}
