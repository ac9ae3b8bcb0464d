// Stand-in for LLBLGen Pro's LinqSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace SD.LLBLGen.Pro.LinqSupportClasses
{
	/// <summary>The generated LinqMetaData: a queryable per entity type.</summary>
	public interface ILinqMetaData
	{
		IDataSource GetQueryableForEntity(int typeOfEntity);
	}

	/// <summary>A queryable over the entities of one type.</summary>
	public interface IDataSource : IQueryable
	{
		IDataAccessAdapter AdapterToUse { get; }
	}

	/// <summary>Queryable over the entities of type <typeparamref name="TEntity"/> the adapter fetches. Queries are run over the fetched
	/// entities in memory, when they are enumerated or executed.</summary>
	public class DataSource2<TEntity> : IOrderedQueryable<TEntity>, IDataSource
		where TEntity : class, IEntity2
	{
		private readonly IDataAccessAdapter _adapterToUse;
		private readonly IElementCreator2 _elementCreator;
		private readonly QueryProvider _provider;

		public DataSource2(IDataAccessAdapter adapterToUse, IElementCreator2 elementCreator, FunctionMappingStore customFunctionMappings, Context contextToUse)
		{
			_adapterToUse = adapterToUse;
			_elementCreator = elementCreator;
			CustomFunctionMappings = customFunctionMappings;
			ContextToUse = contextToUse;
			_provider = new QueryProvider();
		}

		public IDataAccessAdapter AdapterToUse { get { return _adapterToUse; } }
		public FunctionMappingStore CustomFunctionMappings { get; private set; }
		public Context ContextToUse { get; private set; }

		public Type ElementType { get { return typeof(TEntity); } }
		public Expression Expression { get { return Expression.Constant(this); } }
		public IQueryProvider Provider { get { return _provider; } }

		public IEnumerator<TEntity> GetEnumerator()
		{
			return Fetch().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>The entities of this type the adapter gives.</summary>
		internal IList<TEntity> Fetch()
		{
			if(_adapterToUse == null)
			{
				throw new InvalidOperationException("No adapter is set to fetch " + typeof(TEntity).Name + " entities with.");
			}
			IEntityFactory2 factory = (_elementCreator == null) ? null : _elementCreator.GetFactory(typeof(TEntity));
			IEntityCollection2 collection = (factory != null) ? factory.CreateEntityCollection() : new FetchCollection(factory);
			if(ContextToUse != null)
			{
				collection.ActiveContext = ContextToUse;
			}
			_adapterToUse.FetchEntityCollection(collection, null);
			return collection.Cast<TEntity>().ToList();
		}

		internal IQueryable FetchAsQueryable()
		{
			return Fetch().AsQueryable();
		}

		[Serializable]
		private sealed class FetchCollection : EntityCollectionBase2<EntityBase2>
		{
			public FetchCollection(IEntityFactory2 factory)
				: base(factory)
			{
			}
		}
	}

	/// <summary>Runs queries built on DataSource2 roots over the entities the roots fetch.</summary>
	internal sealed class QueryProvider : IQueryProvider
	{
		public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
		{
			return new Query<TElement>(this, expression);
		}

		public IQueryable CreateQuery(Expression expression)
		{
			Type elementType = GetElementType(expression.Type);
			return (IQueryable)Activator.CreateInstance(typeof(Query<>).MakeGenericType(elementType), this, expression);
		}

		public TResult Execute<TResult>(Expression expression)
		{
			return (TResult)Execute(expression);
		}

		public object Execute(Expression expression)
		{
			Expression rewritten = new RootReplacer().Visit(expression);
			return Expression.Lambda(rewritten).Compile().DynamicInvoke();
		}

		private static Type GetElementType(Type sequenceType)
		{
			Type enumerable = sequenceType.IsGenericType && (sequenceType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				? sequenceType
				: sequenceType.GetInterfaces().FirstOrDefault(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IEnumerable<>)));
			return (enumerable == null) ? sequenceType : enumerable.GetGenericArguments()[0];
		}

		/// <summary>Puts the fetched entities in place of each DataSource2 root.</summary>
		private sealed class RootReplacer : ExpressionVisitor
		{
			protected override Expression VisitConstant(ConstantExpression node)
			{
				IDataSource source = node.Value as IDataSource;
				if(source == null)
				{
					return base.VisitConstant(node);
				}
				IQueryable fetched = (IQueryable)source.GetType().GetMethod("FetchAsQueryable", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(source, null);
				return Expression.Constant(fetched, typeof(IQueryable<>).MakeGenericType(source.ElementType));
			}
		}
	}

	/// <summary>A query built on a DataSource2 root.</summary>
	internal sealed class Query<T> : IOrderedQueryable<T>
	{
		private readonly QueryProvider _provider;
		private readonly Expression _expression;

		public Query(QueryProvider provider, Expression expression)
		{
			_provider = provider;
			_expression = expression;
		}

		public Type ElementType { get { return typeof(T); } }
		public Expression Expression { get { return _expression; } }
		public IQueryProvider Provider { get { return _provider; } }

		public IEnumerator<T> GetEnumerator()
		{
			return _provider.Execute<IEnumerable<T>>(_expression).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Query extensions.</summary>
	public static class QueryExtensionMethods
	{
		/// <summary>Fetches only the fields given (and the key fields). The entities are queried whole here, so the query is returned as it is.</summary>
		public static IQueryable<TSource> IncludeFields<TSource>(this IQueryable<TSource> source, params Expression<Func<TSource, object>>[] fieldsToInclude)
		{
			if(source == null)
			{
				throw new ArgumentNullException("source");
			}
			return source;
		}
	}
}
