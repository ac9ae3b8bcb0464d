/*
 * Holds per-entity-type metadata for generated entity classes, computed once in a static
 * constructor from a throwaway instance and exposed through the Instance singleton. It caches the
 * entity's fields by name and position, finds read-only byte-array timestamp fields, maps
 * prefetch-path names to the static properties that produce them, and records an int primary key
 * when one exists. The other methods turn field names, indexes or selector lambdas into field
 * objects, member-access lambdas or prefetch paths. They also build equality predicates on int or
 * int? id properties.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Reflection;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.Interface;


namespace ALROREX.Infrastructure.ClientServerLib.LLBL
{
	public class EntityType<TEntity> where TEntity : EntityBase2
	{
		/// <summary>
		/// Set once by the static constructor, so every caller of this entity type shares the
		/// metadata below.
		/// </summary>
		public static readonly EntityType<TEntity> Instance;

		public readonly int nEntityType;
		/// <summary>
		/// Fields in the order returned by entity.Fields. The int overloads below index this array
		/// by position.
		/// </summary>
		public readonly IEntityField2[] fields;
		public readonly int? nIntPrimaryKeyIndex;
		public readonly string sPrimaryKeyName;
		/// <summary>
		/// Null rather than empty when the entity has no timestamp field.
		/// </summary>
		public readonly int[] TimestampFieldIndexes;

		internal readonly Dictionary<string, IEntityField2> hashNameToField
			= new Dictionary<string, IEntityField2>();
		internal readonly Dictionary<string, PropertyInfo> hashNameToPrefetchPathProperty
			= new Dictionary<string, PropertyInfo>();
		
		/// <summary>
		/// Cached reflection handles that BuildIntIDFilterExpression uses to read HasValue and
		/// Value of an int? property.
		/// </summary>
		private static PropertyInfo piNullableIntValue
			= typeof(Nullable<int>).GetProperty("Value");

		private static PropertyInfo piNullableIntHasValue
			= typeof(Nullable<int>).GetProperty("HasValue");

		public readonly bool bIsAutoId
			= false;

		static EntityType()
		{
			// TEntity needs a public parameterless constructor. If creation fails, the static
			// constructor throws and the type cannot be used afterwards.
			TEntity entity = Activator.CreateInstance<TEntity>();
			Instance = new EntityType<TEntity>(entity.LLBLGenProEntityTypeValue, entity);
		}

		private EntityType(int nEntityType, TEntity entity)
		{
			List<int> timestampIndexes = new List<int>();
			IEntityField2[] fields
				= entity.Fields.Cast<IEntityField2>().ToArray();

			this.nEntityType = nEntityType;
			this.fields = fields;

			foreach (IEntityField2 field in fields)
			{
				hashNameToField[field.Name] = field;
				// Any read-only byte[] field is treated as a timestamp. The assert only warns in
				// debug builds when the name is not Timestamp, compared case-insensitively.
				if ((field.DataType == typeof (Byte[])) && field.IsReadOnly)
				{
					Debug.Assert(string.Compare(field.Name, "Timestamp", true) == 0, string.Format("EntityType<{0}> detect timestamp field {1}, when expecting Name=Timestamp", typeof(TEntity).Name, field.Name));
					timestampIndexes.Add(field.FieldIndex);
				}
			}

			TimestampFieldIndexes = timestampIndexes.Any() ? timestampIndexes.ToArray() : null;
			
			// Public static properties, inherited ones included, whose type implements
			// IPrefetchPathElementCore.
			var pathProperties
				= typeof (TEntity).GetProperties(BindingFlags.Static | BindingFlags.FlattenHierarchy | BindingFlags.Public)
				.Where(pi => typeof(IPrefetchPathElementCore).IsAssignableFrom(pi.PropertyType))
				.ToList();

			foreach (PropertyInfo pi in pathProperties)
			{
				// Each property is read once here only to learn its PropertyName, which becomes
				// the key. Add throws if two properties report the same name.
				IPrefetchPathElementCore path = (IPrefetchPathElementCore)pi.GetValue(null, null);
				hashNameToPrefetchPathProperty.Add(path.PropertyName, pi);
			}

			// When no int primary key is found, nIntPrimaryKeyIndex and sPrimaryKeyName stay null
			// and bIsAutoId stays false. Otherwise, bIsAutoId mirrors whether the key field is
			// read-only.
			IEntityField2 primaryKey = entity.SafeGetIntPrimaryKey();

			if (null != primaryKey)
			{
				this.nIntPrimaryKeyIndex = primaryKey.FieldIndex;
				this.sPrimaryKeyName = primaryKey.Name;
				this.bIsAutoId = primaryKey.IsReadOnly;
			}
		}				

		#region "Obtain Expression with Untyped Mapping"

		/// <summary>
		/// Throws KeyNotFoundException for an unmapped name.
		/// </summary>
		public Expression<Func<TEntity, object>> GetFieldExpressionU(string sFieldName)
		{
			return GetFieldExpressionU(hashNameToField[sFieldName]);
		}

		public Expression<Func<TEntity, object>> GetFieldExpressionU(int nFieldIndex)
		{
			return GetFieldExpressionU(fields[nFieldIndex]);
		}

		/// <summary>
		/// Returns one lambda per listed field, in list order. The parameter name hides the fields
		/// member.
		/// </summary>
		public Expression<Func<TEntity, object>>[] GetIncludeExcludeFieldExpressions(ExcludeIncludeFieldsList fields)
		{
			return fields.Select( field => GetFieldExpressionU(field)).ToArray();
		}

		/// <summary>
		/// Builds x =&gt; x.Prop for the property named like the field, wrapping value-type
		/// properties in a Convert to object. An int Id gives x =&gt; Convert(x.Id), while a string
		/// Name stays x =&gt; x.Name. GetMember(...)[0] throws if no public instance property has
		/// that name.
		/// </summary>
		Expression<Func<TEntity, object>> GetFieldExpressionU(IEntityFieldCore field)
		{
			ParameterExpression param = Expression.Parameter(typeof(TEntity), "x");
			PropertyInfo pi
				= (PropertyInfo)typeof(TEntity).GetMember(field.Name, MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance)[0];

			MemberExpression me = Expression.MakeMemberAccess(param, pi);
			Expression convertToObject
				= pi.PropertyType.IsClass ? me : (Expression)Expression.MakeUnary(ExpressionType.Convert, me, typeof(object));

			return Expression.Lambda<Func<TEntity, object>>(convertToObject, param);
		}

		public LambdaExpression GetFieldExpression(string sFieldName)
		{
			return GetFieldExpression(hashNameToField[sFieldName]);
		}

		public LambdaExpression GetFieldExpression(int nFieldIndex)
		{
			return GetFieldExpression(fields[nFieldIndex]);
		}

		/// <summary>
		/// Uses the same lookup, but the body keeps the property's own type. For an int property,
		/// the result is a Func&lt;TEntity, int&gt; lambda returned as LambdaExpression.
		/// </summary>
		LambdaExpression GetFieldExpression(IEntityFieldCore field)
		{
			ParameterExpression param = Expression.Parameter(typeof(TEntity), "x");
			PropertyInfo pi
				= (PropertyInfo)typeof(TEntity).GetMember(field.Name, MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance)[0];

			MemberExpression me = Expression.MakeMemberAccess(param, pi);
		
			return Expression.Lambda(me, param);
		}

		public IPrefetchPathElementCore GetPrefetchPathToOne<TSubEntity>(Expression<Func<TEntity, TSubEntity>> expressionSubPath) where TSubEntity : EntityBase2
		{
			return GetPrefetchPath(expressionSubPath);
		}

		public IPrefetchPathElementCore GetPrefetchPathToMany<TSubEntity>(Expression<Func<TEntity, CollectionCore<TSubEntity>>> expressionSubPath) where TSubEntity : EntityBase2
		{
			return GetPrefetchPath(expressionSubPath);
		}

		/// <summary>
		/// The selector must be a direct property access on its parameter, such as e =&gt;
		/// e.Orders. The member name must equal a path's PropertyName, or the dictionary throws
		/// KeyNotFoundException. The static property is read again to return the path.
		/// </summary>
		internal IPrefetchPathElementCore GetPrefetchPath(LambdaExpression expressionSubPath)
		{
			Debug.Assert(expressionSubPath.Body is MemberExpression, "GetPrefetchPathToOne/Many must be used in format entity => entity.SomeEntity(ies)");

			MemberExpression me = (MemberExpression)expressionSubPath.Body;

			Debug.Assert((me.Expression == expressionSubPath.Parameters[0]) && (me.Member.MemberType == MemberTypes.Property), "GetPrefetchPathToOne/Many must be used in format entity => entity.SomeEntity(ies)");

			return
				(IPrefetchPathElementCore)hashNameToPrefetchPathProperty[me.Member.Name].GetValue(null, null);
		}

		/// <summary>
		/// Resolves the selector to a name with GetPropertyNameU and turns a missing path into an
		/// ArgumentOutOfRangeException that names the entity and the path.
		/// </summary>
		public IPrefetchPathElementCore GetPrefetchPathU(Expression<Func<TEntity, object>> expressionSubPath)
		{
			string sMappedName = expressionSubPath.GetPropertyNameU();

			IPrefetchPathElementCore prefetchPath = SafeGetPrefetchPathU(sMappedName);

			if (null == prefetchPath)
				throw new ArgumentOutOfRangeException(string.Format("Entity type [{0}] does not have an prefetch path name [{1}]", typeof(TEntity).Name, expressionSubPath.GetPropertyNameU()));

			return prefetchPath;
		}

		/// <summary>
		/// Returns null instead of throwing when no path has that name.
		/// </summary>
		public IPrefetchPathElementCore SafeGetPrefetchPathU(string sMappedName)
		{
			PropertyInfo pi;

			return hashNameToPrefetchPathProperty.TryGetValue(sMappedName, out pi)
				? (IPrefetchPathElementCore)hashNameToPrefetchPathProperty[sMappedName].GetValue(null, null)
				: null;
		}

		/// <summary>
		/// Debug builds assert that the name is mapped, while release builds throw
		/// KeyNotFoundException from the dictionary.
		/// </summary>
		internal IEntityField2 GetFieldU(Expression<Func<TEntity, object>> expressionFieldSelect)
		{
			string sMappedName = expressionFieldSelect.GetPropertyNameU();

			Debug.Assert(hashNameToField.ContainsKey(sMappedName), string.Format("GetFieldU must be used in format entity => entity.SomeField ({0}) and SomeField ({1}) must be a mapped field", expressionFieldSelect, sMappedName));

			return hashNameToField[sMappedName];
		}

		/// <summary>
		/// Hands out the result of Clone() on the cached field, cast to EntityField2, rather than
		/// the instance held by the singleton.
		/// </summary>
		public EntityField2 GetFieldInfoU(Expression<Func<TEntity, object>> expressionFieldSelect)
		{
			return (EntityField2)GetFieldU(expressionFieldSelect).Clone();
		}

		public EntityField2 GetFieldInfoU(string sFieldName)
		{
			return (EntityField2)hashNameToField[sFieldName].Clone();
		}

		/// <summary>
		/// Returns null for an unknown name instead of throwing.
		/// </summary>
		public EntityField2 SafeGetFieldInfoU(string sFieldName)
		{
			IEntityField2 field;

			return hashNameToField.TryGetValue(sFieldName, out field)
				? (EntityField2)field.Clone()
				: null;
		}

		public string GetFieldNameU(Expression<Func<TEntity, object>> expressionFieldSelect)
		{
			return GetFieldU(expressionFieldSelect).Name;
		}

		public int GetFieldIndexU(Expression<Func<TEntity, object>> expressionFieldSelect)
		{
			return GetFieldU(expressionFieldSelect).FieldIndex;
		}


		#endregion


		#region "Obtain Expression type-safe"

		public EntityField2 GetFieldInfo<TField>(Expression<Func<TEntity, TField>> expressionFieldSelect)
		{
			return (EntityField2)GetField(expressionFieldSelect).Clone();
		}

		public string GetFieldName<TField>(Expression<Func<TEntity, TField>> expressionFieldSelect)
		{
			return GetField(expressionFieldSelect).Name;
		}

		public int GetFieldIndex<TField>(Expression<Func<TEntity, TField>> expressionFieldSelect)
		{
			return GetField(expressionFieldSelect).FieldIndex;
		}

		/// <summary>
		/// Typed counterpart of GetFieldU, resolving the name with GetPropertyName instead of
		/// GetPropertyNameU.
		/// </summary>
		internal IEntityField2 GetField<TField>(Expression<Func<TEntity, TField>> expressionFieldSelect)
		{
			string sMappedName = expressionFieldSelect.GetPropertyName();

			Debug.Assert(hashNameToField.ContainsKey(sMappedName), string.Format("GetField must be used in format entity => entity.SomeField ({0}) and SomeField ({1}) must be a mapped field", expressionFieldSelect, sMappedName));

			return hashNameToField[sMappedName];
		}

		[Obsolete("Please use ExpressionExtension.GetPropertyName instead")]
		public string GetPropertyName<TPropertyType>(Expression<Func<TEntity, TPropertyType>> expressionPropertySelect)
		{
			return expressionPropertySelect.GetPropertyName();
		}

		[Obsolete("Please use ExpressionExtension.GetPropertyNameU instead")]
		public string GetPropertyNameU(Expression<Func<TEntity, object>> expressionPropertySelect)
		{
			return expressionPropertySelect.GetPropertyNameU();
		}

		#endregion
		
		/// <summary>
		/// Builds e =&gt; e.Prop == nID, where sIDProperty must name a public property. For an int?
		/// property it tests HasValue first, so with nID 5 the body is e.Prop.HasValue AndAlso
		/// e.Prop.Value == 5 and a null id never matches. Other property types only trip the debug
		/// assert before Expression.Equal is tried.
		/// </summary>
		public Expression<Func<TEntity, bool>> BuildIntIDFilterExpression(string sIDProperty, int nID)
		{
			PropertyInfo piEntityID
				= typeof(TEntity).GetProperty(sIDProperty);

			ParameterExpression param = Expression.Parameter(typeof(TEntity), "e");
			MemberExpression meEntityID = Expression.MakeMemberAccess(param, piEntityID);
			Expression conID = Expression.Constant(nID, typeof(int));

			Expression be;

			if (piEntityID.PropertyType == typeof(Nullable<int>))
			{
				MemberExpression meHasValue = Expression.MakeMemberAccess(meEntityID, piNullableIntHasValue);
				BinaryExpression beValueTest = Expression.Equal(Expression.MakeMemberAccess(meEntityID, piNullableIntValue), conID);

				be = Expression.AndAlso(meHasValue, beValueTest);
			}
			else
			{
				Debug.Assert(piEntityID.PropertyType == typeof(int), string.Format("BuildIntIDFilterExpression only support int/int? ForeignId. ForeignId={0}.{1}, Type={2}", typeof(TEntity).Name, sIDProperty, piEntityID.PropertyType.Name));

				be = Expression.Equal(meEntityID, conID);
			}
			
			return Expression.Lambda<Func<TEntity, bool>>(be, param);
		}

		public Expression<Func<TEntity, bool>> BuildPrimayFilterExpression(int nID)
		{
			// Requires an int primary key found at construction, since without one sPrimaryKeyName
			// is null.
			Debug.Assert(null != sPrimaryKeyName, string.Format("BuildPrimayFilterExpression required int primary key. Type={0}", typeof(TEntity)));

			return BuildIntIDFilterExpression(sPrimaryKeyName, nID);
		}
	}
}
