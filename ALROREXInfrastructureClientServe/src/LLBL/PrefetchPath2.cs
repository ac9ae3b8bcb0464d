using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen;

namespace ALROREX.Infrastructure.ClientServerLib.LLBL
{
	/// <summary>
	/// A prefetch path rooted at entities of TEntity.
	/// </summary>
	public class PrefetchPath2<TEntity> : PrefetchPath2 where TEntity : EntityBase2
	{
		public PrefetchPath2()
			: base(EntityType<TEntity>.Instance.nEntityType)
		{
		}

		/// <summary>
		/// The path by the names of its steps, in the form that can go over WCF.
		/// </summary>
		public SerializablePrefetchPath2<TEntity> ToSerializable()
		{
			return new SerializablePrefetchPath2<TEntity>(ToSerializableElements(this));
		}

		private static List<SerializablePrefetchPathElement2> ToSerializableElements(IPrefetchPath2 path)
		{
			return path.Cast<IPrefetchPathElement2>()
				.Select(e => new SerializablePrefetchPathElement2(e.PropertyName, ToSerializableElements(e.SubPath)))
				.ToList();
		}
	}
}
