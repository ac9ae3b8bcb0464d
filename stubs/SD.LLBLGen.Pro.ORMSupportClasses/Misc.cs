// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Unit of uniquing for entities; entities and collections pass it on to what they hold.</summary>
	[Serializable]
	public class Context
	{
	}

	/// <summary>Custom mappings of .NET methods onto database functions; queries are not translated by this stand-in.</summary>
	[Serializable]
	public class FunctionMappingStore
	{
	}

	/// <summary>Audits the actions done on entities.</summary>
	public interface IAuditor
	{
	}

	/// <summary>Authorizes the actions done on entities.</summary>
	public interface IAuthorizer
	{
	}

	/// <summary>Fields to leave out of a fetch (or, with <see cref="ExcludeContainedFields"/> false, the only fields to fetch).</summary>
	[Serializable]
	public class ExcludeIncludeFieldsList : List<IEntityFieldCore>
	{
		public ExcludeIncludeFieldsList()
			: this(true)
		{
		}

		public ExcludeIncludeFieldsList(bool excludeContainedFields)
		{
			ExcludeContainedFields = excludeContainedFields;
		}

		public bool ExcludeContainedFields { get; set; }
	}
}
