/*
 * Maps rows of the dbo.BankCard table to objects for LINQ to SQL and reports each property change.
 * Each mapped setter compares the new value with its backing field and, only when they differ,
 * raises PropertyChanging, stores the value, then raises PropertyChanged with the property name.
 * When loading, the DataContext fills the fields named in Storage directly, so loading raises no
 * events; the events cover later edits on tracked instances.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BankCard")]
	public class BankCard : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// no allocation is needed per change, but listeners cannot tell from it which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _BankCardId;
		
		private long _BackCardTypeId;
		
		private string _BankCardCode;
		
		private string _BankCardName;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;

		public BankCard()
		{
		}

		/// <summary>
		/// The value comes from the IDENTITY column; AutoSync.OnInsert makes the DataContext read
		/// it back into _BankCardId after an insert, so the object holds the database's value once
		/// SubmitChanges has inserted it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCardId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true)]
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
					// PropertyChanging must fire before the field changes so a tracking
					// DataContext can capture the original value; reversing these steps would
					// record the new value as the original.
					this.SendPropertyChanging();
					this._BankCardId = value;
					this.SendPropertyChanged("BankCardId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackCardTypeId", DbType="BigInt NOT NULL")]
		public long BackCardTypeId
		{
			get
			{
				return this._BackCardTypeId;
			}
			set
			{
				if ((this._BackCardTypeId != value))
				{
					this.SendPropertyChanging();
					this._BackCardTypeId = value;
					this.SendPropertyChanged("BackCardTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCardCode", DbType="NVarChar(255)")]
		public string BankCardCode
		{
			get
			{
				return this._BankCardCode;
			}
			set
			{
				// String comparison is by value and treats null as different from empty, so
				// setting "" over a null BankCardCode raises both events and marks the entity
				// changed.
				if ((this._BankCardCode != value))
				{
					this.SendPropertyChanging();
					this._BankCardCode = value;
					this.SendPropertyChanged("BankCardCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCardName", DbType="NVarChar(255)")]
		public string BankCardName
		{
			get
			{
				return this._BankCardName;
			}
			set
			{
				if ((this._BankCardName != value))
				{
					this.SendPropertyChanging();
					this._BankCardName = value;
					this.SendPropertyChanged("BankCardName");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps TimeStampCode out of the conflict check on update and delete,
		/// while the other columns keep the default check and are compared with their loaded
		/// values.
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
