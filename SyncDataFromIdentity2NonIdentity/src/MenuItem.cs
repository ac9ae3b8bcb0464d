/*
 * Maps rows of dbo.MenuItem to LINQ to SQL entity objects, covering names, money amounts, an image
 * blob and sync columns. Every setter follows one sequence: skip if the value is unchanged, raise
 * PropertyChanging, store the value, then raise PropertyChanged with the property's name. The key
 * is an identity column the database fills on insert. The rowversion TimeStamp, reloaded after
 * every write, is the only column used to detect conflicting updates.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MenuItem")]
	public class MenuItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging raise; its empty name tells handlers only that this
		/// object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _MenuItemId;
		
		private long _GrpMenuItemId;
		
		private string _MenuItemCode;
		
		private string _MenuItemName;
		
		private long _UnitId;
		
		private decimal _Cost;
		
		private decimal _Price;
		
		private int _VAT;
		
		private decimal _Discount;
		
		private System.Data.Linq.Binary _Image;
		
		private int _StatusQuantum;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		/// <summary>
		/// All fields start at their defaults: amounts and ids 0, Image and strings null.
		/// MenuItemName, Note and Image are NOT NULL, so each must be assigned before submit or the
		/// database rejects the insert.
		/// </summary>
		public MenuItem()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps MenuItemId out of the INSERT statement, and AutoSync.OnInsert copies
		/// the identity value SQL Server assigns back into this field afterwards. A value set on a
		/// new object before insert is therefore not the one stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuItemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long MenuItemId
		{
			get
			{
				return this._MenuItemId;
			}
			set
			{
				if ((this._MenuItemId != value))
				{
					this.SendPropertyChanging();
					this._MenuItemId = value;
					this.SendPropertyChanged("MenuItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrpMenuItemId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long GrpMenuItemId
		{
			get
			{
				return this._GrpMenuItemId;
			}
			set
			{
				if ((this._GrpMenuItemId != value))
				{
					this.SendPropertyChanging();
					this._GrpMenuItemId = value;
					this.SendPropertyChanged("GrpMenuItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuItemCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string MenuItemCode
		{
			get
			{
				return this._MenuItemCode;
			}
			set
			{
				if ((this._MenuItemCode != value))
				{
					this.SendPropertyChanging();
					this._MenuItemCode = value;
					this.SendPropertyChanged("MenuItemCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuItemName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MenuItemName
		{
			get
			{
				return this._MenuItemName;
			}
			set
			{
				if ((this._MenuItemName != value))
				{
					this.SendPropertyChanging();
					this._MenuItemName = value;
					this.SendPropertyChanged("MenuItemName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long UnitId
		{
			get
			{
				return this._UnitId;
			}
			set
			{
				if ((this._UnitId != value))
				{
					this.SendPropertyChanging();
					this._UnitId = value;
					this.SendPropertyChanged("UnitId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cost", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Cost
		{
			get
			{
				return this._Cost;
			}
			set
			{
				// Decimal != compares numeric value and ignores scale. For example, with Cost at
				// 1.0, assigning 1.00 raises nothing and leaves the stored 1.0 in place.
				if ((this._Cost != value))
				{
					this.SendPropertyChanging();
					this._Cost = value;
					this.SendPropertyChanged("Cost");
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
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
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
					this.SendPropertyChanging();
					this._VAT = value;
					this.SendPropertyChanged("VAT");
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
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with CanBeNull=false, so the blob must be a non-null Binary before the row is
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Image", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Image
		{
			get
			{
				return this._Image;
			}
			set
			{
				// Binary's != compares contents, so assigning a new Binary that wraps identical
				// image bytes raises no events.
				if ((this._Image != value))
				{
					this.SendPropertyChanging();
					this._Image = value;
					this.SendPropertyChanged("Image");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusQuantum", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int StatusQuantum
		{
			get
			{
				return this._StatusQuantum;
			}
			set
			{
				if ((this._StatusQuantum != value))
				{
					this.SendPropertyChanging();
					this._StatusQuantum = value;
					this.SendPropertyChanged("StatusQuantum");
				}
			}
		}
		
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
		/// A database-generated rowversion, left out of inserts and updates. It alone goes in the
		/// UPDATE and DELETE WHERE clause, and LINQ to SQL throws ChangeConflictException when
		/// another writer has changed the row. AutoSync.Always reloads it after every write.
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
		/// A plain nullable 8-byte binary column, neither generated nor refreshed by the database;
		/// only callers set it.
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
		/// Raised from every setter, before the field changes, through SendPropertyChanging.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing without subscribers. Otherwise it passes the shared args object, so every
		/// changing notification looks the same.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call because the name differs per property. Each setter
		/// passes its own property name as a literal.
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
