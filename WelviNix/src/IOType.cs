using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace WelviNix {

	#pragma warning disable 1591
	/// <summary>
	/// Lookup rows for stock movement types. The key is supplied by the caller, and every string
	/// column is nullable.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IOType")]
	public class IOType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name args as in IOStockInfo.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IOTypeId;
		
		private string _IOTypeCode;
		
		private string _IOTypeName;
		
		private string _Type;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
    /// <summary>
    /// There are no associations, so unlike IOStockInfo nothing needs setting up here.
    /// </summary>
    public IOType()
    {
    }
		
		/// <summary>
		/// This is an Int key supplied by the caller, not an identity, so copied rows keep the same
		/// IOTypeId in every database. Two rows with the same id cannot both be inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOTypeId", DbType="Int NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public int IOTypeId
		{
			get
			{
				return this._IOTypeId;
			}
			set
			{
				if ((this._IOTypeId != value))
				{
					this.SendPropertyChanging();
					this._IOTypeId = value;
					this.SendPropertyChanged("IOTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOTypeCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IOTypeCode
		{
			get
			{
				return this._IOTypeCode;
			}
			set
			{
				if ((this._IOTypeCode != value))
				{
					this.SendPropertyChanging();
					this._IOTypeCode = value;
					this.SendPropertyChanged("IOTypeCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IOTypeName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string IOTypeName
		{
			get
			{
				return this._IOTypeName;
			}
			set
			{
				if ((this._IOTypeName != value))
				{
					this.SendPropertyChanging();
					this._IOTypeName = value;
					this.SendPropertyChanged("IOTypeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		/// <summary>
		/// A rowversion is written by the server. The value is never sent on insert, is read back
		/// after every insert and update, and, as the version column, is what updates and deletes
		/// are checked against. Setting it here does not change the stored value.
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
				// Binary compares contents, so assigning an equal copy raises no change events.
				if ((this._TimeStamp != value))
				{
					this.SendPropertyChanging();
					this._TimeStamp = value;
					this.SendPropertyChanged("TimeStamp");
				}
			}
		}
		
		/// <summary>
		/// A plain column of up to eight bytes, written as given. Unlike TimeStamp, the server does
		/// not generate it.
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
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
