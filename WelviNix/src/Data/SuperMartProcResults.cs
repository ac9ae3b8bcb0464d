namespace WelviNix.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;

	#region Result Classes
	
	/// <summary>
	/// Row of dbo.proc_GetQuantityInventory. No caller reads a column of it.
	/// </summary>
	public class proc_GetQuantityInventoryResult
	{
		
		public proc_GetQuantityInventoryResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetMaterial4Supplier: a material the given supplier delivers.
	/// </summary>
	public class sp_GetMaterial4SupplierResult
	{
		
		private long _MaterialId;
		
		private string _MaterialCode;
		
		private string _MaterialName;
		
		private long _UnitId;
		
		private decimal _SellPrice;
		
		public sp_GetMaterial4SupplierResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialName", DbType="NVarChar(255)")]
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
	}
	
	/// <summary>
	/// Row of dbo.sp_GetBuildOfMaterialCode: a bill that sold the given material code in the date range.
	/// </summary>
	public class sp_GetBuildOfMaterialCodeResult
	{
		
		private string _IONumber;
		
		public sp_GetBuildOfMaterialCodeResult()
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
	}
	
	/// <summary>
	/// Row of dbo.sp_GetBuildDetail4Pos2Stock_FromDateToDate. No caller reads a column of it.
	/// </summary>
	public class sp_GetBuildDetail4Pos2Stock_FromDateToDateResult
	{
		
		public sp_GetBuildDetail4Pos2Stock_FromDateToDateResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetBuildDetail4Pos2Stock_FromDateToDate_MaGop. No caller reads a column of it.
	/// </summary>
	public class sp_GetBuildDetail4Pos2Stock_FromDateToDate_MaGopResult
	{
		
		public sp_GetBuildDetail4Pos2Stock_FromDateToDate_MaGopResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetBuildDetail4VAT. No caller reads a column of it.
	/// </summary>
	public class sp_GetBuildDetail4VATResult
	{
		
		public sp_GetBuildDetail4VATResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetIODetail4VAT. No caller reads a column of it.
	/// </summary>
	public class sp_GetIODetail4VATResult
	{
		
		public sp_GetIODetail4VATResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetBeginAccount. No caller reads a column of it.
	/// </summary>
	public class sp_GetBeginAccountResult
	{
		
		public sp_GetBeginAccountResult()
		{
		}
	}
	
	/// <summary>
	/// Row of dbo.sp_GetWholePrice. No caller reads a column of it.
	/// </summary>
	public class sp_GetWholePriceResult
	{
		
		public sp_GetWholePriceResult()
		{
		}
	}
	
	#endregion
}
