///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;


using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.LogDAL.RelationClasses;
using ALROREX.Infrastructure.LogDAL;

namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>
	/// Collection which holds Entity objects of type 'EntityClass'
	/// </summary>
	/// <typeparam name="TEntity">The type of the entity this collection is for.</typeparam>
	[Serializable()]
	public class EntityCollection<TEntity> : EntityCollectionBase2<TEntity>
		where TEntity : EntityBase2, IEntity2
	{
		/// <summary>CTor</summary>
		public EntityCollection() : base((IEntityFactory2)null) 
		{
		}
		
		/// <summary> CTor</summary>
		/// <param name="entityFactoryToUse"> The IEntityFactory2 instance to use when creating new entity objects</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="initialContents">initialContents to add to this collection</param>
		public EntityCollection(IList<TEntity> initialContents) : base(initialContents)
		{
		}

		/// <summary> CTor, for deserialization.</summary>
		/// <param name="info">serialization info</param>
		/// <param name="context">streaming context</param>
		protected EntityCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
