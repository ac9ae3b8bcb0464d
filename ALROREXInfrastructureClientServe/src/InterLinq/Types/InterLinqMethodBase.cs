using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	/// <summary>
	/// Common part of methods and constructors: the parameter types pick the overload.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class InterLinqMethodBase : InterLinqMemberInfo
	{
		List<InterLinqType> m_parameterTypes;

		/// <summary>
		/// Covers static and non-public methods. Constructors use their own flags.
		/// </summary>
		protected const BindingFlags AllMembers = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		[DataMember]
		public List<InterLinqType> ParameterTypes
		{
			get { return m_parameterTypes; }
			set { m_parameterTypes = value; }
		}

		public override void Initialize(MemberInfo memberInfo)
		{
			base.Initialize(memberInfo);
			// Parameter order is kept because it decides the overload.
			m_parameterTypes = ((MethodBase)memberInfo).GetParameters()
				.Select(p => InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(p.ParameterType))
				.ToList();
		}

		protected Type[] GetClrParameterTypes()
		{
			// Each type goes through InterLinqType.GetClrVersion, so a type that cannot be found
			// throws TypeLoadException here.
			return m_parameterTypes.Select(t => t.GetClrVersion()).ToArray();
		}

		protected static bool HasParameterTypes(MethodBase method, Type[] parameterTypes)
		{
			// An exact, ordered match. An empty array matches only a method without parameters.
			return method.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameterTypes);
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj) && m_parameterTypes.SequenceEqual(((InterLinqMethodBase)obj).m_parameterTypes);
		}

		public override int GetHashCode()
		{
			// The hash depends on order. For example, base 7 with parameter hashes 2 and 3 gives
			// (7*31+2)*31+3 = 6792. Overflow wraps in the default unchecked context.
			return m_parameterTypes.Aggregate(base.GetHashCode(), (hash, t) => hash * 31 + t.GetHashCode());
		}
	}
}
