/*
 * Maps each row of dbo.CustomerPayment to a LINQ to SQL entity whose properties carry the column
 * mappings and raise change notifications. Every setter follows one order: skip if the value is
 * unchanged, call the partial Changing hook, raise PropertyChanging, store the field, raise
 * PropertyChanged, then call the partial Changed hook. A DataContext tracking this entity relies
 * on PropertyChanging coming before the store so it can record the original value. Concurrency on
 * update and delete rests on the rowversion TimeStamp, because every other column is marked
 * UpdateCheck.Never.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerPayment")]
	public partial class CustomerPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// One instance is shared by every object and every setter, and it carries an empty
		/// property name. Handlers learn only that some column of this object is about to change,
		/// not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _CustomerPaymentId;
		
		private long _CustomerCardId;
		
		private long _BuildId;
		
		private System.DateTime _EntDate;
		
		private decimal _BillMoney;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// The compiler removes partial hooks that have no body elsewhere, so these calls cost nothing
    /// until another part of the class implements them.
    /// </summary>
    partial void OnCreated();
    partial void OnCustomerPaymentIdChanging(long value);
    partial void OnCustomerPaymentIdChanged();
    partial void OnCustomerCardIdChanging(long value);
    partial void OnCustomerCardIdChanged();
    partial void OnBuildIdChanging(long value);
    partial void OnBuildIdChanged();
    partial void OnEntDateChanging(System.DateTime value);
    partial void OnEntDateChanged();
    partial void OnBillMoneyChanging(decimal value);
    partial void OnBillMoneyChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    #endregion

		public CustomerPayment()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The primary key is refreshed from the database after insert (AutoSync.OnInsert) and is
		/// left out of concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerPaymentId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long CustomerPaymentId
		{
			get
			{
				return this._CustomerPaymentId;
			}
			set
			{
				if ((this._CustomerPaymentId != value))
				{
					this.OnCustomerPaymentIdChanging(value);
					this.SendPropertyChanging();
					this._CustomerPaymentId = value;
					this.SendPropertyChanged("CustomerPaymentId");
					this.OnCustomerPaymentIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCardId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.OnCustomerCardIdChanging(value);
					this.SendPropertyChanging();
					this._CustomerCardId = value;
					this.SendPropertyChanged("CustomerCardId");
					this.OnCustomerCardIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.OnBuildIdChanging(value);
					this.SendPropertyChanging();
					this._BuildId = value;
					this.SendPropertyChanged("BuildId");
					this.OnBuildIdChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime inequality compares ticks only, so a value that differs from the stored one
		/// only in Kind counts as unchanged and is not tracked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime EntDate
		{
			get
			{
				return this._EntDate;
			}
			set
			{
				if ((this._EntDate != value))
				{
					this.OnEntDateChanging(value);
					this.SendPropertyChanging();
					this._EntDate = value;
					this.SendPropertyChanged("EntDate");
					this.OnEntDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal comparison ignores scale, so setting 10.00m over 10.0m counts as no change: no
		/// event is raised and nothing is sent to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal BillMoney
		{
			get
			{
				return this._BillMoney;
			}
			set
			{
				if ((this._BillMoney != value))
				{
					this.OnBillMoneyChanging(value);
					this.SendPropertyChanging();
					this._BillMoney = value;
					this.SendPropertyChanged("BillMoney");
					this.OnBillMoneyChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL but the setter accepts null; a null value is rejected only when
		/// the database receives it on submit.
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
					this.OnClientCodeChanging(value);
					this.SendPropertyChanging();
					this._ClientCode = value;
					this.SendPropertyChanged("ClientCode");
					this.OnClientCodeChanged();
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
					this.OnSyncCodeChanging(value);
					this.SendPropertyChanging();
					this._SyncCode = value;
					this.SendPropertyChanged("SyncCode");
					this.OnSyncCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the version column for optimistic concurrency. The database generates it, it is
		/// never sent on insert, and it is used to detect concurrent edits on update and delete. It
		/// is read back after both insert and update (AutoSync.Always).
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
				// Binary overloads != to compare contents, so assigning an equal copy of the bytes
				// raises no notifications.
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
		/// An ordinary nullable column with the same eight-byte width as rowversion. Unlike
		/// TimeStamp, client code writes it and it is not refreshed from the database.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This must run before the field is stored, because a tracking DataContext copies the
		/// entity's original values on this notification. If it came after the store, the old value
		/// would be lost.
		/// </summary>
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
				// A new args object is made per call because, unlike the changing event, it names
				// the property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
