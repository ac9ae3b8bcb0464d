/*
 * Exposes the BanHang_SyvaFen database through LINQ to SQL. The class derives from DataContext,
 * and each table property hands back the Table<T> for one entity type. Every constructor passes
 * the connection and a mapping source to the base class, then calls the OnCreated hook. Queries
 * built on these tables run through the context that created them, and the context tracks the
 * objects they return. Pending inserts, updates and deletes reach the database only when
 * SubmitChanges is called. All instances share one static attribute-based mapping source, unless a
 * constructor is given its own.
 */
namespace WelviNix
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="BanHang_SyvaFen")]
	public partial class WelviNixDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static, so every instance that uses it shares one AttributeMappingSource. The source
		/// builds the model from the Table and Column attributes on the entity classes, and that
		/// model is cached and reused by later contexts. If it were created per instance, each new
		/// context would have to read the attributes again.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
	#region Extensibility Method Definitions
	/// <summary>
	/// This is a partial method with no body here. A hand-written part of this partial class can
	/// implement it to run setup code when a context is built. If no part implements it, C# removes
	/// both the declaration and every call to it.
	/// </summary>
	partial void OnCreated();
	#endregion
		
		/// <summary>
		/// This form needs the BanHang_SyvaFenConnectionString setting in the application
		/// configuration, and every context created this way targets that database. A context
		/// tracks every entity it loads and is not safe for use from several threads. Create one
		/// per unit of work and dispose it rather than keeping one for the life of the application.
		/// Two contexts that load the same row hold separate objects, and changes made through one
		/// are not seen by the other until it reloads.
		/// </summary>
		public WelviNixDataContext() : 
				base(global::WelviNix.Properties.Settings.Default.BanHang_SyvaFenConnectionString, mappingSource)
		{
			// The call comes after the base constructor has stored the connection and mapping. A
			// body for OnCreated can therefore use the connection, LoadOptions or Log, but it must
			// not change the mapping.
			OnCreated();
		}
		
		/// <summary>
		/// DataContext accepts a full connection string, a server name or a path to a database file
		/// here, and it reads the text to decide which one it has. The shared attribute mapping is
		/// used, so the entity attributes still decide which tables and columns are read.
		/// </summary>
		public WelviNixDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Uses a connection the caller already made, so the caller owns it and decides when it is
		/// disposed. If the connection is closed, the context opens it for each operation and
		/// closes it again. If the caller opened it, the context leaves it open.
		/// </summary>
		public WelviNixDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The parameter has the same name as the static field and hides it, so the base class gets
		/// the caller's source and not the shared one. For example, passing an XmlMappingSource
		/// lets an XML file control the table and column names instead of the attributes.
		/// </summary>
		public WelviNixDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// As with the string form, the mappingSource passed to the base is the parameter and not
		/// the static field. The caller also keeps ownership of the connection.
		/// </summary>
		public WelviNixDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// All table properties below follow the same pattern. GetTable&lt;T&gt; looks up the
		/// Table&lt;T&gt; the context keeps for that type and creates it on first use. Reading the
		/// property twice on one context returns the same Table object and sends no SQL.
		/// </summary>
		public System.Data.Linq.Table<BeginAccount> BeginAccounts
		{
			get
			{
				// GetTable throws InvalidOperationException if BeginAccount has no Table mapping
				// in the mapping source in use. This can happen when the context is built with a
				// custom source that leaves the type out.
				return this.GetTable<BeginAccount>();
			}
		}
		
		public System.Data.Linq.Table<Branch> Branches
		{
			get
			{
				return this.GetTable<Branch>();
			}
		}
		
		public System.Data.Linq.Table<CheckStock> CheckStocks
		{
			get
			{
				return this.GetTable<CheckStock>();
			}
		}
		
		public System.Data.Linq.Table<Company> Companies
		{
			get
			{
				return this.GetTable<Company>();
			}
		}
		
		public System.Data.Linq.Table<Counter> Counters
		{
			get
			{
				return this.GetTable<Counter>();
			}
		}
		
		public System.Data.Linq.Table<CusFriendly> CusFriendlies
		{
			get
			{
				return this.GetTable<CusFriendly>();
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
		
		/// <summary>
		/// A Table&lt;Inventory&gt; is an IQueryable, so a query built on it is deferred. SQL runs
		/// only when the result is enumerated, and enumerating the same query twice sends two
		/// commands and may give different rows.
		/// </summary>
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
		
		public System.Data.Linq.Table<IOType> IOTypes
		{
			get
			{
				return this.GetTable<IOType>();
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
		
		public System.Data.Linq.Table<LoginUserList> LoginUserLists
		{
			get
			{
				return this.GetTable<LoginUserList>();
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
		
		/// <summary>
		/// To add an Order_IOStock, pass it to InsertOnSubmit on this table. It stays pending in
		/// the context and is written only when SubmitChanges runs, so a query sent before that
		/// point will not find the new row.
		/// </summary>
		public System.Data.Linq.Table<Order_IOStock> Order_IOStocks
		{
			get
			{
				return this.GetTable<Order_IOStock>();
			}
		}
		
		public System.Data.Linq.Table<OutputStockDate4Payment> OutputStockDate4Payments
		{
			get
			{
				return this.GetTable<OutputStockDate4Payment>();
			}
		}
		
		public System.Data.Linq.Table<Promotion> Promotions
		{
			get
			{
				return this.GetTable<Promotion>();
			}
		}
		
		public System.Data.Linq.Table<Quantum> Quantums
		{
			get
			{
				return this.GetTable<Quantum>();
			}
		}
		
		public System.Data.Linq.Table<RuleUser> RuleUsers
		{
			get
			{
				return this.GetTable<RuleUser>();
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
		
		public System.Data.Linq.Table<SignIn> SignIns
		{
			get
			{
				return this.GetTable<SignIn>();
			}
		}
		
		public System.Data.Linq.Table<Supplier> Suppliers
		{
			get
			{
				return this.GetTable<Supplier>();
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
		
		public System.Data.Linq.Table<TaxType> TaxTypes
		{
			get
			{
				return this.GetTable<TaxType>();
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
		
		public System.Data.Linq.Table<Unit> Units
		{
			get
			{
				return this.GetTable<Unit>();
			}
		}
		
		public System.Data.Linq.Table<AccountSystem> AccountSystems
		{
			get
			{
				return this.GetTable<AccountSystem>();
			}
		}
		
		/// <summary>
		/// AccountSystemInfo and AccountSystem are separate entity types, each with its own Table
		/// and its own tracked objects. An object loaded through one property is never given back
		/// by the other, and a change to one does not update the other.
		/// </summary>
		public System.Data.Linq.Table<AccountSystemInfo> AccountSystemInfos
		{
			get
			{
				return this.GetTable<AccountSystemInfo>();
			}
		}
		
		public System.Data.Linq.Table<BeginAccountInfo> BeginAccountInfos
		{
			get
			{
				return this.GetTable<BeginAccountInfo>();
			}
		}
		
		public System.Data.Linq.Table<TaxTypeInfo> TaxTypeInfos
		{
			get
			{
				return this.GetTable<TaxTypeInfo>();
			}
		}
		
		public System.Data.Linq.Table<BranchInfo> BranchInfos
		{
			get
			{
				return this.GetTable<BranchInfo>();
			}
		}
		
		public System.Data.Linq.Table<SupplierTypeInfo> SupplierTypeInfos
		{
			get
			{
				return this.GetTable<SupplierTypeInfo>();
			}
		}
		
		public System.Data.Linq.Table<SupplierDebtInfo> SupplierDebtInfos
		{
			get
			{
				return this.GetTable<SupplierDebtInfo>();
			}
		}
		
		public System.Data.Linq.Table<TradeGoodInfo> TradeGoodInfos
		{
			get
			{
				return this.GetTable<TradeGoodInfo>();
			}
		}
		
		public System.Data.Linq.Table<TypeGoodInfo> TypeGoodInfos
		{
			get
			{
				return this.GetTable<TypeGoodInfo>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnBuildInfo> DisCountOnBuildInfos
		{
			get
			{
				return this.GetTable<DisCountOnBuildInfo>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnBuild> DisCountOnBuilds
		{
			get
			{
				return this.GetTable<DisCountOnBuild>();
			}
		}
		
		public System.Data.Linq.Table<UnitInfo> UnitInfos
		{
			get
			{
				return this.GetTable<UnitInfo>();
			}
		}
		
		public System.Data.Linq.Table<ShiftInfo> ShiftInfos
		{
			get
			{
				return this.GetTable<ShiftInfo>();
			}
		}
		
		public System.Data.Linq.Table<ShelfInfo> ShelfInfos
		{
			get
			{
				return this.GetTable<ShelfInfo>();
			}
		}
		
		public System.Data.Linq.Table<CheckStockInfo> CheckStockInfos
		{
			get
			{
				return this.GetTable<CheckStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<RuleUserInfo> RuleUserInfos
		{
			get
			{
				return this.GetTable<RuleUserInfo>();
			}
		}
		
		public System.Data.Linq.Table<CompanyInfo> CompanyInfos
		{
			get
			{
				return this.GetTable<CompanyInfo>();
			}
		}
		
		public System.Data.Linq.Table<CustomerPaymentInfo> CustomerPaymentInfos
		{
			get
			{
				return this.GetTable<CustomerPaymentInfo>();
			}
		}
		
		public System.Data.Linq.Table<CounterInfo> CounterInfos
		{
			get
			{
				return this.GetTable<CounterInfo>();
			}
		}
		
		public System.Data.Linq.Table<CusFriendlyInfo> CusFriendlyInfos
		{
			get
			{
				return this.GetTable<CusFriendlyInfo>();
			}
		}
		
		public System.Data.Linq.Table<CustomerConfig4SaleInfo> CustomerConfig4SaleInfos
		{
			get
			{
				return this.GetTable<CustomerConfig4SaleInfo>();
			}
		}
		
		public System.Data.Linq.Table<InventoryInfo> InventoryInfos
		{
			get
			{
				return this.GetTable<InventoryInfo>();
			}
		}
		
		public System.Data.Linq.Table<InventoryWarningInfo> InventoryWarningInfos
		{
			get
			{
				return this.GetTable<InventoryWarningInfo>();
			}
		}
		
		public System.Data.Linq.Table<IOTypeInfo> IOTypeInfos
		{
			get
			{
				return this.GetTable<IOTypeInfo>();
			}
		}
		
		public System.Data.Linq.Table<Order_IOStockInfo> Order_IOStockInfos
		{
			get
			{
				return this.GetTable<Order_IOStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<SignInInfo> SignInInfos
		{
			get
			{
				return this.GetTable<SignInInfo>();
			}
		}
		
		public System.Data.Linq.Table<LoginUserListInfo> LoginUserListInfos
		{
			get
			{
				return this.GetTable<LoginUserListInfo>();
			}
		}
		
		public System.Data.Linq.Table<Log4SyncClientInfo> Log4SyncClientInfos
		{
			get
			{
				return this.GetTable<Log4SyncClientInfo>();
			}
		}
		
		public System.Data.Linq.Table<Log4SyncServerInfo> Log4SyncServerInfos
		{
			get
			{
				return this.GetTable<Log4SyncServerInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialPrice4BranchInfo> MaterialPrice4BranchInfos
		{
			get
			{
				return this.GetTable<MaterialPrice4BranchInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialChangePriceInfo> MaterialChangePriceInfos
		{
			get
			{
				return this.GetTable<MaterialChangePriceInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialCodeEquivalentInfo> MaterialCodeEquivalentInfos
		{
			get
			{
				return this.GetTable<MaterialCodeEquivalentInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialShelfInfo> MaterialShelfInfos
		{
			get
			{
				return this.GetTable<MaterialShelfInfo>();
			}
		}
		
		/// <summary>
		/// A query that joins or nests tables taken from this same context becomes one SQL command.
		/// Mixing in a table from a second context instance makes LINQ to SQL throw when the query
		/// runs.
		/// </summary>
		public System.Data.Linq.Table<MaterialStockInfo> MaterialStockInfos
		{
			get
			{
				return this.GetTable<MaterialStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialSupplierInfo> MaterialSupplierInfos
		{
			get
			{
				return this.GetTable<MaterialSupplierInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialUnequalInfo> MaterialUnequalInfos
		{
			get
			{
				return this.GetTable<MaterialUnequalInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialStock> MaterialStocks
		{
			get
			{
				return this.GetTable<MaterialStock>();
			}
		}
		
		public System.Data.Linq.Table<OutputStockDate4PaymentInfo> OutputStockDate4PaymentInfos
		{
			get
			{
				return this.GetTable<OutputStockDate4PaymentInfo>();
			}
		}
		
		public System.Data.Linq.Table<PromotionInfo> PromotionInfos
		{
			get
			{
				return this.GetTable<PromotionInfo>();
			}
		}
		
		public System.Data.Linq.Table<QuantumInfo> QuantumInfos
		{
			get
			{
				return this.GetTable<QuantumInfo>();
			}
		}
		
		public System.Data.Linq.Table<GrpMaterial> GrpMaterials
		{
			get
			{
				return this.GetTable<GrpMaterial>();
			}
		}
		
		public System.Data.Linq.Table<GrpMaterialInfo> GrpMaterialInfos
		{
			get
			{
				return this.GetTable<GrpMaterialInfo>();
			}
		}
		
		public System.Data.Linq.Table<SupplierInfo> SupplierInfos
		{
			get
			{
				return this.GetTable<SupplierInfo>();
			}
		}
		
		public System.Data.Linq.Table<Discount4VipCardInfo> Discount4VipCardInfos
		{
			get
			{
				return this.GetTable<Discount4VipCardInfo>();
			}
		}
		
		public System.Data.Linq.Table<Discount4VipCard> Discount4VipCards
		{
			get
			{
				return this.GetTable<Discount4VipCard>();
			}
		}
		
		public System.Data.Linq.Table<UserUseMenuItem> UserUseMenuItems
		{
			get
			{
				return this.GetTable<UserUseMenuItem>();
			}
		}
		
		public System.Data.Linq.Table<UserUseMenuItemInfo> UserUseMenuItemInfos
		{
			get
			{
				return this.GetTable<UserUseMenuItemInfo>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnBuildByTotalMoney> DisCountOnBuildByTotalMoneys
		{
			get
			{
				return this.GetTable<DisCountOnBuildByTotalMoney>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnBuildByTotalMoneyInfo> DisCountOnBuildByTotalMoneyInfos
		{
			get
			{
				return this.GetTable<DisCountOnBuildByTotalMoneyInfo>();
			}
		}
		
		public System.Data.Linq.Table<IODetail_Monitor_DistancePlanQuantity> IODetail_Monitor_DistancePlanQuantities
		{
			get
			{
				return this.GetTable<IODetail_Monitor_DistancePlanQuantity>();
			}
		}
		
		public System.Data.Linq.Table<IODetail_Monitor_DistancePlanQuantityInfo> IODetail_Monitor_DistancePlanQuantityInfos
		{
			get
			{
				return this.GetTable<IODetail_Monitor_DistancePlanQuantityInfo>();
			}
		}
		
		public System.Data.Linq.Table<PromotionDetail> PromotionDetails
		{
			get
			{
				return this.GetTable<PromotionDetail>();
			}
		}
		
		public System.Data.Linq.Table<PromotionDetailInfo> PromotionDetailInfos
		{
			get
			{
				return this.GetTable<PromotionDetailInfo>();
			}
		}
		
		public System.Data.Linq.Table<Client> Clients
		{
			get
			{
				return this.GetTable<Client>();
			}
		}
		
		public System.Data.Linq.Table<ClientInfo> ClientInfos
		{
			get
			{
				return this.GetTable<ClientInfo>();
			}
		}
		
		public System.Data.Linq.Table<InputStockDate4Payment> InputStockDate4Payments
		{
			get
			{
				return this.GetTable<InputStockDate4Payment>();
			}
		}
		
		public System.Data.Linq.Table<InputStockDate4PaymentInfo> InputStockDate4PaymentInfos
		{
			get
			{
				return this.GetTable<InputStockDate4PaymentInfo>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginByStock> UserLoginByStocks
		{
			get
			{
				return this.GetTable<UserLoginByStock>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginByStockInfo> UserLoginByStockInfos
		{
			get
			{
				return this.GetTable<UserLoginByStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginByGrpMaterial> UserLoginByGrpMaterials
		{
			get
			{
				return this.GetTable<UserLoginByGrpMaterial>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginBySupplier> UserLoginBySuppliers
		{
			get
			{
				return this.GetTable<UserLoginBySupplier>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginByGrpMaterialInfo> UserLoginByGrpMaterialInfos
		{
			get
			{
				return this.GetTable<UserLoginByGrpMaterialInfo>();
			}
		}
		
		public System.Data.Linq.Table<UserLoginBySupplierInfo> UserLoginBySupplierInfos
		{
			get
			{
				return this.GetTable<UserLoginBySupplierInfo>();
			}
		}
		
		public System.Data.Linq.Table<ConfigCommision4IOStock> ConfigCommision4IOStocks
		{
			get
			{
				return this.GetTable<ConfigCommision4IOStock>();
			}
		}
		
		public System.Data.Linq.Table<ConfigCommision4IOStockInfo> ConfigCommision4IOStockInfos
		{
			get
			{
				return this.GetTable<ConfigCommision4IOStockInfo>();
			}
		}
		
		/// <summary>
		/// Filtering on Materials before enumeration puts the condition into the SQL WHERE clause.
		/// For example, Materials.Where(...).ToList() fetches only matching rows. Calling
		/// AsEnumerable or ToList first loads every row and then filters them in memory.
		/// </summary>
		public System.Data.Linq.Table<Material> Materials
		{
			get
			{
				return this.GetTable<Material>();
			}
		}
		
		public System.Data.Linq.Table<MaterialInfo> MaterialInfos
		{
			get
			{
				return this.GetTable<MaterialInfo>();
			}
		}
		
		public System.Data.Linq.Table<MaterialG> MaterialGs
		{
			get
			{
				return this.GetTable<MaterialG>();
			}
		}
		
		public System.Data.Linq.Table<CardType> CardTypes
		{
			get
			{
				return this.GetTable<CardType>();
			}
		}
		
		public System.Data.Linq.Table<CardTypeInfo> CardTypeInfos
		{
			get
			{
				return this.GetTable<CardTypeInfo>();
			}
		}
		
		public System.Data.Linq.Table<CustomerCard> CustomerCards
		{
			get
			{
				return this.GetTable<CustomerCard>();
			}
		}
		
		public System.Data.Linq.Table<CustomerCardInfo> CustomerCardInfos
		{
			get
			{
				return this.GetTable<CustomerCardInfo>();
			}
		}
		
		public System.Data.Linq.Table<Voucher> Vouchers
		{
			get
			{
				return this.GetTable<Voucher>();
			}
		}
		
		public System.Data.Linq.Table<VoucherInfo> VoucherInfos
		{
			get
			{
				return this.GetTable<VoucherInfo>();
			}
		}
		
		public System.Data.Linq.Table<DiscountCusWholeSale> DiscountCusWholeSales
		{
			get
			{
				return this.GetTable<DiscountCusWholeSale>();
			}
		}
		
		public System.Data.Linq.Table<DiscountCusWholeSaleInfo> DiscountCusWholeSaleInfos
		{
			get
			{
				return this.GetTable<DiscountCusWholeSaleInfo>();
			}
		}
		
		/// <summary>
		/// A Stock is removed by calling DeleteOnSubmit with an object this context tracks. A Stock
		/// built by hand or loaded by another context must be attached first, or the call throws.
		/// </summary>
		public System.Data.Linq.Table<Stock> Stocks
		{
			get
			{
				return this.GetTable<Stock>();
			}
		}
		
		public System.Data.Linq.Table<StockInfo> StockInfos
		{
			get
			{
				return this.GetTable<StockInfo>();
			}
		}
		
		public System.Data.Linq.Table<ResTable> ResTables
		{
			get
			{
				return this.GetTable<ResTable>();
			}
		}
		
		public System.Data.Linq.Table<StatusTable> StatusTables
		{
			get
			{
				return this.GetTable<StatusTable>();
			}
		}
		
		public System.Data.Linq.Table<ResTableInfo> ResTableInfos
		{
			get
			{
				return this.GetTable<ResTableInfo>();
			}
		}
		
		public System.Data.Linq.Table<StatusTableInfo> StatusTableInfos
		{
			get
			{
				return this.GetTable<StatusTableInfo>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnItem> DisCountOnItems
		{
			get
			{
				return this.GetTable<DisCountOnItem>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnItemInfo> DisCountOnItemInfos
		{
			get
			{
				return this.GetTable<DisCountOnItemInfo>();
			}
		}
		
		public System.Data.Linq.Table<ItemDisplayByDate> ItemDisplayByDates
		{
			get
			{
				return this.GetTable<ItemDisplayByDate>();
			}
		}
		
		public System.Data.Linq.Table<ItemDisplayByDateInfo> ItemDisplayByDateInfos
		{
			get
			{
				return this.GetTable<ItemDisplayByDateInfo>();
			}
		}
		
		public System.Data.Linq.Table<SalesCustomer> SalesCustomers
		{
			get
			{
				return this.GetTable<SalesCustomer>();
			}
		}
		
		public System.Data.Linq.Table<SalesCustomerInfo> SalesCustomerInfos
		{
			get
			{
				return this.GetTable<SalesCustomerInfo>();
			}
		}
		
		public System.Data.Linq.Table<LogData> LogDatas
		{
			get
			{
				return this.GetTable<LogData>();
			}
		}
		
		public System.Data.Linq.Table<LogDataInfo> LogDataInfos
		{
			get
			{
				return this.GetTable<LogDataInfo>();
			}
		}
		
		public System.Data.Linq.Table<CusFriendlyUseMark> CusFriendlyUseMarks
		{
			get
			{
				return this.GetTable<CusFriendlyUseMark>();
			}
		}
		
		public System.Data.Linq.Table<CusFriendlyUseMarkInfo> CusFriendlyUseMarkInfos
		{
			get
			{
				return this.GetTable<CusFriendlyUseMarkInfo>();
			}
		}
		
		public System.Data.Linq.Table<ConfigConstant> ConfigConstants
		{
			get
			{
				return this.GetTable<ConfigConstant>();
			}
		}
		
		public System.Data.Linq.Table<ConfigReachPayment4Branch> ConfigReachPayment4Branches
		{
			get
			{
				return this.GetTable<ConfigReachPayment4Branch>();
			}
		}
		
		public System.Data.Linq.Table<ConfigReachPayment4BranchInfo> ConfigReachPayment4BranchInfos
		{
			get
			{
				return this.GetTable<ConfigReachPayment4BranchInfo>();
			}
		}
		
		/// <summary>
		/// SubmitChanges sends all pending changes for Builds and every other table in one batch.
		/// If no transaction is active, it opens one, so a failed statement rolls back the whole
		/// batch. The objects in memory keep their edited values and stay pending.
		/// </summary>
		public System.Data.Linq.Table<Build> Builds
		{
			get
			{
				return this.GetTable<Build>();
			}
		}
		
		public System.Data.Linq.Table<ChangeStock> ChangeStocks
		{
			get
			{
				return this.GetTable<ChangeStock>();
			}
		}
		
		public System.Data.Linq.Table<IOStock> IOStocks
		{
			get
			{
				return this.GetTable<IOStock>();
			}
		}
		
		public System.Data.Linq.Table<OrderStock> OrderStocks
		{
			get
			{
				return this.GetTable<OrderStock>();
			}
		}
		
		public System.Data.Linq.Table<RequireChangeStock> RequireChangeStocks
		{
			get
			{
				return this.GetTable<RequireChangeStock>();
			}
		}
		
		public System.Data.Linq.Table<RequireChangeStockInfo> RequireChangeStockInfos
		{
			get
			{
				return this.GetTable<RequireChangeStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<OrderStockInfo> OrderStockInfos
		{
			get
			{
				return this.GetTable<OrderStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<IOStockInfo> IOStockInfos
		{
			get
			{
				return this.GetTable<IOStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<ChangeStockInfo> ChangeStockInfos
		{
			get
			{
				return this.GetTable<ChangeStockInfo>();
			}
		}
		
		public System.Data.Linq.Table<BuildInfo> BuildInfos
		{
			get
			{
				return this.GetTable<BuildInfo>();
			}
		}
		
		public System.Data.Linq.Table<ChangeDetailG> ChangeDetailGs
		{
			get
			{
				return this.GetTable<ChangeDetailG>();
			}
		}
		
		public System.Data.Linq.Table<RequireChangeDetail> RequireChangeDetails
		{
			get
			{
				return this.GetTable<RequireChangeDetail>();
			}
		}
		
		public System.Data.Linq.Table<RequireChangeDetailInfo> RequireChangeDetailInfos
		{
			get
			{
				return this.GetTable<RequireChangeDetailInfo>();
			}
		}
		
		public System.Data.Linq.Table<OrderDetail> OrderDetails
		{
			get
			{
				return this.GetTable<OrderDetail>();
			}
		}
		
		public System.Data.Linq.Table<OrderDetailInfo> OrderDetailInfos
		{
			get
			{
				return this.GetTable<OrderDetailInfo>();
			}
		}
		
		/// <summary>
		/// When IODetail rows and their parent rows are added together, SubmitChanges orders the
		/// INSERT statements using the association attributes on the entities. Parents are written
		/// before the details that point to them, but only where such an association is mapped.
		/// </summary>
		public System.Data.Linq.Table<IODetail> IODetails
		{
			get
			{
				return this.GetTable<IODetail>();
			}
		}
		
		/// <summary>
		/// Under the default optimistic concurrency, updating or deleting a ChangeDetail checks its
		/// original column values in the WHERE clause. If another user changed the row in the
		/// meantime, SubmitChanges throws ChangeConflictException.
		/// </summary>
		public System.Data.Linq.Table<ChangeDetail> ChangeDetails
		{
			get
			{
				return this.GetTable<ChangeDetail>();
			}
		}
		
		public System.Data.Linq.Table<ChangeDetailInfo> ChangeDetailInfos
		{
			get
			{
				return this.GetTable<ChangeDetailInfo>();
			}
		}
		
		/// <summary>
		/// Loading a BuildDetail puts it in the context's identity cache, keyed by its primary key.
		/// A second query that returns the same row gives back that same object, and by default it
		/// keeps its in-memory values rather than the newly read columns.
		/// </summary>
		public System.Data.Linq.Table<BuildDetail> BuildDetails
		{
			get
			{
				return this.GetTable<BuildDetail>();
			}
		}
		
		public System.Data.Linq.Table<BuildDetailInfo> BuildDetailInfos
		{
			get
			{
				return this.GetTable<BuildDetailInfo>();
			}
		}
		
		/// <summary>
		/// An IODetailInfo created outside this context, or loaded by another context, can be
		/// brought in with Attach on this table. Until then it is not tracked, and its changes are
		/// ignored by SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<IODetailInfo> IODetailInfos
		{
			get
			{
				return this.GetTable<IODetailInfo>();
			}
		}
	}
}
