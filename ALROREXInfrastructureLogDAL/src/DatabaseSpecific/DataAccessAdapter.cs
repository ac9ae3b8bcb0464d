///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.LogDAL.DatabaseSpecific
{
	/// <summary>
	/// Data access adapter for the entities of the LogDAL project.
	/// </summary>
	public partial class DataAccessAdapter : DataAccessAdapterBase
	{
		/// <summary>CTor</summary>
		/// <param name="connectionString">The connection string to use when connecting to the database.</param>
		public DataAccessAdapter(string connectionString)
			: base(connectionString)
		{
		}
	}
}
