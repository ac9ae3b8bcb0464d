using System.Linq;
using System.Linq.Expressions;


using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;

using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.RelationClasses;

namespace ALROREX.Infrastructure.LogDAL.Linq
{
	/// <summary>Meta-data class for linq support on entity model 'LogDAL'</summary>
	public partial class LinqMetaData: ILinqMetaData
	{
		#region Class Member Declarations
		private IDataAccessAdapter _adapterToUse;
		private FunctionMappingStore _customFunctionMappings;
		/// <summary>
		/// This context is never set in a constructor, so it stays null until ContextToUse is
		/// assigned.
		/// </summary>
		private Context _contextToUse;
		#endregion
		
		/// <summary>CTor</summary>
		public LinqMetaData()
			: this(null, null)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="adapterToUse">adapter to use for the queries executed by the IQueryable queries executed using this meta-data</param>
		public LinqMetaData(IDataAccessAdapter adapterToUse)
			: this(adapterToUse, null)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="adapterToUse">adapter to use for the queries executed by the IQueryable queries executed using this meta-data</param>
		/// <param name="customFunctionMappings">custom function mappings to use. These take higher precedence than the ones in the DQE to use.</param>
		public LinqMetaData(IDataAccessAdapter adapterToUse, FunctionMappingStore customFunctionMappings)
		{
			// Both values may be null, which is what the parameterless constructor passes for
			// each.
			_adapterToUse = adapterToUse;
			_customFunctionMappings = customFunctionMappings;
		}		
		
		/// <summary>Base implementation of ILinqMetaData.GetQueryableForEntity</summary>
		/// <param name="typeOfEntity">type of entity to get queryable for</param>
		/// <returns></returns>
		public IDataSource GetQueryableForEntity(int typeOfEntity)
		{
			IDataSource toReturn = null;
			// The int is cast straight to EntityType, so a value with no matching case falls
			// through to null.
			switch((EntityType)typeOfEntity)
			{
				case EntityType.LogCategoryEntity:
					toReturn = this.LogCategory;
					break;
				case EntityType.LogEntryEntity:
					toReturn = this.LogEntry;
					break;
				default:
					// Callers get null for an unknown entity type rather than an exception.
					toReturn = null;
					break;
			}
			return toReturn;
		}
		
		#region Class Property Declarations
		/// <summary>Meta-data method for Linq support. Will return an IQueryable.</summary>
		public DataSource2<LogCategoryEntity> LogCategory
		{
			get
			{
				// A new data source is created on every read, taking the adapter, mappings and
				// context as they are at that moment. Changing those properties later does not
				// affect data sources already handed out.
				return new DataSource2<LogCategoryEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}

		/// <summary>Meta-data method for Linq support. Will return an IQueryable.</summary>
		public DataSource2<LogEntryEntity> LogEntry
		{
			get
			{
				// Same as LogCategory: the current adapter, mappings and context are captured each
				// time the property is read.
				return new DataSource2<LogEntryEntity>(_adapterToUse, new ElementCreator(), _customFunctionMappings, _contextToUse);
			}
		}
		
		/// <summary>The DataAccessAdapter instance to use.</summary>
		public IDataAccessAdapter AdapterToUse
		{
			get { return _adapterToUse; }
			set { _adapterToUse = value; }
		}
		
		/// <summary>The custom function mappings to use. These take higher precedence than the ones in the DQE to use.</summary>
		public FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings; }
			set { _customFunctionMappings = value; }
		}
		
		/// <summary>The Context instance to use. May be null</summary>
		public Context ContextToUse
		{
			get { return _contextToUse; }
			set { _contextToUse = value; }
		}
		#endregion
	}
}
