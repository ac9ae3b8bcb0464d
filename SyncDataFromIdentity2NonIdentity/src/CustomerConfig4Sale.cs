/*
 * Maps rows of dbo.CustomerConfig4Sale to LINQ to SQL objects holding two parallel groups of
 * settings, detail sale and wholesale, each made of a percent, a money amount and a type number.
 * Every setter follows the same pattern: compare, raise PropertyChanging, write the field, then
 * raise PropertyChanged, so a DataContext tracking the object learns of each real change. The key
 * is set by the caller. Concurrency rests on the rowversion TimeStamp, because all other columns
 * skip update checks.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerConfig4Sale")]
	public class CustomerConfig4Sale : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-named args object shared by every instance and every setter.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CustomerConfig4SaleId;
		
		private long _CustomerId;
		
		private int _DetailSaleDiscountPercent;
		
		private decimal _DetailSaleDiscountMoney;
		
		private int _DetailSaleDiscountType;
		
		private int _WholeSaleDiscountPercent;
		
		private decimal _WholeSaleDiscountMoney;
		
		private int _WholeSaleDiscountType;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		public CustomerConfig4Sale()
		{
		}
		
		/// <summary>
		/// No IDENTITY here, so the caller supplies CustomerConfig4SaleId; an unset one is inserted
		/// as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerConfig4SaleId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long CustomerConfig4SaleId
		{
			get
			{
				return this._CustomerConfig4SaleId;
			}
			set
			{
				if ((this._CustomerConfig4SaleId != value))
				{
					this.SendPropertyChanging();
					this._CustomerConfig4SaleId = value;
					this.SendPropertyChanged("CustomerConfig4SaleId");
				}
			}
		}
		
		/// <summary>
		/// Stored as a bare BigInt with no association mapped. Nothing in this class stops two
		/// configs from sharing one CustomerId.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long CustomerId
		{
			get
			{
				return this._CustomerId;
			}
			set
			{
				if ((this._CustomerId != value))
				{
					this.SendPropertyChanging();
					this._CustomerId = value;
					this.SendPropertyChanged("CustomerId");
				}
			}
		}
		
		/// <summary>
		/// An int column, so only whole percents fit: 12.5 cannot be stored. No range such as 0 to
		/// 100 is checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSaleDiscountPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DetailSaleDiscountPercent
		{
			get
			{
				return this._DetailSaleDiscountPercent;
			}
			set
			{
				if ((this._DetailSaleDiscountPercent != value))
				{
					this.SendPropertyChanging();
					this._DetailSaleDiscountPercent = value;
					this.SendPropertyChanged("DetailSaleDiscountPercent");
				}
			}
		}
		
		/// <summary>
		/// Money keeps four decimal places, so a decimal with more digits does not round-trip
		/// exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSaleDiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DetailSaleDiscountMoney
		{
			get
			{
				return this._DetailSaleDiscountMoney;
			}
			set
			{
				if ((this._DetailSaleDiscountMoney != value))
				{
					this.SendPropertyChanging();
					this._DetailSaleDiscountMoney = value;
					this.SendPropertyChanged("DetailSaleDiscountMoney");
				}
			}
		}
		
		/// <summary>
		/// A plain int. No allowed values are defined or checked in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSaleDiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DetailSaleDiscountType
		{
			get
			{
				return this._DetailSaleDiscountType;
			}
			set
			{
				if ((this._DetailSaleDiscountType != value))
				{
					this.SendPropertyChanging();
					this._DetailSaleDiscountType = value;
					this.SendPropertyChanged("DetailSaleDiscountType");
				}
			}
		}
		
		/// <summary>
		/// The wholesale settings mirror the detail-sale trio above, with the same types and the
		/// same lack of range checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholeSaleDiscountPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int WholeSaleDiscountPercent
		{
			get
			{
				return this._WholeSaleDiscountPercent;
			}
			set
			{
				if ((this._WholeSaleDiscountPercent != value))
				{
					this.SendPropertyChanging();
					this._WholeSaleDiscountPercent = value;
					this.SendPropertyChanged("WholeSaleDiscountPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholeSaleDiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal WholeSaleDiscountMoney
		{
			get
			{
				return this._WholeSaleDiscountMoney;
			}
			set
			{
				if ((this._WholeSaleDiscountMoney != value))
				{
					this.SendPropertyChanging();
					this._WholeSaleDiscountMoney = value;
					this.SendPropertyChanged("WholeSaleDiscountMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WholeSaleDiscountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int WholeSaleDiscountType
		{
			get
			{
				return this._WholeSaleDiscountType;
			}
			set
			{
				if ((this._WholeSaleDiscountType != value))
				{
					this.SendPropertyChanging();
					this._WholeSaleDiscountType = value;
					this.SendPropertyChanged("WholeSaleDiscountType");
				}
			}
		}
		
		/// <summary>
		/// Set by SQL Server on each insert and update and read back automatically. Updates and
		/// deletes include it in their match, so saving over a row that someone else changed since
		/// it was loaded raises a ChangeConflictException on submit.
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
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		/// <summary>
		/// A nullable VarBinary(8) written from code. ClientCode and SyncCode below are nullable
		/// NVarChar(255), so a config may be saved with none of the three.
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
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string SyncCode
		{
			get
			{
				return this._SyncCode;
			}
			set
			{
				// String != compares contents, so assigning an equal string built elsewhere raises
				// no events.
				if ((this._SyncCode != value))
				{
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-named args, so listeners cannot tell which
		/// property is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args with the name passed by the setter. That name must match the property
		/// for name-based listeners to react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
