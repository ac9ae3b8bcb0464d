using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.ClientServerLib.LLBL
{
	/// <summary>
	/// Fields of TEntity to exclude from (or, with ExcludeContainedFields false, the only ones to
	/// include in) a fetch.
	/// </summary>
	public class ExcludeIncludeFieldsList<TEntity> : ExcludeIncludeFieldsList where TEntity : EntityBase2
	{
		public ExcludeIncludeFieldsList()
		{
		}

		public ExcludeIncludeFieldsList(bool excludeContainedFields)
			: base(excludeContainedFields)
		{
		}

		/// <summary>
		/// The fields the selections name (entity => entity.SomeField), as copies of TEntity's field
		/// info.
		/// </summary>
		public static List<IEntityFieldCore> ToIEntityFieldCoreList(params Expression<Func<TEntity, object>>[] expressionFieldSelects)
		{
			return expressionFieldSelects
				.Select(e => (IEntityFieldCore)EntityType<TEntity>.Instance.GetFieldInfoU(e))
				.ToList();
		}
	}
}
