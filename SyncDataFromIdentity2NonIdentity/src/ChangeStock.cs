/*
 * Maps each dbo.ChangeStock row to a LINQ to SQL entity with one backing field and one notifying
 * property per column. Setters skip equal values. Otherwise they raise PropertyChanging, store the
 * value, then raise PropertyChanged with the property name, which lets a DataContext track what
 * changed. ChangeStockId is supplied by code rather than generated, and TimeStamp is filled by the
 * database. Because every column is marked UpdateCheck.Never, TimeStamp is the one value checked
 * for concurrent edits.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;

	/// <summary>
	/// No association properties are declared, so links to stock or detail rows are kept only as
	/// the key values below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ChangeStock")]
	public class ChangeStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name serves every PropertyChanging
		/// event raised by any ChangeStock.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ChangeStockId;
		
		private long _CompanyId;
		
		private string _EntNumber;
		
		private System.DateTime _EntDate;
		
		private long _StockSource;
		
		private long _StockTaget;
		
		private decimal _TotalMoney;
		
		private bool _StatusSend;
		
		private bool _NumOfDetail;
		
		private bool _StatusReceive;
		
		private string _Note;
		
		private long _UserSendId;
		
		private System.Nullable<long> _UserReceiveId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		public ChangeStock()
		{
		}
		
		/// <summary>
		/// This primary key has no IsDbGenerated or AutoSync, so nothing writes it back after
		/// insert. The value must be assigned before SubmitChanges and must differ from every other
		/// new or loaded row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long ChangeStockId
		{
			get
			{
				return this._ChangeStockId;
			}
			set
			{
				// An equal value returns early, so no event fires and the row is not marked as
				// changed.
				if ((this._ChangeStockId != value))
				{
					this.SendPropertyChanging();
					this._ChangeStockId = value;
					this.SendPropertyChanged("ChangeStockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long CompanyId
		{
			get
			{
				return this._CompanyId;
			}
			set
			{
				if ((this._CompanyId != value))
				{
					this.SendPropertyChanging();
					this._CompanyId = value;
					this.SendPropertyChanged("CompanyId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string EntNumber
		{
			get
			{
				return this._EntNumber;
			}
			set
			{
				if ((this._EntNumber != value))
				{
					this.SendPropertyChanging();
					this._EntNumber = value;
					this.SendPropertyChanged("EntNumber");
				}
			}
		}
		
		/// <summary>
		/// Must be set before insert, since SQL Server datetime cannot hold default(DateTime).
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
					this.SendPropertyChanging();
					this._EntDate = value;
					this.SendPropertyChanged("EntDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockSource", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long StockSource
		{
			get
			{
				return this._StockSource;
			}
			set
			{
				if ((this._StockSource != value))
				{
					this.SendPropertyChanging();
					this._StockSource = value;
					this.SendPropertyChanged("StockSource");
				}
			}
		}
		
		/// <summary>
		/// StockTaget is used as it stands; like StockSource it is a NOT NULL BigInt, so a value
		/// never set goes to the database as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockTaget", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long StockTaget
		{
			get
			{
				return this._StockTaget;
			}
			set
			{
				if ((this._StockTaget != value))
				{
					this.SendPropertyChanging();
					this._StockTaget = value;
					this.SendPropertyChanged("StockTaget");
				}
			}
		}
		
		/// <summary>
		/// Money keeps four decimal places, so any finer part of the decimal is lost on save.
		/// Nothing in this class derives it from other values.
		/// </summary>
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
					this.SendPropertyChanging();
					this._TotalMoney = value;
					this.SendPropertyChanged("TotalMoney");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool, so a new row starts false for StatusSend,
		/// NumOfDetail and StatusReceive alike.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusSend", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool StatusSend
		{
			get
			{
				return this._StatusSend;
			}
			set
			{
				if ((this._StatusSend != value))
				{
					this.SendPropertyChanging();
					this._StatusSend = value;
					this.SendPropertyChanged("StatusSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumOfDetail", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool NumOfDetail
		{
			get
			{
				return this._NumOfDetail;
			}
			set
			{
				if ((this._NumOfDetail != value))
				{
					this.SendPropertyChanging();
					this._NumOfDetail = value;
					this.SendPropertyChanged("NumOfDetail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusReceive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool StatusReceive
		{
			get
			{
				return this._StatusReceive;
			}
			set
			{
				if ((this._StatusReceive != value))
				{
					this.SendPropertyChanging();
					this._StatusReceive = value;
					this.SendPropertyChanged("StatusReceive");
				}
			}
		}
		
		/// <summary>
		/// Note is mapped NOT NULL with CanBeNull=false; the field starts as null, so a value has
		/// to be assigned before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserSendId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long UserSendId
		{
			get
			{
				return this._UserSendId;
			}
			set
			{
				if ((this._UserSendId != value))
				{
					this.SendPropertyChanging();
					this._UserSendId = value;
					this.SendPropertyChanged("UserSendId");
				}
			}
		}
		
		/// <summary>
		/// The only nullable numeric column. Null maps to SQL NULL, and the lifted != in the setter
		/// treats null and null as equal but null and 0 as different, so changing from null to 0
		/// raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserReceiveId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> UserReceiveId
		{
			get
			{
				return this._UserReceiveId;
			}
			set
			{
				if ((this._UserReceiveId != value))
				{
					this.SendPropertyChanging();
					this._UserReceiveId = value;
					this.SendPropertyChanged("UserReceiveId");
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
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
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
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		/// <summary>
		/// Database-generated rowversion: AutoSync.Always refreshes it after every insert and
		/// update, and IsVersion adds it to the update and delete WHERE clause, so a stale copy
		/// fails with a change conflict instead of overwriting newer data.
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
		/// A plain binary column of up to 8 bytes that only code fills; it is not refreshed after a
		/// save and takes no part in conflict checks.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual hook: a subclass can override it to observe every change; with no handler
		/// attached it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object per call so handlers receive the name passed by the setter,
		/// such as "TotalMoney".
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
