/*
 * Gives LINQ to SQL access to one database through a DataContext that exposes a Table<T> property
 * for each mapped entity type, from Inventory through RequireChangeStock. Every constructor passes
 * a connection and a mapping source to the DataContext base, then calls the partial OnCreated
 * hook. Any setup put there therefore runs once per instance, whichever constructor is used. The
 * properties only return GetTable<T>(), so queries run when they are enumerated. Inserts, updates
 * and deletes made through these tables reach the database only when SubmitChanges is called on
 * the same context instance.
 */
namespace SuperMarkNetworkShared.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using WelviNix;
	using SyncDataFromIdentity2NonIdentity.LinQDatas;
	
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="BanHang_SyvaFen")]
	public partial class WelviNixCategoryDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static and shared by the first three constructors. AttributeMappingSource builds the
		/// model from the mapping attributes on the entity classes, and a MappingSource caches the
		/// model it builds, so sharing one instance avoids rebuilding the mapping for each new
		/// context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

    #region Extensibility Method Definitions
    /// <summary>
    /// Partial method with no body here. Calls to it do nothing unless another part of this partial
    /// class supplies an implementation.
    /// </summary>
    partial void OnCreated();
    #endregion
		/// <summary>
		/// Takes its connection string from the application settings, so editing that setting
		/// retargets every context made with this constructor.
		/// </summary>
		public WelviNixCategoryDataContext() : 
				base(SuperMarkNetworkShared.Properties.Settings.Default.BanHang_SyvaFenConnectionString, mappingSource)
		{
			// Runs after the base constructor has stored the connection and mapping, so an
			// OnCreated body can already use both.
			OnCreated();
		}
		
		/// <summary>
		/// DataContext treats this string as a connection string, a server name or a database file
		/// name.
		/// </summary>
		public WelviNixCategoryDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The context works on the connection object the caller passes in instead of building one
		/// from a string.
		/// </summary>
		public WelviNixCategoryDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The parameter hides the static mappingSource field, so the caller's mapping source
		/// replaces the attribute-based one for this instance.
		/// </summary>
		public WelviNixCategoryDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Same as the string overload with a custom mapping, but over a connection object the
		/// caller supplies.
		/// </summary>
		public WelviNixCategoryDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// GetTable returns the table bound to this context, so changes made through it are tracked
		/// here and are sent only by this instance's SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<Inventory> Inventories
		{
			get
			{
				return this.GetTable<Inventory>();
			}
		}
		
		/// <summary>
		/// Sync log tables for client and server; each row type is mapped by the attributes on its
		/// own class.
		/// </summary>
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
		
		/// <summary>
		/// Entity classes with underscores in their names are used as they stand; the property name
		/// only adds a plural suffix.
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
		
		/// <summary>
		/// Table of SyncIdClientServer rows, read and written like any other table of this context.
		/// </summary>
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
		
		public System.Data.Linq.Table<UserUseMenuItem> UserUseMenuItems
		{
			get
			{
				return this.GetTable<UserUseMenuItem>();
			}
		}
		
		/// <summary>
		/// Suppliers, Materials and the tables after them follow the same pattern: one property per
		/// entity type, with no filtering.
		/// </summary>
		public System.Data.Linq.Table<Supplier> Suppliers
		{
			get
			{
				return this.GetTable<Supplier>();
			}
		}
		
		public System.Data.Linq.Table<Material> Materials
		{
			get
			{
				return this.GetTable<Material>();
			}
		}
		
		public System.Data.Linq.Table<AccountSystem> AccountSystems
		{
			get
			{
				return this.GetTable<AccountSystem>();
			}
		}
		
		public System.Data.Linq.Table<BeginAccount> BeginAccounts
		{
			get
			{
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
		
		public System.Data.Linq.Table<GrpMaterial> GrpMaterials
		{
			get
			{
				return this.GetTable<GrpMaterial>();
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
		
		public System.Data.Linq.Table<Client> Clients
		{
			get
			{
				return this.GetTable<Client>();
			}
		}
		
		public System.Data.Linq.Table<IOType> IOTypes
		{
			get
			{
				return this.GetTable<IOType>();
			}
		}
		
		/// <summary>
		/// Property names are the entity names plus an English plural, so CusFriendly becomes
		/// CusFriendlies and Shelf becomes Shelfs; callers must use these exact names.
		/// </summary>
		public System.Data.Linq.Table<CusFriendly> CusFriendlies
		{
			get
			{
				return this.GetTable<CusFriendly>();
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
		
		public System.Data.Linq.Table<DisCountOnBuildByTotalMoney> DisCountOnBuildByTotalMoneys
		{
			get
			{
				return this.GetTable<DisCountOnBuildByTotalMoney>();
			}
		}
		
		public System.Data.Linq.Table<SignIn> SignIns
		{
			get
			{
				return this.GetTable<SignIn>();
			}
		}
		
		public System.Data.Linq.Table<Discount4VipCard> Discount4VipCards
		{
			get
			{
				return this.GetTable<Discount4VipCard>();
			}
		}
		
		public System.Data.Linq.Table<Stock> Stocks
		{
			get
			{
				return this.GetTable<Stock>();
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
		
		public System.Data.Linq.Table<LoginUserList> LoginUserLists
		{
			get
			{
				return this.GetTable<LoginUserList>();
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
		
		/// <summary>
		/// Quantum is pluralised as Quantums; the entity type itself is unchanged.
		/// </summary>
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
		
		public System.Data.Linq.Table<DisCountOnBuild> DisCountOnBuilds
		{
			get
			{
				return this.GetTable<DisCountOnBuild>();
			}
		}
		
		public System.Data.Linq.Table<Unit> Units
		{
			get
			{
				return this.GetTable<Unit>();
			}
		}
		
		public System.Data.Linq.Table<CardType> CardTypes
		{
			get
			{
				return this.GetTable<CardType>();
			}
		}
		
		public System.Data.Linq.Table<Voucher> Vouchers
		{
			get
			{
				return this.GetTable<Voucher>();
			}
		}
		
		public System.Data.Linq.Table<DisCountOnItem> DisCountOnItems
		{
			get
			{
				return this.GetTable<DisCountOnItem>();
			}
		}
		
		/// <summary>
		/// Build and BuildDetail are separate tables; any link between them comes from the mapping
		/// attributes on those classes, not from this context.
		/// </summary>
		public System.Data.Linq.Table<Build> Builds
		{
			get
			{
				return this.GetTable<Build>();
			}
		}
		
		public System.Data.Linq.Table<BuildDetail> BuildDetails
		{
			get
			{
				return this.GetTable<BuildDetail>();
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
		
		/// <summary>
		/// IODetail and IOStock, like OrderDetail and OrderStock below, are exposed as independent
		/// tables; the context adds no join or ordering between them.
		/// </summary>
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
		
		public System.Data.Linq.Table<RequireChangeDetail> RequireChangeDetails
		{
			get
			{
				return this.GetTable<RequireChangeDetail>();
			}
		}
		
		/// <summary>
		/// Last table property. Adding an entity means adding a property of this same shape, and
		/// the entity class must carry mapping attributes that AttributeMappingSource can read.
		/// </summary>
		public System.Data.Linq.Table<RequireChangeStock> RequireChangeStocks
		{
			get
			{
				return this.GetTable<RequireChangeStock>();
			}
		}
	}
}
#pragma warning restore 1591
