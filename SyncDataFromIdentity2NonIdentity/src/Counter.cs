/*
 * Maps rows of dbo.Counter to change-notifying LINQ to SQL objects in the same way as the other
 * entities here. Each column has a private field and a mapped property, and each setter raises
 * PropertyChanging and PropertyChanged only around a real change. Concurrency checks rest on the
 * database-generated TimeStamp, since every other column is UpdateCheck.Never.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Counter")]
	public class Counter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args with no property name, reused for every PropertyChanging notice from this
		/// class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CounterId;
		
		private long _BranchId;
		
		private string _CounterCode;
		
		private string _CounterName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		public Counter()
		{
		}
		
		/// <summary>
		/// The key is assigned by the caller, not the database, so an unset CounterId is inserted
		/// as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long CounterId
		{
			get
			{
				return this._CounterId;
			}
			set
			{
				// Equal values are skipped, so setting CounterId to 5 when it is already 5 raises
				// no events and leaves the entity unchanged for the tracker.
				if ((this._CounterId != value))
				{
					this.SendPropertyChanging();
					this._CounterId = value;
					this.SendPropertyChanged("CounterId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long BranchId
		{
			get
			{
				return this._BranchId;
			}
			set
			{
				if ((this._BranchId != value))
				{
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
				}
			}
		}
		
		/// <summary>
		/// Unlike Note, CounterCode and CounterName map to nullable columns, so null is a valid
		/// value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CounterCode
		{
			get
			{
				return this._CounterCode;
			}
			set
			{
				if ((this._CounterCode != value))
				{
					this.SendPropertyChanging();
					this._CounterCode = value;
					this.SendPropertyChanged("CounterCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string CounterName
		{
			get
			{
				return this._CounterName;
			}
			set
			{
				if ((this._CounterName != value))
				{
					this.SendPropertyChanging();
					this._CounterName = value;
					this.SendPropertyChanged("CounterName");
				}
			}
		}
		
		/// <summary>
		/// Note is NOT NULL, but a newly constructed Counter holds a null Note, so Note must be set
		/// before the row is submitted.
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
		/// Bit NOT NULL with no initial value in code, so InValid and Disable both start false on a
		/// new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool InValid
		{
			get
			{
				return this._InValid;
			}
			set
			{
				if ((this._InValid != value))
				{
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Disable
		{
			get
			{
				return this._Disable;
			}
			set
			{
				if ((this._Disable != value))
				{
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
				}
			}
		}
		
		/// <summary>
		/// Read back from SQL Server after every insert and update, and used as the version in
		/// update and delete conditions. A value set by code is not written.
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
		/// Nullable here, so a Counter may be saved with no TimeStampCode; the ClientCode and
		/// SyncCode columns below are nullable too.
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
		/// Fires before each real change. The LINQ to SQL change tracker listens to this event to
		/// capture an entity's original values the first time it is edited.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Reports, by name, the property that changed, after its field has been written.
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
