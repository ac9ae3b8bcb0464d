/*
 * Maps rows of the dbo.MaterialStock table to LINQ to SQL entity objects. Each property is bound
 * to its storage field and SQL type through a ColumnAttribute. Every setter skips values equal to
 * the current one; otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name, so a tracking DataContext can record the original row
 * before it changes. Every column is UpdateCheck.Never, leaving the rowversion TimeStamp as the
 * concurrency check.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MaterialStock")]
	public class MaterialStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object with an empty property name serves every PropertyChanging raise.
		/// Handlers learn that this object is about to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _MaterialStockID;
		
		private string _ItemCode;
		
		private long _StockId;
		
		private bool _IsActive;
		
		private System.DateTime _DateModified;
		
		private long _SourceActiveId;
		
		private string _SourceActiveCode;
		
		private string _SourceActiveDescription;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		/// <summary>
		/// Leaves all fields at their defaults: ids 0, IsActive false, strings and Binary values
		/// null, and DateModified at DateTime's minimum. ItemCode, SourceActiveCode,
		/// SourceActiveDescription and DateModified need real values before an insert. The database
		/// rejects null, and the default DateTime lies below the range SQL Server's datetime type
		/// accepts.
		/// </summary>
		public MaterialStock()
		{
		}
		
		/// <summary>
		/// The primary key is typed as an identity column. AutoSync.OnInsert makes LINQ to SQL read
		/// the column back into this field after the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialStockID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long MaterialStockID
		{
			get
			{
				return this._MaterialStockID;
			}
			set
			{
				// Because of this guard, assigning the current value raises no events, so an
				// unchanged assignment does not make a tracked object look modified.
				if ((this._MaterialStockID != value))
				{
					// PropertyChanging must fire before the field is overwritten, because a
					// tracking DataContext captures the original values on this event.
					this.SendPropertyChanging();
					this._MaterialStockID = value;
					this.SendPropertyChanged("MaterialStockID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ItemCode = value;
					this.SendPropertyChanged("ItemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long StockId
		{
			get
			{
				return this._StockId;
			}
			set
			{
				if ((this._StockId != value))
				{
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateModified
		{
			get
			{
				return this._DateModified;
			}
			set
			{
				if ((this._DateModified != value))
				{
					this.SendPropertyChanging();
					this._DateModified = value;
					this.SendPropertyChanged("DateModified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceActiveId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long SourceActiveId
		{
			get
			{
				return this._SourceActiveId;
			}
			set
			{
				if ((this._SourceActiveId != value))
				{
					this.SendPropertyChanging();
					this._SourceActiveId = value;
					this.SendPropertyChanged("SourceActiveId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceActiveCode", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SourceActiveCode
		{
			get
			{
				return this._SourceActiveCode;
			}
			set
			{
				if ((this._SourceActiveCode != value))
				{
					this.SendPropertyChanging();
					this._SourceActiveCode = value;
					this.SendPropertyChanged("SourceActiveCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceActiveDescription", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string SourceActiveDescription
		{
			get
			{
				return this._SourceActiveDescription;
			}
			set
			{
				if ((this._SourceActiveDescription != value))
				{
					this.SendPropertyChanging();
					this._SourceActiveDescription = value;
					this.SendPropertyChanged("SourceActiveDescription");
				}
			}
		}
		
		/// <summary>
		/// An ordinary nullable column with rowversion's 8-byte width. Unlike TimeStamp, it is
		/// neither generated nor refreshed by the database, and it holds only what callers assign.
		/// Binary's != compares contents, so assigning equal bytes raises nothing.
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
		
		/// <summary>
		/// A rowversion maintained by SQL Server. IsVersion puts the loaded value in the WHERE
		/// clause of each UPDATE and DELETE, and LINQ to SQL throws ChangeConflictException when
		/// the row has changed since. AutoSync.Always reloads the value after every write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args on each call, carrying the name the setter passes.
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
