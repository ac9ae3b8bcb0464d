/*
 * Maps rows of the dbo.BuildDetail4Log table to objects for LINQ to SQL. Each private field holds
 * one column value, and the public property below it is the member the ColumnAttribute binds,
 * naming that field as Storage. No column is marked IsPrimaryKey, so LINQ to SQL treats the type
 * as read-only: a DataContext can query it but cannot insert, update or delete through it. The
 * setters raise no change events. Each setter assigns only when the new value differs, so an equal
 * write leaves the field untouched.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	/// <summary>
	/// The TableAttribute name, not the class name, decides which table queries read. Renaming a
	/// Storage field without updating its attribute breaks the mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BuildDetail4Log")]
	public class BuildDetail4Log
	{
		
		/// <summary>
		/// Named as Storage of BuildDetailId, so LINQ to SQL writes this field directly when it
		/// materializes a row and does not go through the setter.
		/// </summary>
		private long _BuildDetailId;
		
		private System.DateTime _EntDate;
		
		private long _BuildId;
		
		private string _ItemCode;
		
		private string _ItemName;
		
		private string _Unit;
		
		private double _Quantity;
		
		private decimal _BuyPrice;
		
		private decimal _Price;
		
		private decimal _Discount;
		
		private System.Nullable<long> _DiscountOnItemId;
		
		private int _VAT;
		
		private decimal _TotalPrice;
		
		private long _GrpMaterialId;
		
		private long _TypeMaterialId;
		
		private long _TradeMaterialId;
		
		private long _UserId;
		
		private long _CounterId;
		
		private string _Note;
		
		private System.Nullable<long> _PromotionServiceId;
		
		private bool _PromotionType;
		
		private System.Nullable<long> _PromotionBuildDetailId;
		
		private int _ItemType;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		/// <summary>
		/// Holds the server-generated rowversion bytes read with the row; see the TimeStamp mapping
		/// below.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _BuildNumber;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _LogType;
		
		private System.Nullable<System.DateTime> _LogDate;

		#region 属性
		
		/// <summary>
		/// Mapped as an ordinary NOT NULL bigint, neither key nor generated, so nothing in this
		/// mapping keeps its values unique across rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildDetailId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long BuildDetailId
		{
			get
			{
				return this._BuildDetailId;
			}
			set
			{
				if ((this._BuildDetailId != value))
				{
					this._BuildDetailId = value;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime for a NOT NULL column, so every loaded row carries a date. SQL
		/// datetime starts at 1753, so an unset field holding DateTime.MinValue lies outside what
		/// the column can hold.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long BuildId
		{
			get
			{
				return this._BuildId;
			}
			set
			{
				if ((this._BuildId != value))
				{
					this._BuildId = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the string non-nullable, matching NOT NULL. ItemCode, ItemName,
		/// Unit, Note, ClientCode and SyncCode carry it, while BuildNumber and LogType accept null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string ItemCode
		{
			get
			{
				return this._ItemCode;
			}
			set
			{
				// String != compares contents, so assigning an equal string from another instance
				// keeps the current reference.
				if ((this._ItemCode != value))
				{
					this._ItemCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		/// SQL float maps to double. Because NaN != NaN is true, assigning NaN always passes this
		/// guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Money columns map to decimal. SQL money keeps four decimal places, so BuyPrice, Price,
		/// Discount and TotalPrice come back with at most four.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal BuyPrice
		{
			get
			{
				return this._BuyPrice;
			}
			set
			{
				if ((this._BuyPrice != value))
				{
					this._BuyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this._Discount = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable bigint maps to long?. The lifted != treats two nulls as equal and null against
		/// any number as different, so the guard skips only when both are null or both hold the
		/// same number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItemId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> DiscountOnItemId
		{
			get
			{
				return this._DiscountOnItemId;
			}
			set
			{
				if ((this._DiscountOnItemId != value))
				{
					this._DiscountOnItemId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long TypeMaterialId
		{
			get
			{
				return this._TypeMaterialId;
			}
			set
			{
				if ((this._TypeMaterialId != value))
				{
					this._TypeMaterialId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMaterialId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long TradeMaterialId
		{
			get
			{
				return this._TradeMaterialId;
			}
			set
			{
				if ((this._TradeMaterialId != value))
				{
					this._TradeMaterialId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this._UserId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionServiceId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> PromotionServiceId
		{
			get
			{
				return this._PromotionServiceId;
			}
			set
			{
				if ((this._PromotionServiceId != value))
				{
					this._PromotionServiceId = value;
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to bool, so every row yields true or false, never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool PromotionType
		{
			get
			{
				return this._PromotionType;
			}
			set
			{
				if ((this._PromotionType != value))
				{
					this._PromotionType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionBuildDetailId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> PromotionBuildDetailId
		{
			get
			{
				return this._PromotionBuildDetailId;
			}
			set
			{
				if ((this._PromotionBuildDetailId != value))
				{
					this._PromotionBuildDetailId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// TimeStamp is a rowversion that the server generates (IsDbGenerated) and that marks the
		/// row version (IsVersion). AutoSync.Always would reread it after any insert or update, but
		/// this keyless type is only read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				// Binary overloads != to compare byte contents, so a new Binary with the same
				// bytes does not replace the field.
				if ((this._TimeStamp != value))
				{
					this._TimeStamp = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BuildNumber
		{
			get
			{
				return this._BuildNumber;
			}
			set
			{
				if ((this._BuildNumber != value))
				{
					this._BuildNumber = value;
				}
			}
		}
		
		/// <summary>
		/// TimeStampCode is a plain VarBinary(8) column, eight bytes like a rowversion, but the
		/// server neither generates nor refreshes it. It holds whatever bytes were stored in the
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogType", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string LogType
		{
			get
			{
				return this._LogType;
			}
			set
			{
				if ((this._LogType != value))
				{
					this._LogType = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike EntDate, LogDate is a nullable datetime, so rows without a value come back as
		/// null instead of a default date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LogDate
		{
			get
			{
				return this._LogDate;
			}
			set
			{
				if ((this._LogDate != value))
				{
					this._LogDate = value;
				}
			}
		}
		#endregion
		
	}
}
