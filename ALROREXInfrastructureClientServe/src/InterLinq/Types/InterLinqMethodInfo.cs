using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	/// <summary>
	/// A method; a generic method keeps the type arguments it was called with.
	/// </summary>
	[Serializable]
	[DataContract]
	public class InterLinqMethodInfo : InterLinqMethodBase
	{
		InterLinqType m_returnType;
		bool m_isGeneric;
		List<InterLinqType> m_genericArguments;

		public override MemberTypes MemberType
		{
			get { return MemberTypes.Method; }
		}

		[DataMember]
		public InterLinqType ReturnType
		{
			get { return m_returnType; }
			set { m_returnType = value; }
		}

		[DataMember]
		public bool IsGeneric
		{
			get { return m_isGeneric; }
			set { m_isGeneric = value; }
		}

		[DataMember]
		public List<InterLinqType> GenericArguments
		{
			get { return m_genericArguments; }
			set { m_genericArguments = value; }
		}

		public InterLinqMethodInfo()
		{
		}

		public InterLinqMethodInfo(MethodInfo methodInfo)
		{
			Initialize(methodInfo);
		}

		public override void Initialize(MemberInfo memberInfo)
		{
			base.Initialize(memberInfo);

			MethodInfo mi = (MethodInfo)memberInfo;
			m_returnType = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(mi.ReturnType);
			// A closed generic method also reports IsGenericMethod, and its GetGenericArguments
			// gives the actual type arguments, which are stored here.
			m_isGeneric = mi.IsGenericMethod;
			// A non-generic method gets an empty list rather than null, so Equals and GetHashCode
			// can enumerate it.
			m_genericArguments = mi.IsGenericMethod
				? mi.GetGenericArguments().Select(t => InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(t)).ToList()
				: new List<InterLinqType>();
		}

		/// <summary>
		/// Finds the method by name and parameter types; a generic method is closed over its type
		/// arguments first, so overloads that differ only in generic parameters are told apart.
		/// </summary>
		/// <exception cref="MissingMethodException">The declaring type has no such method.</exception>
		public override MemberInfo GetClrVersion()
		{
			InterLinqTypeSystem tsi = InterLinqTypeSystem.Instance;
			lock (tsi)
			{
				if (tsi.IsInterLinqMemberInfoRegistered(this))
					return tsi.GetClrVersion<MethodInfo>(this);

				Type declaringType = DeclaringType.GetClrVersion();
				Type[] parameterTypes = GetClrParameterTypes();
				MethodInfo mi;
				// The parameter types of a generic method depend on its type arguments, so
				// GetMethod cannot find the open definition by them. Each candidate is closed
				// first and then compared.
				if (m_isGeneric)
				{
					Type[] genericArguments = m_genericArguments.Select(t => t.GetClrVersion()).ToArray();
					// Candidates are filtered by name and arity. The first closed method whose
					// parameters match, in reflection order, wins.
					mi = declaringType.GetMethods(AllMembers)
						.Where(m => m.Name == Name && m.IsGenericMethodDefinition && m.GetGenericArguments().Length == genericArguments.Length)
						.Select(m => MakeGenericMethodOrNull(m, genericArguments))
						.FirstOrDefault(m => m != null && HasParameterTypes(m, parameterTypes));
				}
				else
					mi = declaringType.GetMethod(Name, AllMembers, null, parameterTypes, null);

				if (mi == null)
					throw new MissingMethodException(declaringType.FullName, Name);

				tsi.SetClrVersion(this, mi);
				return mi;
			}
		}

		/// <summary>
		/// Returns null instead of throwing, so the query above can skip overloads whose
		/// constraints the arguments break.
		/// </summary>
		private static MethodInfo MakeGenericMethodOrNull(MethodInfo definition, Type[] genericArguments)
		{
			try
			{
				return definition.MakeGenericMethod(genericArguments);
			}
			catch (ArgumentException)
			{
				// the type arguments break this overload's constraints
				return null;
			}
		}

		public override bool Equals(object obj)
		{
			// Generic arguments count too, so two closings of one generic method are distinct keys
			// in the type system cache.
			return base.Equals(obj) && m_genericArguments.SequenceEqual(((InterLinqMethodInfo)obj).m_genericArguments);
		}

		public override int GetHashCode()
		{
			return m_genericArguments.Aggregate(base.GetHashCode(), (hash, t) => hash * 31 + t.GetHashCode());
		}
	}
}
