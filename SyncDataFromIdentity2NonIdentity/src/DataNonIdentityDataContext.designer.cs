namespace SyncDataFromIdentity2NonIdentity.LinQDatas {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using WelviNix;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="SyvaFenStock")]
	public class DataNonIdentityDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public DataNonIdentityDataContext() : 
				base(global::SyncDataFromIdentity2NonIdentity.Properties.Settings.Default.SyvaFenStockConnectionString, mappingSource)
		{
		}
		
		public DataNonIdentityDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataNonIdentityDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataNonIdentityDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public DataNonIdentityDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<AccountSystem> AccountSystems
		{
			get
			{
				return this.GetTable<AccountSystem>();
			}
		}
		
		public System.Data.Linq.Table<Voucher> Vouchers
		{
			get
			{
				return this.GetTable<Voucher>();
			}
		}
		
		public System.Data.Linq.Table<BankCard> BankCards
		{
			get
			{
				return this.GetTable<BankCard>();
			}
		}
		
		public System.Data.Linq.Table<BankCardToBuild> BankCardToBuilds
		{
			get
			{
				return this.GetTable<BankCardToBuild>();
			}
		}
		
		public System.Data.Linq.Table<BankCardType> BankCardTypes
		{
			get
			{
				return this.GetTable<BankCardType>();
			}
		}
		
		public System.Data.Linq.Table<BeginAccount> BeginAccounts
		{
			get
			{
				return this.GetTable<BeginAccount>();
			}
		}
		
		public System.Data.Linq.Table<BillPayment> BillPayments
		{
			get
			{
				return this.GetTable<BillPayment>();
			}
		}
		
		public System.Data.Linq.Table<BonusOnItem> BonusOnItems
		{
			get
			{
				return this.GetTable<BonusOnItem>();
			}
		}
		
		public System.Data.Linq.Table<BonusOnItemDetail> BonusOnItemDetails
		{
			get
			{
				return this.GetTable<BonusOnItemDetail>();
			}
		}
		
		public System.Data.Linq.Table<Branch> Branches
		{
			get
			{
				return this.GetTable<Branch>();
			}
		}
		
		public System.Data.Linq.Table<Build> Builds
		{
			get
			{
				return this.GetTable<Build>();
			}
		}
		
		public System.Data.Linq.Table<Build4Log> Build4Logs
		{
			get
			{
				return this.GetTable<Build4Log>();
			}
		}
		
		public System.Data.Linq.Table<BuildDetail> BuildDetails
		{
			get
			{
				return this.GetTable<BuildDetail>();
			}
		}
		
		public System.Data.Linq.Table<BuildDetail4Log> BuildDetail4Logs
		{
			get
			{
				return this.GetTable<BuildDetail4Log>();
			}
		}
		
		public System.Data.Linq.Table<CardType> CardTypes
		{
			get
			{
				return this.GetTable<CardType>();
			}
		}
		
		public System.Data.Linq.Table<CashCard> CashCards
		{
			get
			{
				return this.GetTable<CashCard>();
			}
		}
		
		public System.Data.Linq.Table<CashCardToBuild> CashCardToBuilds
		{
			get
			{
				return this.GetTable<CashCardToBuild>();
			}
		}
		
		public System.Data.Linq.Table<ChangeDetail> ChangeDetails
		{
			get
			{
				return this.GetTable<ChangeDetail>();
			}
		}
		
		public System.Data.Linq.Table<ChangeStock> ChangeStocks
		{
			get
			{
				return this.GetTable<ChangeStock>();
			}
		}
		
		public System.Data.Linq.Table<CheckStock> CheckStocks
		{
			get
			{
				return this.GetTable<CheckStock>();
			}
		}
		
		public System.Data.Linq.Table<Client> Clients
		{
			get
			{
				return this.GetTable<Client>();
			}
		}
		
		public System.Data.Linq.Table<Company> Companies
		{
			get
			{
				return this.GetTable<Company>();
			}
		}
		
		public System.Data.Linq.Table<ConfigCommision4IOStock> ConfigCommision4IOStocks
		{
			get
			{
				return this.GetTable<ConfigCommision4IOStock>();
			}
		}
		
		public System.Data.Linq.Table<Counter> Counters
		{
			get
			{
				return this.GetTable<Counter>();
			}
		}
		
		public System.Data.Linq.Table<CustomerCard> CustomerCards
		{
			get
			{
				return this.GetTable<CustomerCard>();
			}
		}
		
		public System.Data.Linq.Table<CustomerConfig4Sale> CustomerConfig4Sales
		{
			get
			{
				return this.GetTable<CustomerConfig4Sale>();
			}
		}
		
		public System.Data.Linq.Table<CustomerPayment> CustomerPayments
		{
			get
			{
				return this.GetTable<CustomerPayment>();
			}
		}
		
		public System.Data.Linq.Table<Discount4VipCard> Discount4VipCards
		{
			get
			{
				return this.GetTable<Discount4VipCard>();
			}
		}
		
		public System.Data.Linq.Table<DisCountCard> DisCountCards
		{
			get
			{
				return this.GetTable<DisCountCard>();
			}
		}
		
		public System.Data.Linq.Table<DisCountCardToBuild> DisCountCardToBuilds
		{
			get
			{
				return this.GetTable<DisCountCardToBuild>();
			}
		}
		
		public System.Data.Linq.Table<DiscountCusWholeSale> DiscountCusWholeSales
		{
			get
			{
				return this.GetTable<DiscountCusWholeSale>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnBuild> DisCountOnBuilds
		{
			get
			{
				return this.GetTable<DisCountOnBuild>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnBuildByTotalMoney> DisCountOnBuildByTotalMoneys
		{
			get
			{
				return this.GetTable<DisCountOnBuildByTotalMoney>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnItem> DisCountOnItems
		{
			get
			{
				return this.GetTable<DisCountOnItem>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnItemDetail> DisCountOnItemDetails
		{
			get
			{
				return this.GetTable<DisCountOnItemDetail>();
			}
		}
		
		public System.Data.Linq.Table<GrpMaterial> GrpMaterials
		{
			get
			{
				return this.GetTable<GrpMaterial>();
			}
		}
		
		public System.Data.Linq.Table<GrpMenuItem> GrpMenuItems
		{
			get
			{
				return this.GetTable<GrpMenuItem>();
			}
		}
		
		public System.Data.Linq.Table<InputStockDate4Payment> InputStockDate4Payments
		{
			get
			{
				return this.GetTable<InputStockDate4Payment>();
			}
		}
		
		public System.Data.Linq.Table<Inventory> Inventories
		{
			get
			{
				return this.GetTable<Inventory>();
			}
		}
		
		public System.Data.Linq.Table<InventoryWarning> InventoryWarnings
		{
			get
			{
				return this.GetTable<InventoryWarning>();
			}
		}
		
		public System.Data.Linq.Table<IODetail_Monitor_DistancePlanQuantity> IODetail_Monitor_DistancePlanQuantities
		{
			get
			{
				return this.GetTable<IODetail_Monitor_DistancePlanQuantity>();
			}
		}
		
		public System.Data.Linq.Table<IOType> IOTypes
		{
			get
			{
				return this.GetTable<IOType>();
			}
		}
		
		public System.Data.Linq.Table<Item> Items
		{
			get
			{
				return this.GetTable<Item>();
			}
		}
		
		public System.Data.Linq.Table<ItemDisplayByDate> ItemDisplayByDates
		{
			get
			{
				return this.GetTable<ItemDisplayByDate>();
			}
		}
		
		public System.Data.Linq.Table<ItemGroup> ItemGroups
		{
			get
			{
				return this.GetTable<ItemGroup>();
			}
		}
		
		public System.Data.Linq.Table<Log4SyncClient> Log4SyncClients
		{
			get
			{
				return this.GetTable<Log4SyncClient>();
			}
		}
		
		public System.Data.Linq.Table<Log4SyncServer> Log4SyncServers
		{
			get
			{
				return this.GetTable<Log4SyncServer>();
			}
		}
		
		public System.Data.Linq.Table<LogData> LogDatas
		{
			get
			{
				return this.GetTable<LogData>();
			}
		}
		
		public System.Data.Linq.Table<LogLogin> LogLogins
		{
			get
			{
				return this.GetTable<LogLogin>();
			}
		}
		
		public System.Data.Linq.Table<LogUserOpenView> LogUserOpenViews
		{
			get
			{
				return this.GetTable<LogUserOpenView>();
			}
		}
		
		public System.Data.Linq.Table<Material> Materials
		{
			get
			{
				return this.GetTable<Material>();
			}
		}
		
		public System.Data.Linq.Table<MaterialChangePrice> MaterialChangePrices
		{
			get
			{
				return this.GetTable<MaterialChangePrice>();
			}
		}
		
		public System.Data.Linq.Table<MaterialCodeEquivalent> MaterialCodeEquivalents
		{
			get
			{
				return this.GetTable<MaterialCodeEquivalent>();
			}
		}
		
		public System.Data.Linq.Table<MaterialLogPrice> MaterialLogPrices
		{
			get
			{
				return this.GetTable<MaterialLogPrice>();
			}
		}
		
		public System.Data.Linq.Table<MaterialPrice4Branch> MaterialPrice4Branches
		{
			get
			{
				return this.GetTable<MaterialPrice4Branch>();
			}
		}
		
		public System.Data.Linq.Table<MaterialShelf> MaterialShelfs
		{
			get
			{
				return this.GetTable<MaterialShelf>();
			}
		}
		
		public System.Data.Linq.Table<MaterialStock> MaterialStocks
		{
			get
			{
				return this.GetTable<MaterialStock>();
			}
		}
		
		public System.Data.Linq.Table<MaterialSupplier> MaterialSuppliers
		{
			get
			{
				return this.GetTable<MaterialSupplier>();
			}
		}
		
		public System.Data.Linq.Table<MaterialUnequal> MaterialUnequals
		{
			get
			{
				return this.GetTable<MaterialUnequal>();
			}
		}
		
		public System.Data.Linq.Table<MenuItem> MenuItems
		{
			get
			{
				return this.GetTable<MenuItem>();
			}
		}
		
		public System.Data.Linq.Table<MenuItemRecent> MenuItemRecents
		{
			get
			{
				return this.GetTable<MenuItemRecent>();
			}
		}
		
		public System.Data.Linq.Table<Order_IOStock> Order_IOStocks
		{
			get
			{
				return this.GetTable<Order_IOStock>();
			}
		}
		
		public System.Data.Linq.Table<OrderDetail> OrderDetails
		{
			get
			{
				return this.GetTable<OrderDetail>();
			}
		}
		
		public System.Data.Linq.Table<OrderStock> OrderStocks
		{
			get
			{
				return this.GetTable<OrderStock>();
			}
		}
		
		public System.Data.Linq.Table<OutputStockDate4Payment> OutputStockDate4Payments
		{
			get
			{
				return this.GetTable<OutputStockDate4Payment>();
			}
		}
		
		public System.Data.Linq.Table<Price> Prices
		{
			get
			{
				return this.GetTable<Price>();
			}
		}
		
		public System.Data.Linq.Table<PriceLog> PriceLogs
		{
			get
			{
				return this.GetTable<PriceLog>();
			}
		}
		
		public System.Data.Linq.Table<Promotion> Promotions
		{
			get
			{
				return this.GetTable<Promotion>();
			}
		}
		
		public System.Data.Linq.Table<PromotionDetail> PromotionDetails
		{
			get
			{
				return this.GetTable<PromotionDetail>();
			}
		}
		
		public System.Data.Linq.Table<Quantum> Quantums
		{
			get
			{
				return this.GetTable<Quantum>();
			}
		}
		
		public System.Data.Linq.Table<RequireChangeDetail> RequireChangeDetails
		{
			get
			{
				return this.GetTable<RequireChangeDetail>();
			}
		}
		
		public System.Data.Linq.Table<RequireChangeStock> RequireChangeStocks
		{
			get
			{
				return this.GetTable<RequireChangeStock>();
			}
		}
		
		public System.Data.Linq.Table<ResTable> ResTables
		{
			get
			{
				return this.GetTable<ResTable>();
			}
		}
		
		public System.Data.Linq.Table<SalesCustomer> SalesCustomers
		{
			get
			{
				return this.GetTable<SalesCustomer>();
			}
		}
		
		public System.Data.Linq.Table<Shelf> Shelfs
		{
			get
			{
				return this.GetTable<Shelf>();
			}
		}
		
		public System.Data.Linq.Table<Shift> Shifts
		{
			get
			{
				return this.GetTable<Shift>();
			}
		}
		
		public System.Data.Linq.Table<Shop> Shops
		{
			get
			{
				return this.GetTable<Shop>();
			}
		}
		
		public System.Data.Linq.Table<SignIn> SignIns
		{
			get
			{
				return this.GetTable<SignIn>();
			}
		}
		
		public System.Data.Linq.Table<StatusBuild> StatusBuilds
		{
			get
			{
				return this.GetTable<StatusBuild>();
			}
		}
		
		public System.Data.Linq.Table<StatusTable> StatusTables
		{
			get
			{
				return this.GetTable<StatusTable>();
			}
		}
		
		public System.Data.Linq.Table<Stock> Stocks
		{
			get
			{
				return this.GetTable<Stock>();
			}
		}
		
		public System.Data.Linq.Table<Supplier> Suppliers
		{
			get
			{
				return this.GetTable<Supplier>();
			}
		}
		
		public System.Data.Linq.Table<Supplier4Import> Supplier4Imports
		{
			get
			{
				return this.GetTable<Supplier4Import>();
			}
		}
		
		public System.Data.Linq.Table<SupplierDebt> SupplierDebts
		{
			get
			{
				return this.GetTable<SupplierDebt>();
			}
		}
		
		public System.Data.Linq.Table<SupplierType> SupplierTypes
		{
			get
			{
				return this.GetTable<SupplierType>();
			}
		}
		
		public System.Data.Linq.Table<SyncIdClientServer> SyncIdClientServers
		{
			get
			{
				return this.GetTable<SyncIdClientServer>();
			}
		}
		
		public System.Data.Linq.Table<TaxType> TaxTypes
		{
			get
			{
				return this.GetTable<TaxType>();
			}
		}
		
		public System.Data.Linq.Table<TimeType> TimeTypes
		{
			get
			{
				return this.GetTable<TimeType>();
			}
		}
		
		public System.Data.Linq.Table<TradeGood> TradeGoods
		{
			get
			{
				return this.GetTable<TradeGood>();
			}
		}
		
		public System.Data.Linq.Table<TypeGood> TypeGoods
		{
			get
			{
				return this.GetTable<TypeGood>();
			}
		}
		
		public System.Data.Linq.Table<TypeMenuItem> TypeMenuItems
		{
			get
			{
				return this.GetTable<TypeMenuItem>();
			}
		}
		
		public System.Data.Linq.Table<Unit> Units
		{
			get
			{
				return this.GetTable<Unit>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginByGrpMaterial> UserLoginByGrpMaterials
		{
			get
			{
				return this.GetTable<UserLoginByGrpMaterial>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginByStock> UserLoginByStocks
		{
			get
			{
				return this.GetTable<UserLoginByStock>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginBySupplier> UserLoginBySuppliers
		{
			get
			{
				return this.GetTable<UserLoginBySupplier>();
			}
		}
		
		public System.Data.Linq.Table<UserUseMenuItem> UserUseMenuItems
		{
			get
			{
				return this.GetTable<UserUseMenuItem>();
			}
		}
		
		public System.Data.Linq.Table<LoginUserList> LoginUserLists
		{
			get
			{
				return this.GetTable<LoginUserList>();
			}
		}
		
		public System.Data.Linq.Table<RuleUser> RuleUsers
		{
			get
			{
				return this.GetTable<RuleUser>();
			}
		}
		
		public System.Data.Linq.Table<CusFriendly> CusFriendlies
		{
			get
			{
				return this.GetTable<CusFriendly>();
			}
		}
		
		public System.Data.Linq.Table<IODetail> IODetails
		{
			get
			{
				return this.GetTable<IODetail>();
			}
		}
		
		public System.Data.Linq.Table<IOStock> IOStocks
		{
			get
			{
				return this.GetTable<IOStock>();
			}
		}
	}
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountSystem")]
	public class AccountSystem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _AccountSystemId;
		
		private string _AccountCode;
		
		private string _AccountName;
		
		private int _AccountType;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		public AccountSystem()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountSystemId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long AccountSystemId
		{
			get
			{
				return this._AccountSystemId;
			}
			set
			{
				if ((this._AccountSystemId != value))
				{
					this.SendPropertyChanging();
					this._AccountSystemId = value;
					this.SendPropertyChanged("AccountSystemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string AccountCode
		{
			get
			{
				return this._AccountCode;
			}
			set
			{
				if ((this._AccountCode != value))
				{
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AccountType
		{
			get
			{
				return this._AccountType;
			}
			set
			{
				if ((this._AccountType != value))
				{
					this.SendPropertyChanging();
					this._AccountType = value;
					this.SendPropertyChanged("AccountType");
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Voucher")]
	public class Voucher : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _VoucherId;
		
		private string _VoucherNumber;
		
		private System.DateTime _FromDate;
		
		private System.DateTime _ToDate;
		
		private bool _DiscountType;
		
		private int _DiscountPercent;
		
		private decimal _DiscountMoney;
		
		private int _MaxNumOfUser;
		
		private string _Note;
		
		private System.Data.Linq.Binary _TimeStamp;
		
		private string _ClientCode;
		
		private string _SyncCode;
		
		private System.Data.Linq.Binary _TimeStampCode;
		
		public Voucher()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
		public long VoucherId
		{
			get
			{
				return this._VoucherId;
			}
			set
			{
				if ((this._VoucherId != value))
				{
					this.SendPropertyChanging();
					this._VoucherId = value;
					this.SendPropertyChanged("VoucherId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string VoucherNumber
		{
			get
			{
				return this._VoucherNumber;
			}
			set
			{
				if ((this._VoucherNumber != value))
				{
					this.SendPropertyChanging();
					this._VoucherNumber = value;
					this.SendPropertyChanged("VoucherNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime FromDate
		{
			get
			{
				return this._FromDate;
			}
			set
			{
				if ((this._FromDate != value))
				{
					this.SendPropertyChanging();
					this._FromDate = value;
					this.SendPropertyChanged("FromDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ToDate
		{
			get
			{
				return this._ToDate;
			}
			set
			{
				if ((this._ToDate != value))
				{
					this.SendPropertyChanging();
					this._ToDate = value;
					this.SendPropertyChanged("ToDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountType", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DiscountType
		{
			get
			{
				return this._DiscountType;
			}
			set
			{
				if ((this._DiscountType != value))
				{
					this.SendPropertyChanging();
					this._DiscountType = value;
					this.SendPropertyChanged("DiscountType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPercent", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DiscountPercent
		{
			get
			{
				return this._DiscountPercent;
			}
			set
			{
				if ((this._DiscountPercent != value))
				{
					this.SendPropertyChanging();
					this._DiscountPercent = value;
					this.SendPropertyChanged("DiscountPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountMoney", DbType="Money NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal DiscountMoney
		{
			get
			{
				return this._DiscountMoney;
			}
			set
			{
				if ((this._DiscountMoney != value))
				{
					this.SendPropertyChanging();
					this._DiscountMoney = value;
					this.SendPropertyChanged("DiscountMoney");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxNumOfUser", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int MaxNumOfUser
		{
			get
			{
				return this._MaxNumOfUser;
			}
			set
			{
				if ((this._MaxNumOfUser != value))
				{
					this.SendPropertyChanging();
					this._MaxNumOfUser = value;
					this.SendPropertyChanged("MaxNumOfUser");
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
