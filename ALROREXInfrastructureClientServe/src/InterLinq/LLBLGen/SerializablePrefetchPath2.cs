using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.LLBL;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen
{
	/// <summary>
	/// A prefetch path as the names of its steps; the receiving side builds the path again from the
	/// entities' own prefetch path properties.
	/// </summary>
	[DataContract]
	public sealed class SerializablePrefetchPath2<TEntity> where TEntity : EntityBase2
	{
		[DataMember]
		private List<SerializablePrefetchPathElement2> elements;

		public SerializablePrefetchPath2(List<SerializablePrefetchPathElement2> elements)
		{
			this.elements = elements;
		}

		/// <exception cref="ArgumentOutOfRangeException">A step names no prefetch path of its entity.</exception>
		public PrefetchPath2<TEntity> ToPrefetchPath2()
		{
			var path = new PrefetchPath2<TEntity>();
			AddElements(path, typeof(TEntity), elements);
			return path;
		}

		private static void AddElements(IPrefetchPath2 path, Type entityType, List<SerializablePrefetchPathElement2> elements)
		{
			// elements must not be null.
			foreach (var element in elements)
			{
				// EntityType<> is generic, so with a Type known only at run time, Instance and
				// SafeGetPrefetchPathU are reached through reflection.
				var entityMeta = typeof(EntityType<>).MakeGenericType(entityType).GetField("Instance").GetValue(null);
				var pathElement = (IPrefetchPathElement2)entityMeta.GetType().GetMethod("SafeGetPrefetchPathU")
					.Invoke(entityMeta, new object[] { element.PropertyName });
				// A wrong name is detected only when the receiving side rebuilds the path.
				if (pathElement == null)
					throw new ArgumentOutOfRangeException(string.Format("Entity type [{0}] does not have an prefetch path name [{1}]", entityType.Name, element.PropertyName));

				path.Add(pathElement);
				// SubPath must never be null. Use an empty list for a leaf; that is what ends the
				// recursion.
				if (element.SubPath.Count > 0)
					AddElements(pathElement.SubPath, pathElement.EntityFactoryToUse.Create().GetType(), element.SubPath);
			}
		}
	}

	[DataContract]
	public sealed class SerializablePrefetchPathElement2
	{
		public SerializablePrefetchPathElement2(string sPropertyName, List<SerializablePrefetchPathElement2> subPath)
		{
			PropertyName = sPropertyName;
			SubPath = subPath;
		}

		[DataMember]
		public string PropertyName { get; private set; }

		[DataMember]
		public List<SerializablePrefetchPathElement2> SubPath { get; private set; }
	}
}
