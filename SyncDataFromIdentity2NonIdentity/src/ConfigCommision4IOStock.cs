/*
 * Maps rows of the dbo.ConfigCommision4IOStock table to LINQ to SQL objects, with one private
 * field per column behind a property whose ColumnAttribute names that field and its database type.
 * Each setter acts only when the new value differs from the stored one: it raises
 * PropertyChanging, writes the field, then raises PropertyChanged, so a DataContext tracking the
 * object learns of the edit before SubmitChanges. Every column is marked UpdateCheck.Never, so the
 * TimeStamp rowversion column is the only concurrency check.
 */
namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ConfigCommision4IOStock")]
	public class ConfigCommision4IOStock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name is passed to every PropertyChanging
		/// call. Listeners learn that the entity is about to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ConfigCommision4IOStockId;
		
		private int _TotalDateForm;
		
		private int _TotalDateTo;
		
		private decimal _TotalPayment;
		
		private long _CustomerId;
		
		private int _CommisionPercent;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		public ConfigCommision4IOStock()
		{
		}
		
		/// <summary>
		/// A plain BigInt key with no IDENTITY or IsDbGenerated, so the caller must assign it
		/// before insert. A new object left unset is inserted with key 0, and a second unset object
		/// would clash with it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigCommision4IOStockId", DbType="BigInt NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long ConfigCommision4IOStockId
		{
			get
			{
				return this._ConfigCommision4IOStockId;
			}
			set
			{
				if ((this._ConfigCommision4IOStockId != value))
				{
					// Raised before the field is written so a change tracker can still read the
					// old value. Moving it after the assignment would lose the original.
					this.SendPropertyChanging();
					this._ConfigCommision4IOStockId = value;
					this.SendPropertyChanged("ConfigCommision4IOStockId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDateForm", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TotalDateForm
		{
			get
			{
				return this._TotalDateForm;
			}
			set
			{
				if ((this._TotalDateForm != value))
				{
					this.SendPropertyChanging();
					this._TotalDateForm = value;
					this.SendPropertyChanged("TotalDateForm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDateTo", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int TotalDateTo
		{
			get
			{
				return this._TotalDateTo;
			}
			set
			{
				if ((this._TotalDateTo != value))
				{
					this.SendPropertyChanging();
					this._TotalDateTo = value;
					this.SendPropertyChanged("TotalDateTo");
				}
			}
		}
		
		/// <summary>
		/// SQL money keeps four decimal places, so a decimal such as 12.34567 cannot round-trip
		/// through this column exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPayment", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal TotalPayment
		{
			get
			{
				return this._TotalPayment;
			}
			set
			{
				if ((this._TotalPayment != value))
				{
					this.SendPropertyChanging();
					this._TotalPayment = value;
					this.SendPropertyChanged("TotalPayment");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommisionPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CommisionPercent
		{
			get
			{
				return this._CommisionPercent;
			}
			set
			{
				if ((this._CommisionPercent != value))
				{
					this.SendPropertyChanging();
					this._CommisionPercent = value;
					this.SendPropertyChanged("CommisionPercent");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. A null ClientCode passes the setter but
		/// fails when the row is submitted; SyncCode below has the same rule.
		/// </summary>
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
		/// An eight-byte binary, the same width as a rowversion, but an ordinary column. It is
		/// written from whatever the caller sets, unlike TimeStamp.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Filled in by SQL Server: IsDbGenerated keeps it out of inserts, and AutoSync.Always
		/// reads it back after each insert and update. IsVersion makes updates and deletes match on
		/// it, so a row changed elsewhere since loading produces a change conflict.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual so a derived entity can change how notices go out. With no
		/// subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh args carrying the exact property name, unlike the shared args used for
		/// PropertyChanging.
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
