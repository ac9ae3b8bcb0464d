using System;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.Register
{
	/// <summary>
	/// Something the ACL knows by id (a domain, node, verb or user). Node, verb and user infos go
	/// to the server inside admin requests, so the id is a data member.
	/// </summary>
	[DataContract]
	public abstract class AclInfoBase
	{
		[DataMember]
		protected internal int nObjectId;
	}

	[DataContract]
	public sealed class AclNodeInfo : AclInfoBase
	{
		public AclNodeInfo(int nNodeId)
		{
			nObjectId = nNodeId;
		}
	}

	[DataContract]
	public sealed class AclVerbInfo : AclInfoBase
	{
		public AclVerbInfo(int nVerbId)
		{
			nObjectId = nVerbId;
		}
	}

	[DataContract]
	public sealed class AclUserInfo : AclInfoBase
	{
		public AclUserInfo(int nUserId)
		{
			nObjectId = nUserId;
		}
	}

	/// <summary>
	/// Marks an <see cref="AclVerbInfo"/> property of a domain info with the name of the verb it
	/// stands for ("" is every verb).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class AclVerbAttribute : Attribute
	{
		public AclVerbAttribute(string sVerbName)
		{
			VerbName = sVerbName;
		}

		public string VerbName { get; private set; }
	}

	/// <summary>
	/// Names the ACL domain a domain info class describes; without it the class name is used.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class AclDomainAttribute : Attribute
	{
		public AclDomainAttribute(string sName)
		{
			Name = sName;
		}

		public string Name { get; private set; }
	}
}
