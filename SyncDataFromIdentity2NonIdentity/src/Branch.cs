/*
 * Maps one row of the dbo.Branch table for LINQ to SQL. Each property setter runs, in this order,
 * a partial Changing hook, PropertyChanging, the field store, PropertyChanged and a partial
 * Changed hook, and it does so only when the value really differs. The key is not generated by the
 * database, so it has to be assigned before insert. Conflict detection rests on the
 * server-maintained TimeStamp rowversion: every column is marked UpdateCheck.Never, so an update
 * succeeds only while the row's version still matches the one last read.
 */
#pragma warning disable 1591

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Branch")]
	public partial class Branch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Single shared argument with an empty property name, reused by each PropertyChanging
		/// raise so no allocation happens per set; handlers learn that something is changing but
		/// not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BranchId;
		
		private string _BranchCode;
		
		private string _BranchName;
		
		private string _Note;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks that another part of this partial class may implement; an unimplemented one
    /// does nothing, so each setter can call its pair without checks.
    /// </summary>
    partial void OnCreated();
    partial void OnBranchIdChanging(long value);
    partial void OnBranchIdChanged();
    partial void OnBranchCodeChanging(string value);
    partial void OnBranchCodeChanged();
    partial void OnBranchNameChanging(string value);
    partial void OnBranchNameChanged();
    partial void OnNoteChanging(string value);
    partial void OnNoteChanged();
    partial void OnInValidChanging(bool value);
    partial void OnInValidChanged();
    partial void OnDisableChanging(bool value);
    partial void OnDisableChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    #endregion
		
		public Branch()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Plain BigInt key with no IDENTITY and no AutoSync, so the database does not fill it in.
		/// The caller must set it before the row is inserted, and two new Branch objects with the
		/// same value would collide on the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long BranchId
		{
			get
			{
				return this._BranchId;
			}
			set
			{
				// Equal values return early with no hooks or events, so re-assigning the current
				// key is not recorded as a change. PropertyChanging fires before the store so a
				// tracker can still read the old value.
				if ((this._BranchId != value))
				{
					this.OnBranchIdChanging(value);
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
					this.OnBranchIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.OnBranchCodeChanging(value);
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
					this.OnBranchCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BranchName
		{
			get
			{
				return this._BranchName;
			}
			set
			{
				if ((this._BranchName != value))
				{
					this.OnBranchNameChanging(value);
					this.SendPropertyChanging();
					this._BranchName = value;
					this.SendPropertyChanged("BranchName");
					this.OnBranchNameChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false declares that the column holds no nulls, but the setter accepts null
		/// without checking. A caller must therefore supply at least an empty string before the row
		/// is written.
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
					this.OnNoteChanging(value);
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
					this.OnNoteChanged();
				}
			}
		}
		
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
					this.OnInValidChanging(value);
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
					this.OnInValidChanged();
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
					this.OnDisableChanging(value);
					this.SendPropertyChanging();
					this._Disable = value;
					this.SendPropertyChanged("Disable");
					this.OnDisableChanged();
				}
			}
		}
		
		/// <summary>
		/// Rowversion column. IsDbGenerated means the server writes it. IsVersion makes LINQ to SQL
		/// compare it with the value last read when updating or deleting the row. AutoSync.Always
		/// reloads it after every insert and update, so the next write compares against the current
		/// version. A mismatch means another writer changed the row in between.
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
					this.OnTimeStampChanging(value);
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
					this.OnTimeStampChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike TimeStamp, this VarBinary(8) is an ordinary column that the application writes
		/// itself; it is neither generated nor reloaded, and it takes no part in conflict
		/// detection.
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
					this.OnTimeStampCodeChanging(value);
					this.SendPropertyChanging();
					this._TimeStampCode = value;
					this.SendPropertyChanged("TimeStampCode");
					this.OnTimeStampCodeChanged();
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
				// String != compares contents, so an equal string from another source raises no
				// events.
				if ((this._ClientCode != value))
				{
					this.OnClientCodeChanging(value);
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
					this.OnClientCodeChanged();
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
					this.OnSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
					this.OnSyncCodeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging only when a handler is attached; with no subscribers the call
		/// does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates a new argument carrying the property name for each raise, so PropertyChanged
		/// handlers can tell which column changed.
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
