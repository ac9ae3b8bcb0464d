/*
 * Maps one row of the dbo.LogData table to an object that LINQ to SQL can load, track and write
 * back, and that DataContractSerializer can send with its members in order 1 to 17. Each column is
 * kept in a private field behind a property. A setter does nothing when the new value equals the
 * old one. Otherwise it calls the partial Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name and calls the partial Changed hook, in that
 * order. Both the constructor and the deserialization callback go through Initialize, so OnCreated
 * runs however the object comes into being.
 */
namespace WelviNix {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LogData")]
	[DataContract]
	public partial class LogData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging event carries this one shared instance, whose property name is
		/// empty. Listeners therefore learn that the row is about to change but not which property,
		/// and no new argument object is allocated per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until an insert reads the database-generated identity back into
		/// this field.
		/// </summary>
		private long _LogId;
		
		private System.DateTime _CurrentDate;
		
		private System.DateTime _BillDate;
		
		private long _UserBill;
		
		private int _Type;
		
		private string _Number;
		
		private string _Contents;
		
		private double _OldQuantity;
		
		private double _NewQuantity;
		
		private decimal _MoneyOrPrice;
		
		private bool _Status;
		
		private string _UserName;
		
		private long _CounterId;
		
		/// <summary>
		/// Holds the version the database assigns to the row. It is null on a new object until an
		/// insert reads it back.
		/// </summary>
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial hooks whose bodies may be supplied in another part of this partial class.
    /// A hook with no body is dropped by the compiler along with every call to it, so the setters
    /// below then cost nothing extra.
    /// </summary>
    partial void OnLoaded();
    /// <summary>
    /// Nothing in this class calls OnLoaded or OnValidate. LINQ to SQL looks them up itself:
    /// OnLoaded after it materializes a row, and OnValidate before it submits an insert, update or
    /// delete, with the ChangeAction saying which.
    /// </summary>
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnLogIdChanging(long value);
    partial void OnLogIdChanged();
    partial void OnCurrentDateChanging(System.DateTime value);
    partial void OnCurrentDateChanged();
    partial void OnBillDateChanging(System.DateTime value);
    partial void OnBillDateChanged();
    partial void OnUserBillChanging(long value);
    partial void OnUserBillChanged();
    partial void OnTypeChanging(int value);
    partial void OnTypeChanged();
    partial void OnNumberChanging(string value);
    partial void OnNumberChanged();
    partial void OnContentsChanging(string value);
    partial void OnContentsChanged();
    partial void OnOldQuantityChanging(double value);
    partial void OnOldQuantityChanged();
    partial void OnNewQuantityChanging(double value);
    partial void OnNewQuantityChanged();
    partial void OnMoneyOrPriceChanging(decimal value);
    partial void OnMoneyOrPriceChanged();
    partial void OnStatusChanging(bool value);
    partial void OnStatusChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnCounterIdChanging(long value);
    partial void OnCounterIdChanged();
    partial void OnTimeStampChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampChanged();
    partial void OnClientCodeChanging(string value);
    partial void OnClientCodeChanged();
    partial void OnSyncCodeChanging(string value);
    partial void OnSyncCodeChanged();
    partial void OnTimeStampCodeChanging(System.Data.Linq.Binary value);
    partial void OnTimeStampCodeChanged();
    #endregion
		
		/// <summary>
		/// All fields start at zero, null or false. Initialize only runs OnCreated, so any other
		/// starting value has to come from that hook's body.
		/// </summary>
		public LogData()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// The identity key is left out of the INSERT. AutoSync.OnInsert then copies the generated
		/// value into _LogId, the field named in Storage, so that write raises none of this
		/// setter's events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=1)]
		public long LogId
		{
			get
			{
				return this._LogId;
			}
			set
			{
				// The equality guard stops a repeated assignment of the same value from raising
				// events or reaching the change tracker. For long this is a plain numeric
				// comparison.
				if ((this._LogId != value))
				{
					this.OnLogIdChanging(value);
					// PropertyChanging has to be raised before the field is written. LINQ to SQL's
					// change tracker takes its copy of the original values when it hears this
					// event, so writing first would lose the old value.
					this.SendPropertyChanging();
					this._LogId = value;
					this.SendPropertyChanged("LogId");
					this.OnLogIdChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never on this column, as on every column here, keeps its value out of the
		/// WHERE clause of UPDATE and DELETE statements. Conflict detection therefore rests only on
		/// the TimeStamp version column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=2)]
		public System.DateTime CurrentDate
		{
			get
			{
				return this._CurrentDate;
			}
			set
			{
				// DateTime inequality compares Ticks only. Assigning the same instant with a
				// different Kind, such as Local instead of Utc, counts as no change and raises
				// nothing.
				if ((this._CurrentDate != value))
				{
					this.OnCurrentDateChanging(value);
					this.SendPropertyChanging();
					this._CurrentDate = value;
					this.SendPropertyChanged("CurrentDate");
					this.OnCurrentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=3)]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserBill", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=4)]
		public long UserBill
		{
			get
			{
				return this._UserBill;
			}
			set
			{
				if ((this._UserBill != value))
				{
					this.OnUserBillChanging(value);
					this.SendPropertyChanging();
					this._UserBill = value;
					this.SendPropertyChanged("UserBill");
					this.OnUserBillChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=5)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.OnTypeChanging(value);
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					this.OnTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, but the setter does not check for null
		/// itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Number", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=6)]
		public string Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				// String != compares contents ordinally. An equal but separate string instance
				// raises nothing, while a case change such as "abc" to "ABC" counts as a change.
				if ((this._Number != value))
				{
					this.OnNumberChanging(value);
					this.SendPropertyChanging();
					this._Number = value;
					this.SendPropertyChanged("Number");
					this.OnNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contents", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=7)]
		public string Contents
		{
			get
			{
				return this._Contents;
			}
			set
			{
				if ((this._Contents != value))
				{
					this.OnContentsChanging(value);
					this.SendPropertyChanging();
					this._Contents = value;
					this.SendPropertyChanged("Contents");
					this.OnContentsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldQuantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=8)]
		public double OldQuantity
		{
			get
			{
				return this._OldQuantity;
			}
			set
			{
				// A double NaN is unequal to itself. Assigning NaN when the field already holds
				// NaN still passes this test and raises both events every time.
				if ((this._OldQuantity != value))
				{
					this.OnOldQuantityChanging(value);
					this.SendPropertyChanging();
					this._OldQuantity = value;
					this.SendPropertyChanged("OldQuantity");
					this.OnOldQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NewQuantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=9)]
		public double NewQuantity
		{
			get
			{
				return this._NewQuantity;
			}
			set
			{
				if ((this._NewQuantity != value))
				{
					this.OnNewQuantityChanging(value);
					this.SendPropertyChanging();
					this._NewQuantity = value;
					this.SendPropertyChanged("NewQuantity");
					this.OnNewQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyOrPrice", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=10)]
		public decimal MoneyOrPrice
		{
			get
			{
				return this._MoneyOrPrice;
			}
			set
			{
				// Decimal equality ignores scale. Replacing 1.0m with 1.00m counts as no change
				// here, so the stored scale stays 1.0m.
				if ((this._MoneyOrPrice != value))
				{
					this.OnMoneyOrPriceChanging(value);
					this.SendPropertyChanging();
					this._MoneyOrPrice = value;
					this.SendPropertyChanged("MoneyOrPrice");
					this.OnMoneyOrPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=11)]
		public bool Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=12)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=13)]
		public long CounterId
		{
			get
			{
				return this._CounterId;
			}
			set
			{
				if ((this._CounterId != value))
				{
					this.OnCounterIdChanging(value);
					this.SendPropertyChanging();
					this._CounterId = value;
					this.SendPropertyChanged("CounterId");
					this.OnCounterIdChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the column LINQ to SQL compares on update and delete. IsDbGenerated keeps it out
		/// of INSERT and UPDATE statements, and AutoSync.Always reads the fresh value back after
		/// both. Assigning it by hand only changes the value used in that later comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=14)]
		public System.Data.Linq.Binary TimeStamp
		{
			get
			{
				return this._TimeStamp;
			}
			set
			{
				// Binary overloads != to compare byte contents, so a new Binary holding the same
				// bytes counts as unchanged.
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
		/// The column has no NOT NULL and the mapping no CanBeNull setting, so null is a valid
		/// value here, unlike Number, Contents and UserName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=15)]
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
		[DataMember(Order=16)]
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
		/// This column is not marked as a version. The database does not generate it, and LINQ to
		/// SQL neither compares nor refreshes it, so it holds whatever the code assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=17)]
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
		
		/// <summary>
		/// The setters raise these events. A LINQ to SQL DataContext subscribes to them once the
		/// object is attached, along with any other listener.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed. Being virtual, a subclass can intercept
		/// every changing notification here.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, each call allocates new arguments that carry the property
		/// name, so handlers can tell which property changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The constructor and OnDeserializing share this method so both paths run the same setup,
		/// which here is only the OnCreated hook.
		/// </summary>
		private void Initialize()
		{
			OnCreated();
		}

		/// <summary>
		/// DataContractSerializer creates the object without calling any constructor. This callback
		/// runs before the members are read and is the only way a deserialized copy gets Initialize
		/// and OnCreated. EditorBrowsable Never hides it from code completion.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
		{
			this.Initialize();
		}
	}
}
