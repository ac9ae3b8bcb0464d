namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// No column is marked as the primary key, so LINQ to SQL can query these rows but throws when
	/// asked to insert, update or delete them through the context. The setters raise no change
	/// events either.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Build4Log")]
	public class Build4Log
	{
		
		private long _BuildId;
		
		private System.DateTime _EntDate;
		
		private string _IONumber;
		
		private decimal _TradeMoney;
		
		private decimal _DiscountOnItem;
		
		private decimal _VATMoney;
		
		private decimal _TotalMoney;
		
		private long _UserId;
		
		private long _CounterId;
		
		private string _Note;
		
		private bool _StatusBill;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private decimal _DiscountOnBuildByTotalMoney;
		
		private System.Nullable<long> _DiscountOnBuildByTotalMoneyId;
		
		private string _DiscountOnBuildByTotalMoneyDescription;
		
		private System.Nullable<long> _CustomerPaymentId;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private decimal _DiscountOnBuild;
		
		private int _DiscountPercentOnBuild;
		
		private string _LogType;
		
		private System.Nullable<System.DateTime> _LogDate;
		
		public Build4Log()
		{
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
				// Assigning an equal value is skipped. With no change events in this class, the
				// check only avoids a redundant store.
				if ((this._BuildId != value))
				{
					this._BuildId = value;
				}
			}
		}
		
		/// <summary>
		/// A Build4Log built in code starts with EntDate at DateTime.MinValue (year 1). Rows read
		/// from the table always carry a real value here.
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
		
		/// <summary>
		/// NOT NULL with CanBeNull=false, so null can't be stored, and text longer than 50
		/// characters does not fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IONumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnItem", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Unlike BuildDetail.Note, this column allows no null and only 50 characters.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusBill", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		/// The server writes a new rowversion on every insert and update. IsDbGenerated keeps
		/// values set in code from being sent, and AutoSync.Always reads the new value back after
		/// each submit. IsVersion makes this the column LINQ to SQL compares in update and delete
		/// conditions.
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
				if ((this._TimeStamp != value))
				{
					this._TimeStamp = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoneyId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> DiscountOnBuildByTotalMoneyId
		{
			get
			{
				return this._DiscountOnBuildByTotalMoneyId;
			}
			set
			{
				if ((this._DiscountOnBuildByTotalMoneyId != value))
				{
					this._DiscountOnBuildByTotalMoneyId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuildByTotalMoneyDescription", DbType="NVarChar(500) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string DiscountOnBuildByTotalMoneyDescription
		{
			get
			{
				return this._DiscountOnBuildByTotalMoneyDescription;
			}
			set
			{
				if ((this._DiscountOnBuildByTotalMoneyDescription != value))
				{
					this._DiscountOnBuildByTotalMoneyDescription = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerPaymentId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> CustomerPaymentId
		{
			get
			{
				return this._CustomerPaymentId;
			}
			set
			{
				if ((this._CustomerPaymentId != value))
				{
					this._CustomerPaymentId = value;
				}
			}
		}
		
		/// <summary>
		/// Plain nullable 8-byte binary, the same width as a rowversion. Unlike TimeStamp, it is
		/// written exactly as assigned and may be null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountOnBuild", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Int column, so whole values only. BuildDetail.DiscountOnItemItemPercent is Money and
		/// keeps four decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPercentOnBuild", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DiscountPercentOnBuild
		{
			get
			{
				return this._DiscountPercentOnBuild;
			}
			set
			{
				if ((this._DiscountPercentOnBuild != value))
				{
					this._DiscountPercentOnBuild = value;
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
	}
	
}
