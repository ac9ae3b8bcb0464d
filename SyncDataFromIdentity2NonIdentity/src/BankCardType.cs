/*
 * Maps rows of dbo.BankCardType to LINQ to SQL objects with a database-generated key and change
 * notification. Each setter does nothing when the value equals the current one; otherwise it
 * raises PropertyChanging, writes the backing field, and raises PropertyChanged with the
 * property's name. Values loaded from the database go straight into the fields named by Storage,
 * bypassing the setters.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankCardType")]
	public class BankCardType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared and reused on every PropertyChanging call; its empty name means "some property"
		/// rather than a specific one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BankCardTypeId;
		
		private string _BankCardTypeName;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;

		public BankCardType()
		{
		}

		/// <summary>
		/// The key comes from the IDENTITY column; AutoSync.OnInsert copies it back into
		/// _BankCardTypeId after the insert, so code that needs the new id must read it after
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCardTypeId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true)]
		public long BankCardTypeId
		{
			get
			{
				return this._BankCardTypeId;
			}
			set
			{
				if ((this._BankCardTypeId != value))
				{
					this.SendPropertyChanging();
					this._BankCardTypeId = value;
					this.SendPropertyChanged("BankCardTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCardTypeName", DbType="NVarChar(255)")]
		public string BankCardTypeName
		{
			get
			{
				return this._BankCardTypeName;
			}
			set
			{
				if ((this._BankCardTypeName != value))
				{
					this.SendPropertyChanging();
					this._BankCardTypeName = value;
					this.SendPropertyChanged("BankCardTypeName");
				}
			}
		}
		
		/// <summary>
		/// Excluded from update conflict checks, so a TimeStampCode changed in the database, with
		/// nothing else changed, does not make SubmitChanges report a conflict.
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

		/// <summary>
		/// Allocates new event args per change because the name differs by property; nothing is
		/// raised when there are no subscribers.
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
