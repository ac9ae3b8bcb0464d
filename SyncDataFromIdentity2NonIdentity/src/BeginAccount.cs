/*
 * Maps rows of dbo.BeginAccount to LINQ to SQL objects holding an account code, a date, debit and
 * credit amounts, and company and user ids. Each setter raises PropertyChanging, stores the value
 * and raises PropertyChanged, and skips all three when the value is unchanged. Unlike the other
 * mapped classes in this namespace, it carries a server-maintained rowversion in TimeStamp.
 * Conflict detection relies on that column, because every other column opts out with
 * UpdateCheck.Never.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BeginAccount")]
	public class BeginAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BeginAccountId;
		
		private long _CompanyId;
		
		private System.DateTime _EntDate;
		
		private string _AccountCode;
		
		private decimal _MoneyDebit;
		
		private decimal _MoneyCredit;
		
		private long _UserId;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;

		public BeginAccount()
		{
		}

		/// <summary>
		/// Filled by the IDENTITY column and read back after insert through AutoSync.OnInsert;
		/// UpdateCheck.Never only keeps it out of the conflict check, while the key still selects
		/// the row to update or delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeginAccountId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long BeginAccountId
		{
			get
			{
				return this._BeginAccountId;
			}
			set
			{
				if ((this._BeginAccountId != value))
				{
					this.SendPropertyChanging();
					this._BeginAccountId = value;
					this.SendPropertyChanged("BeginAccountId");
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
		
		/// <summary>
		/// The column type is datetime, whose range starts in 1753, so an instance left at
		/// default(DateTime), year 1, fails on insert with an overflow error; set EntDate before
		/// submitting.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountCode
		{
			get
			{
				return this._AccountCode;
			}
			set
			{
				if ((this._AccountCode != value))
				{
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
				}
			}
		}
		
		/// <summary>
		/// MoneyDebit and MoneyCredit are both NOT NULL and start at 0, so a row with only one side
		/// filled stores 0 on the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyDebit", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal MoneyDebit
		{
			get
			{
				return this._MoneyDebit;
			}
			set
			{
				if ((this._MoneyDebit != value))
				{
					this.SendPropertyChanging();
					this._MoneyDebit = value;
					this.SendPropertyChanged("MoneyDebit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyCredit", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal MoneyCredit
		{
			get
			{
				return this._MoneyCredit;
			}
			set
			{
				if ((this._MoneyCredit != value))
				{
					this.SendPropertyChanging();
					this._MoneyCredit = value;
					this.SendPropertyChanged("MoneyCredit");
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
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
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
				if ((this._SyncCode != value))
				{
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
				}
			}
		}
		
		/// <summary>
		/// The server sets this rowversion on every insert and update. IsDbGenerated keeps it out
		/// of the INSERT, and AutoSync.Always reads the new value back after each submit. IsVersion
		/// makes it the value compared to detect that the row changed since it was loaded.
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
		/// Not marked as generated or versioned, so the DataContext sends whatever value the object
		/// holds and does not refresh it after a submit; as far as this mapping goes it has no link
		/// to TimeStamp.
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

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// PropertyChanged carries the property's name, unlike PropertyChanging, so listeners can
		/// react per property.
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
#pragma warning restore 1591
