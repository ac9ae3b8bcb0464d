/*
 * LINQ to SQL data context for the database named SyvaFenStock, exposing typed tables for builds,
 * build details, customer payments and sync logs. Every constructor passes a connection and a
 * mapping source to DataContext, then calls the OnCreated hook.
 */
namespace CommitData2Server.Data {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using WelviNix;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="SyvaFenStock")]
	public partial class POS2ServerDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared by the constructors that take no mapping source; it reads table and column
		/// mappings from attributes on the entity classes.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hook: if no other part of the class implements it, calls to it are removed at
		/// compile time.
		/// </summary>
		partial void OnCreated();
		#endregion
		
		/// <summary>
		/// Connects with the connection string from application settings.
		/// </summary>
		public POS2ServerDataContext() : 
				base(global::CommitData2Server.Properties.Settings.Default.SyvaFenStockConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public POS2ServerDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public POS2ServerDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public POS2ServerDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public POS2ServerDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Each table property calls GetTable on every access; queries against the table run only
		/// when enumerated or submitted.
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
		
		public System.Data.Linq.Table<CustomerPayment> CustomerPayments
		{
			get
			{
				return this.GetTable<CustomerPayment>();
			}
		}
		
		public System.Data.Linq.Table<Log4SyncServer> Log4SyncServers
		{
			get
			{
				return this.GetTable<Log4SyncServer>();
			}
		}
	}
}
