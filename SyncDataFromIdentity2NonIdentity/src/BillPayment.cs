/*
 * Maps rows of the dbo.BillPayment table to objects for LINQ to SQL, with one property per column.
 * Each setter skips values equal to the current one. Otherwise it calls a partial Changing hook,
 * raises PropertyChanging, stores the field, raises PropertyChanged with the property name, and
 * calls a partial Changed hook. A DataContext can use these notifications to track edits before
 * SubmitChanges. The identity key is read back after insert, and the rowversion column is
 * refreshed by the database on every write.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace SyncDataFromIdentity2NonIdentity.LinQDatas
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BillPayment")]
	public partial class BillPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, empty-named PropertyChanging argument is reused by every setter, so no
		/// object is allocated per change; listeners therefore cannot tell from it which property
		/// is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// The column attributes name these fields through Storage, so LINQ to SQL writes them
		/// directly when loading rows, without running the setters or raising their events.
		/// </summary>
		private long _BillPaymentId;
		private System.DateTime _BillDate;
		private string _BillNumber;
		private string _BillSeri;
		private long _SupplierId;
		private decimal _BillMoney;
		private string _Note;
		/// <summary>
		/// Holds the database-generated rowversion value; it is filled by the database and not by
		/// the application.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		/// <summary>
		/// A separate, nullable varbinary(8) value that the mapping neither generates nor uses as a
		/// version.
		/// </summary>
		private System.Data.Linq.Binary _TimeStampCode;

		private string _ClientCode;

		private string _SyncCode;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks that another part of this class may implement; a call to a hook with no
		/// body is dropped entirely, so unimplemented hooks cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnBillPaymentIdChanging(long value);
		partial void OnBillPaymentIdChanged();
		partial void OnBillDateChanging(System.DateTime value);
		partial void OnBillDateChanged();
		partial void OnBillNumberChanging(string value);
		partial void OnBillNumberChanged();
		partial void OnBillSeriChanging(string value);
		partial void OnBillSeriChanged();
		partial void OnSupplierIdChanging(long value);
		partial void OnSupplierIdChanged();
		partial void OnBillMoneyChanging(decimal value);
		partial void OnBillMoneyChanged();
		partial void OnNoteChanging(string value);
		partial void OnNoteChanged();
		partial void OnTimeStampChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampChanged();
		partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
		partial void OnTimeStampCodeChanged();
		partial void OnClientCodeChanging(string value);
		partial void OnClientCodeChanged();
		partial void OnSyncCodeChanging(string value);
		partial void OnSyncCodeChanged();
		#endregion

		public BillPayment()
		{
			// The constructor does nothing else, so every field starts at its type default (0,
			// null, DateTime.MinValue) until set or loaded.
			OnCreated();
		}

		/// <summary>
		/// Identity primary key. The database assigns it on insert, and AutoSync.OnInsert copies
		/// the new value back into this field after SubmitChanges, so any value set beforehand on a
		/// new object is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillPaymentId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long BillPaymentId
		{
			get
			{
				return this._BillPaymentId;
			}
			set
			{
				// The equality guard means that re-assigning the same value raises no events and
				// so marks nothing as changed. The Changing hook and event run before the store so
				// a tracker can still see the old value.
				if ((this._BillPaymentId != value))
				{
					this.OnBillPaymentIdChanging(value);
					this.SendPropertyChanging();
					this._BillPaymentId = value;
					this.SendPropertyChanged("BillPaymentId");
					this.OnBillPaymentIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				// DateTime inequality compares ticks only, so a value with the same ticks but a
				// different Kind counts as unchanged.
				if ((this._BillDate != value))
				{
					this.OnBillDateChanging(value);
					this.SendPropertyChanging();
					this._BillDate = value;
					this.SendPropertyChanged("BillDate");
					this.OnBillDateChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BillNumber
		{
			get
			{
				return this._BillNumber;
			}
			set
			{
				// String inequality compares contents, so null and "" count as different values
				// and switching between them raises both events.
				if ((this._BillNumber != value))
				{
					this.OnBillNumberChanging(value);
					this.SendPropertyChanging();
					this._BillNumber = value;
					this.SendPropertyChanged("BillNumber");
					this.OnBillNumberChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillSeri", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BillSeri
		{
			get
			{
				return this._BillSeri;
			}
			set
			{
				if ((this._BillSeri != value))
				{
					this.OnBillSeriChanging(value);
					this.SendPropertyChanging();
					this._BillSeri = value;
					this.SendPropertyChanged("BillSeri");
					this.OnBillSeriChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public long SupplierId
		{
			get
			{
				return this._SupplierId;
			}
			set
			{
				if ((this._SupplierId != value))
				{
					this.OnSupplierIdChanging(value);
					this.SendPropertyChanging();
					this._SupplierId = value;
					this.SendPropertyChanged("SupplierId");
					this.OnSupplierIdChanged();
				}
			}
		}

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
		/// The column is NOT NULL and mapped with CanBeNull=false, yet this setter accepts null;
		/// nothing in this class stops a null from reaching the database.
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

		/// <summary>
		/// Rowversion column. IsVersion makes LINQ to SQL use it to detect conflicting edits on
		/// update, and AutoSync.Always re-reads it after every insert and update, so it reflects
		/// the latest database value after each submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, CanBeNull=false, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				// Binary compares byte contents here, so a new Binary holding the same bytes does
				// not count as a change.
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
		/// Stored exactly as assigned; unlike TimeStamp, the database does not refresh it.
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

		protected virtual void SendPropertyChanging()
		{
			// Does nothing when no handler is attached, as for an object not yet tracked by any
			// DataContext.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Allocates fresh arguments on each call, because each one carries the name of the
				// property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
