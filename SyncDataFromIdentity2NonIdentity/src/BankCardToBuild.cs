/*
 * Maps rows of dbo.BankCardToBuild to objects for LINQ to SQL, each row identified by the pair
 * BankCardId and BuildId. Setters raise PropertyChanging before storing a value and
 * PropertyChanged after it, and only when the value differs from the current one. Neither key is
 * generated by the database, so both must be set before the entity is inserted.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankCardToBuild")]
	public class BankCardToBuild : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BankCardId;
		
		private long _BuildId;
		
		private decimal _TotalValue;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;

		public BankCardToBuild()
		{
		}

		/// <summary>
		/// Part of a composite key with BuildId and not an identity column; the DataContext
		/// identifies a row by both values, so inserting a second instance with an existing pair
		/// fails, and changing a key on an attached instance is not supported.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCardId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long BankCardId
		{
			get
			{
				return this._BankCardId;
			}
			set
			{
				if ((this._BankCardId != value))
				{
					this.SendPropertyChanging();
					this._BankCardId = value;
					this.SendPropertyChanged("BankCardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long BuildId
		{
			get
			{
				return this._BuildId;
			}
			set
			{
				if ((this._BuildId != value))
				{
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
				}
			}
		}
		
		/// <summary>
		/// Money NOT NULL means TotalValue is always sent; an instance whose TotalValue was never
		/// set writes 0 rather than NULL, because decimal fields start at zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalValue", DbType="Money NOT NULL")]
		public decimal TotalValue
		{
			get
			{
				return this._TotalValue;
			}
			set
			{
				if ((this._TotalValue != value))
				{
					// Raised before the assignment so a tracking DataContext can save the original
					// TotalValue for change detection and for the conflict check, which compares
					// every column except TimeStampCode with its loaded value.
					this.SendPropertyChanging();
					this._TotalValue = value;
					this.SendPropertyChanged("TotalValue");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SyncCode", DbType="NVarChar(255)")]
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
#pragma warning restore 1591
