#pragma warning disable 1591

namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	[global::System.Runtime.Serialization.DataContractAttribute()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Stock")]
	public partial class Stock : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _StockId;
		
		private long _BranchId;
		
		private string _StockCode;
		
		private string _StockName;
		
		private string _Note;
		
		private string _AccountStock;
		
		private bool _InValid;
		
		private bool _Disable;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private bool _IsResellerOfMine;
		
		private string _StockManager;
		
		private int _IsResellerOfMine_Commission_Percent;
		
		private string _IsResellerOfMine_Name;
		
		private EntitySet<CheckStock> _CheckStocks;
		
		private EntitySet<Inventory> _Inventories;
		
		private EntitySet<UserLoginByStock> _UserLoginByStocks;
		
		private EntitySet<ChangeStock> _ChangeStocks;
		
		private EntitySet<ChangeStock> _ChangeStocks1;
		
		private EntitySet<IOStock> _IOStocks;
		
		private EntitySet<OrderStock> _OrderStocks;
		
		private EntitySet<OrderDetail> _OrderDetails;
		
		private EntitySet<IODetail> _IODetails;
		
		private EntitySet<ChangeDetail> _ChangeDetails;
		
		private EntitySet<ChangeDetail> _ChangeDetails1;
		
		private EntityRef<Branch> _Branch;

        private bool serializing;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnStockIdChanging(long value);
		partial void OnStockIdChanged();
		partial void OnBranchIdChanging(long value);
		partial void OnBranchIdChanged();
		partial void OnStockCodeChanging(string value);
		partial void OnStockCodeChanged();
		partial void OnStockNameChanging(string value);
		partial void OnStockNameChanged();
		partial void OnNoteChanging(string value);
		partial void OnNoteChanged();
		partial void OnAccountStockChanging(string value);
		partial void OnAccountStockChanged();
		partial void OnInValidChanging(bool value);
		partial void OnInValidChanged();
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
		partial void OnIsResellerOfMineChanging(bool value);
		partial void OnIsResellerOfMineChanged();
		partial void OnStockManagerChanging(string value);
		partial void OnStockManagerChanged();
		partial void OnIsResellerOfMine_Commission_PercentChanging(int value);
		partial void OnIsResellerOfMine_Commission_PercentChanged();
		partial void OnIsResellerOfMine_NameChanging(string value);
		partial void OnIsResellerOfMine_NameChanged();
		#endregion

		public Stock()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 1)]
		public long StockId
		{
			get
			{
				return this._StockId;
			}
			set
			{
				if ((this._StockId != value))
				{
					this.OnStockIdChanging(value);
					this.SendPropertyChanging();
					this._StockId = value;
					this.SendPropertyChanged("StockId");
					this.OnStockIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchId", DbType="BigInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 2)]
		public long BranchId
		{
			get
			{
				return this._BranchId;
			}
			set
			{
				if ((this._BranchId != value))
				{
					if (this._Branch.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBranchIdChanging(value);
					this.SendPropertyChanging();
					this._BranchId = value;
					this.SendPropertyChanged("BranchId");
					this.OnBranchIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 3)]
		public string StockCode
		{
			get
			{
				return this._StockCode;
			}
			set
			{
				if ((this._StockCode != value))
				{
					this.OnStockCodeChanging(value);
					this.SendPropertyChanging();
					this._StockCode = value;
					this.SendPropertyChanged("StockCode");
					this.OnStockCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 4)]
		public string StockName
		{
			get
			{
				return this._StockName;
			}
			set
			{
				if ((this._StockName != value))
				{
					this.OnStockNameChanging(value);
					this.SendPropertyChanging();
					this._StockName = value;
					this.SendPropertyChanged("StockName");
					this.OnStockNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 5)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStock", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 6)]
		public string AccountStock
		{
			get
			{
				return this._AccountStock;
			}
			set
			{
				if ((this._AccountStock != value))
				{
					this.OnAccountStockChanging(value);
					this.SendPropertyChanging();
					this._AccountStock = value;
					this.SendPropertyChanged("AccountStock");
					this.OnAccountStockChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InValid", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 7)]
		public bool InValid
		{
			get
			{
				return this._InValid;
			}
			set
			{
				if ((this._InValid != value))
				{
					this.OnInValidChanging(value);
					this.SendPropertyChanging();
					this._InValid = value;
					this.SendPropertyChanged("InValid");
					this.OnInValidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 8)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 9)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStampCode", DbType="VarBinary(8)", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 10)]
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
        [DataMemberAttribute(Order = 11)]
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
        [DataMemberAttribute(Order = 12)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsResellerOfMine", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 13)]
		public bool IsResellerOfMine
		{
			get
			{
				return this._IsResellerOfMine;
			}
			set
			{
				if ((this._IsResellerOfMine != value))
				{
					this.OnIsResellerOfMineChanging(value);
					this.SendPropertyChanging();
					this._IsResellerOfMine = value;
					this.SendPropertyChanged("IsResellerOfMine");
					this.OnIsResellerOfMineChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockManager", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 14)]
		public string StockManager
		{
			get
			{
				return this._StockManager;
			}
			set
			{
				if ((this._StockManager != value))
				{
					this.OnStockManagerChanging(value);
					this.SendPropertyChanging();
					this._StockManager = value;
					this.SendPropertyChanged("StockManager");
					this.OnStockManagerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsResellerOfMine_Commission_Percent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 15)]
		public int IsResellerOfMine_Commission_Percent
		{
			get
			{
				return this._IsResellerOfMine_Commission_Percent;
			}
			set
			{
				if ((this._IsResellerOfMine_Commission_Percent != value))
				{
					this.OnIsResellerOfMine_Commission_PercentChanging(value);
					this.SendPropertyChanging();
					this._IsResellerOfMine_Commission_Percent = value;
					this.SendPropertyChanged("IsResellerOfMine_Commission_Percent");
					this.OnIsResellerOfMine_Commission_PercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsResellerOfMine_Name", DbType="NVarChar(250) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [DataMemberAttribute(Order = 16)]
		public string IsResellerOfMine_Name
		{
			get
			{
				return this._IsResellerOfMine_Name;
			}
			set
			{
				if ((this._IsResellerOfMine_Name != value))
				{
					this.OnIsResellerOfMine_NameChanging(value);
					this.SendPropertyChanging();
					this._IsResellerOfMine_Name = value;
					this.SendPropertyChanged("IsResellerOfMine_Name");
					this.OnIsResellerOfMine_NameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_CheckStock", Storage="_CheckStocks", ThisKey="StockId", OtherKey="StockId")]
        [DataMemberAttribute(Order = 17, EmitDefaultValue = false)]
		public EntitySet<CheckStock> CheckStocks
		{
			get
            {
                if (serializing && !this._CheckStocks.HasLoadedOrAssignedValues)
                    return null;
				return this._CheckStocks;
			}
            set
            {
                this._CheckStocks.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_Inventory", Storage="_Inventories", ThisKey="StockId", OtherKey="StockId")]
        [DataMemberAttribute(Order = 18, EmitDefaultValue = false)]
		public EntitySet<Inventory> Inventories
		{
			get
            {
                if (serializing && !this._Inventories.HasLoadedOrAssignedValues)
                    return null;
				return this._Inventories;
			}
            set
            {
                this._Inventories.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_UserLoginByStock", Storage="_UserLoginByStocks", ThisKey="StockId", OtherKey="StockId")]
        [DataMemberAttribute(Order = 19, EmitDefaultValue = false)]
		public EntitySet<UserLoginByStock> UserLoginByStocks
		{
			get
            {
                if (serializing && !this._UserLoginByStocks.HasLoadedOrAssignedValues)
                    return null;
				return this._UserLoginByStocks;
			}
            set
            {
                this._UserLoginByStocks.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_ChangeStock", Storage="_ChangeStocks", ThisKey="StockId", OtherKey="StockSource")]
        [DataMemberAttribute(Order = 20, EmitDefaultValue = false)]
		public EntitySet<ChangeStock> ChangeStocks
		{
			get
            {
                if (serializing && !this._ChangeStocks.HasLoadedOrAssignedValues)
                    return null;
				return this._ChangeStocks;
			}
            set
            {
                this._ChangeStocks.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_ChangeStock1", Storage="_ChangeStocks1", ThisKey="StockId", OtherKey="StockTaget")]
        [DataMemberAttribute(Order = 21, EmitDefaultValue = false)]
		public EntitySet<ChangeStock> ChangeStocks1
		{
			get
            {
                if (serializing && !this._ChangeStocks1.HasLoadedOrAssignedValues)
                    return null;
				return this._ChangeStocks1;
			}
            set
            {
                this._ChangeStocks1.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_IOStock", Storage="_IOStocks", ThisKey="StockId", OtherKey="StockId")]
        [DataMemberAttribute(Order = 22, EmitDefaultValue = false)]
		public EntitySet<IOStock> IOStocks
		{
			get
            {
                if (serializing && !this._IOStocks.HasLoadedOrAssignedValues)
                    return null;
				return this._IOStocks;
			}
            set
            {
                this._IOStocks.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_OrderStock", Storage="_OrderStocks", ThisKey="StockId", OtherKey="StockId")]
        [DataMemberAttribute(Order = 23, EmitDefaultValue = false)]
		public EntitySet<OrderStock> OrderStocks
		{
			get
            {
                if (serializing && !this._OrderStocks.HasLoadedOrAssignedValues)
                    return null;
				return this._OrderStocks;
			}
            set
            {
                this._OrderStocks.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_OrderDetail", Storage="_OrderDetails", ThisKey="StockId", OtherKey="StockId")]
        [DataMemberAttribute(Order = 24, EmitDefaultValue = false)]
		public EntitySet<OrderDetail> OrderDetails
		{
			get
            {
                if (serializing && !this._OrderDetails.HasLoadedOrAssignedValues)
                    return null;
				return this._OrderDetails;
			}
            set
            {
                this._OrderDetails.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_IODetail", Storage="_IODetails", ThisKey="StockId", OtherKey="StockId")]
        [DataMemberAttribute(Order = 25, EmitDefaultValue = false)]
		public EntitySet<IODetail> IODetails
		{
			get
            {
                if (serializing && !this._IODetails.HasLoadedOrAssignedValues)
                    return null;
				return this._IODetails;
			}
            set
            {
                this._IODetails.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_ChangeDetail", Storage="_ChangeDetails", ThisKey="StockId", OtherKey="StockSource")]
        [DataMemberAttribute(Order = 26, EmitDefaultValue = false)]
		public EntitySet<ChangeDetail> ChangeDetails
		{
			get
            {
                if (serializing && !this._ChangeDetails.HasLoadedOrAssignedValues)
                    return null;
				return this._ChangeDetails;
			}
            set
            {
                this._ChangeDetails.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Stock_ChangeDetail1", Storage="_ChangeDetails1", ThisKey="StockId", OtherKey="StockTaget")]
        [DataMemberAttribute(Order = 27, EmitDefaultValue = false)]
		public EntitySet<ChangeDetail> ChangeDetails1
		{
			get
            {
                if (serializing && !this._ChangeDetails1.HasLoadedOrAssignedValues)
                    return null;
				return this._ChangeDetails1;
			}
            set
            {
                this._ChangeDetails1.Assign(value);
            }
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Branch_Stock", Storage="_Branch", ThisKey="BranchId", OtherKey="BranchId", IsForeignKey=true)]
		public Branch Branch
		{
			get
			{
				return this._Branch.Entity;
			}
			set
			{
				Branch previousValue = this._Branch.Entity;
				if (((previousValue != value) 
							|| (this._Branch.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Branch.Entity = null;
						previousValue.Stocks.Remove(this);
					}
					this._Branch.Entity = value;
					if ((value != null))
					{
						value.Stocks.Add(this);
						this._BranchId = value.BranchId;
					}
					else
					{
						this._BranchId = default(long);
					}
					this.SendPropertyChanged("Branch");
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
		
		private void attach_CheckStocks(CheckStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_CheckStocks(CheckStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_Inventories(Inventory entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_Inventories(Inventory entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_UserLoginByStocks(UserLoginByStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_UserLoginByStocks(UserLoginByStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_ChangeStocks(ChangeStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_ChangeStocks(ChangeStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_ChangeStocks1(ChangeStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock1 = this;
		}
		
		private void detach_ChangeStocks1(ChangeStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock1 = null;
		}
		
		private void attach_IOStocks(IOStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_IOStocks(IOStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_OrderStocks(OrderStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_OrderStocks(OrderStock entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_OrderDetails(OrderDetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_OrderDetails(OrderDetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_IODetails(IODetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_IODetails(IODetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_ChangeDetails(ChangeDetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock = this;
		}
		
		private void detach_ChangeDetails(ChangeDetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock = null;
		}
		
		private void attach_ChangeDetails1(ChangeDetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock1 = this;
		}
		
		private void detach_ChangeDetails1(ChangeDetail entity)
		{
			this.SendPropertyChanging();
			entity.Stock1 = null;
		}

        private void Initialize()
        {
            this._CheckStocks = new EntitySet<CheckStock>(new Action<CheckStock>(this.attach_CheckStocks), new Action<CheckStock>(this.detach_CheckStocks));
            this._Inventories = new EntitySet<Inventory>(new Action<Inventory>(this.attach_Inventories), new Action<Inventory>(this.detach_Inventories));
            this._UserLoginByStocks = new EntitySet<UserLoginByStock>(new Action<UserLoginByStock>(this.attach_UserLoginByStocks), new Action<UserLoginByStock>(this.detach_UserLoginByStocks));
            this._ChangeStocks = new EntitySet<ChangeStock>(new Action<ChangeStock>(this.attach_ChangeStocks), new Action<ChangeStock>(this.detach_ChangeStocks));
            this._ChangeStocks1 = new EntitySet<ChangeStock>(new Action<ChangeStock>(this.attach_ChangeStocks1), new Action<ChangeStock>(this.detach_ChangeStocks1));
            this._IOStocks = new EntitySet<IOStock>(new Action<IOStock>(this.attach_IOStocks), new Action<IOStock>(this.detach_IOStocks));
            this._OrderStocks = new EntitySet<OrderStock>(new Action<OrderStock>(this.attach_OrderStocks), new Action<OrderStock>(this.detach_OrderStocks));
            this._OrderDetails = new EntitySet<OrderDetail>(new Action<OrderDetail>(this.attach_OrderDetails), new Action<OrderDetail>(this.detach_OrderDetails));
            this._IODetails = new EntitySet<IODetail>(new Action<IODetail>(this.attach_IODetails), new Action<IODetail>(this.detach_IODetails));
            this._ChangeDetails = new EntitySet<ChangeDetail>(new Action<ChangeDetail>(this.attach_ChangeDetails), new Action<ChangeDetail>(this.detach_ChangeDetails));
            this._ChangeDetails1 = new EntitySet<ChangeDetail>(new Action<ChangeDetail>(this.attach_ChangeDetails1), new Action<ChangeDetail>(this.detach_ChangeDetails1));
            this._Branch = default(EntityRef<Branch>);
            OnCreated();
        }

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        [OnSerializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            serializing = true;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized]
        public void OnSerialized(StreamingContext context)
        {
            serializing = false;
        }
    }
}
#pragma warning restore 1591
