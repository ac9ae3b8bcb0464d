/*
 * Connects to the OL database through LINQ to SQL: CheckStocks queries and saves CheckStock rows,
 * and sp_CheckStockCreateData runs a stored procedure and returns its rows. The mapping comes from
 * attributes on the entity and on the procedure method, read through one shared mapping source.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Reflection;
using System.Linq.Expressions;
using System;

namespace SupermartCheckStock.Datas
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="OL")]
	public class CheckStockDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Built once for the class; the constructors without a mapping argument reuse it, so the
		/// attribute metadata is read once.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Uses the OLConnectionString application setting.
		/// </summary>
		public CheckStockDataContext() : 
				base(SupermartCheckStock.Properties.Settings.Default.OLConnectionString, mappingSource)
		{
		}
		
		public CheckStockDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public CheckStockDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public CheckStockDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public CheckStockDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		

        
        /// <summary>
        /// Each access returns the context's table; queries built on it run when enumerated, and
        /// changes to its tracked rows are written by SubmitChanges.
        /// </summary>
        public System.Data.Linq.Table<CheckStock> CheckStocks
		{
			get
			{
				return this.GetTable<CheckStock>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CheckStockCreateData")]
		public ISingleResult<sp_CheckStockCreateDataResult> sp_CheckStockCreateData([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nStockId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nGrpMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTypeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nTradeMaterialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sMaterialCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> nSupplierId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> sMaterialType)
		{
			// ExecuteMethodCall reads the Function and Parameter attributes of this very method,
			// so the arguments must stay in the declared order; null arguments go to the procedure
			// as NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate, nStockId, nGrpMaterialId, nTypeMaterialId, nTradeMaterialId, sMaterialCode, nSupplierId, sMaterialType);
			// The result can be enumerated only once; copy it, for example with ToList, to reuse
			// the rows.
			return ((ISingleResult<sp_CheckStockCreateDataResult>)(result.ReturnValue));
		}
	}
}
