namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DisCountOnBuildByTotalMoney")]
	public partial class DisCountOnBuildByTotalMoney : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _DisCountOnBuildByTotalMoneyId;
		
		private string _MaterialCode;
		
		private decimal _MoneyFrom;
		
		private decimal _MoneyTo;
		
		private System.DateTime _ActiveDateFrom;
		
		private System.Nullable<System.DateTime> _ActiveDateTo;
		
		private int _PercentDiscount;
		
		private string _Description;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private bool _IsActive;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// These are partial hooks. Any hook that has no implementation is removed when compiling,
		/// so it costs nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnDisCountOnBuildByTotalMoneyIdChanging(long value);
		partial void OnDisCountOnBuildByTotalMoneyIdChanged();
		partial void OnMaterialCodeChanging(string value);
		partial void OnMaterialCodeChanged();
		partial void OnMoneyFromChanging(decimal value);
		partial void OnMoneyFromChanged();
		partial void OnMoneyToChanging(decimal value);
		partial void OnMoneyToChanged();
		partial void OnActiveDateFromChanging(System.DateTime value);
		partial void OnActiveDateFromChanged();
		partial void OnActiveDateToChanging(System.Nullable<System.DateTime> value);
		partial void OnActiveDateToChanged();
		partial void OnPercentDiscountChanging(int value);
		partial void OnPercentDiscountChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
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
		partial void OnIsActiveChanging(bool value);
		partial void OnIsActiveChanged();
		#endregion
		
		/// <summary>
		/// Runs only the OnCreated hook. Fields keep their CLR defaults, so non-nullable datetimes
		/// stay at the year-1 value until they are assigned.
		/// </summary>
		public DisCountOnBuildByTotalMoney()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database identity generates this key: a new row holds 0 until the insert is
		/// submitted, and AutoSync.OnInsert then reads the stored value back into it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountOnBuildByTotalMoneyId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public long DisCountOnBuildByTotalMoneyId
		{
			get
			{
				return this._DisCountOnBuildByTotalMoneyId;
			}
			set
			{
				if ((this._DisCountOnBuildByTotalMoneyId != value))
				{
					this.OnDisCountOnBuildByTotalMoneyIdChanging(value);
					this.SendPropertyChanging();
					this._DisCountOnBuildByTotalMoneyId = value;
					this.SendPropertyChanged("DisCountOnBuildByTotalMoneyId");
					this.OnDisCountOnBuildByTotalMoneyIdChanged();
				}
			}
		}
		
		/// <summary>
		/// This column is nullable, and strings longer than 255 characters fail on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaterialCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string MaterialCode
		{
			get
			{
				return this._MaterialCode;
			}
			set
			{
				if ((this._MaterialCode != value))
				{
					this.OnMaterialCodeChanging(value);
					this.SendPropertyChanging();
					this._MaterialCode = value;
					this.SendPropertyChanged("MaterialCode");
					this.OnMaterialCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// The money column keeps four decimal places. This setter does not check any ordering
		/// between MoneyFrom and MoneyTo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyFrom", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal MoneyFrom
		{
			get
			{
				return this._MoneyFrom;
			}
			set
			{
				if ((this._MoneyFrom != value))
				{
					this.OnMoneyFromChanging(value);
					this.SendPropertyChanging();
					this._MoneyFrom = value;
					this.SendPropertyChanged("MoneyFrom");
					this.OnMoneyFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyTo", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal MoneyTo
		{
			get
			{
				return this._MoneyTo;
			}
			set
			{
				if ((this._MoneyTo != value))
				{
					this.OnMoneyToChanging(value);
					this.SendPropertyChanging();
					this._MoneyTo = value;
					this.SendPropertyChanged("MoneyTo");
					this.OnMoneyToChanged();
				}
			}
		}
		
		/// <summary>
		/// A default DateTime overflows the SQL datetime range at submit, so this must be set
		/// before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveDateFrom", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ActiveDateFrom
		{
			get
			{
				return this._ActiveDateFrom;
			}
			set
			{
				if ((this._ActiveDateFrom != value))
				{
					this.OnActiveDateFromChanging(value);
					this.SendPropertyChanging();
					this._ActiveDateFrom = value;
					this.SendPropertyChanged("ActiveDateFrom");
					this.OnActiveDateFromChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike ActiveDateFrom. Null is stored as NULL, while any value set must fall
		/// within the SQL datetime range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveDateTo", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> ActiveDateTo
		{
			get
			{
				return this._ActiveDateTo;
			}
			set
			{
				if ((this._ActiveDateTo != value))
				{
					this.OnActiveDateToChanging(value);
					this.SendPropertyChanging();
					this._ActiveDateTo = value;
					this.SendPropertyChanged("ActiveDateTo");
					this.OnActiveDateToChanged();
				}
			}
		}
		
		/// <summary>
		/// This is stored as a whole number, so fractional percentages cannot be represented here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentDiscount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PercentDiscount
		{
			get
			{
				return this._PercentDiscount;
			}
			set
			{
				if ((this._PercentDiscount != value))
				{
					this.OnPercentDiscountChanging(value);
					this.SendPropertyChanging();
					this._PercentDiscount = value;
					this.SendPropertyChanged("PercentDiscount");
					this.OnPercentDiscountChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL mean a null Description fails at submit. An empty string is
		/// accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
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
		/// Same rule as in DisCountOnBuild: the server generates the version and reloads it after
		/// each submit. If an update finds that the stored version no longer matches, it raises
		/// ChangeConflictException instead of overwriting the row.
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
		/// A plain 8-byte binary column that is written as given. The server does not generate it
		/// and does not check it for concurrency.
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
		
		/// <summary>
		/// NOT NULL bit columns, so an unset value is stored as false.
		/// </summary>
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
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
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
