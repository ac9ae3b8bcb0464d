using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.LogDAL.EntityClasses
{
	/// <summary>
	/// Base class for all entity classes in this namespace.
	/// </summary>
	[Serializable()]
	public abstract class CommonEntityBase : EntityBase2
	{
		/// <summary>
		/// CTor
		/// </summary>
		public CommonEntityBase() 
			: base()
		{
		}


		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="name">Mandatory name parameter</param>
		public CommonEntityBase(string name) : base(name)
		{
		}


		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected CommonEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
