///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;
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
	/// Collection which holds Entity objects of type 'Entity'
	/// </summary>
	[Serializable()]
	public class EntityCollection : EntityCollectionNonGeneric
	{
		/// <summary>CTor</summary>
		public EntityCollection() : base()
		{
		}

		/// <summary>CTor</summary>
		/// <param name="entityFactoryToUse">IEntityFactory2 instance to use when creating new entity objects.</param>
		public EntityCollection(IEntityFactory2 entityFactoryToUse) : base(entityFactoryToUse)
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
