/*
 * Maps rows of dbo.CustomerCard to LINQ to SQL objects that report edits through
 * INotifyPropertyChanging and INotifyPropertyChanged. Unlike the other entities here, its key is
 * declared as an IDENTITY column, so the value comes from the database rather than the caller.
 * Each setter raises the two events around the assignment only when the value really changes. The
 * rowversion TimeStamp is the only column checked for concurrency.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerCard")]
	public class CustomerCard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event and carries an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CustomerCardId;
		
		private string _ScanCode;
		
		private long _CardTypeId;
		
		private long _CusFriendlyId;
		
		private string _CusFriendCode;
		
		private string _CusFriendName;
		
		private System.DateTime _StartDate;
		
		private System.DateTime _EndDate;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		public CustomerCard()
		{
		}
		
		/// <summary>
		/// DbType declares an IDENTITY column, and AutoSync.OnInsert asks LINQ to SQL to refresh
		/// this property from the row after an insert. Until then, a new card holds the default 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCardId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._CustomerCardId = value;
					this.SendPropertyChanged("CustomerCardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ScanCode = value;
					this.SendPropertyChanged("ScanCode");
				}
			}
		}
		
		/// <summary>
		/// CardTypeId and CusFriendlyId are plain BigInt values. No association is mapped in this
		/// class, so nothing here loads the related rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardTypeId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._CardTypeId = value;
					this.SendPropertyChanged("CardTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendlyId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._CusFriendlyId = value;
					this.SendPropertyChanged("CusFriendlyId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._CusFriendCode = value;
					this.SendPropertyChanged("CusFriendCode");
				}
			}
		}
		
		/// <summary>
		/// CusFriendName is NOT NULL while CusFriendCode is nullable, so a new card needs a name
		/// but may omit the code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusFriendName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._CusFriendName = value;
					this.SendPropertyChanged("CusFriendName");
				}
			}
		}
		
		/// <summary>
		/// SQL datetime cannot hold DateTime.MinValue, which an unset StartDate holds. A new card
		/// must be given a real StartDate within the SQL datetime range before submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}
		
		/// <summary>
		/// EndDate has the same lower limit. Nothing here checks it against StartDate, so an
		/// EndDate a day before StartDate is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}
		
		/// <summary>
		/// Note is NOT NULL, and a new card's Note starts as null, so it must be assigned before
		/// the card is submitted.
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
		
		/// <summary>
		/// Generated by SQL Server and refreshed after every insert and update. It is the only
		/// concurrency check when the row is updated or deleted.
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
		/// A nullable eight-byte column written from code like any other. Nothing in this class
		/// ties it to TimeStamp.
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
		/// Every setter calls this before writing its field, so all change notices pass through
		/// this one place.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written, so handlers that read the property see the new value.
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
