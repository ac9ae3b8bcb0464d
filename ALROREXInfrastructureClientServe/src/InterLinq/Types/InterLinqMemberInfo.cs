using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	/// <summary>
	/// A member (property, field, method, constructor) as it travels with a serializable
	/// expression: its name and declaring type; subclasses add what finds it again.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class InterLinqMemberInfo
	{
		string m_name;
		InterLinqType m_declaringType;

		public abstract MemberTypes MemberType { get; }

		[DataMember]
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		[DataMember]
		public InterLinqType DeclaringType
		{
			get { return m_declaringType; }
			set { m_declaringType = value; }
		}

		public virtual void Initialize(MemberInfo memberInfo)
		{
			m_name = memberInfo.Name;
			// The declaring type comes from the shared type system, so equal CLR types yield the
			// one cached InterLinqType.
			m_declaringType = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(memberInfo.DeclaringType);
		}

		public abstract MemberInfo GetClrVersion();

		public override bool Equals(object obj)
		{
			// An exact type match rather than "is": a field and a property with the same name and
			// declaring type never compare equal.
			if (null == obj || GetType() != obj.GetType())
				return false;

			InterLinqMemberInfo other = (InterLinqMemberInfo)obj;
			return m_name == other.m_name && Equals(m_declaringType, other.m_declaringType);
		}

		public override int GetHashCode()
		{
			// The default comparers give 0 for null, so a descriptor with no name or no declaring
			// type still hashes.
			int hash = 1787314211;
			hash ^= EqualityComparer<string>.Default.GetHashCode(m_name);
			return hash ^ EqualityComparer<InterLinqType>.Default.GetHashCode(m_declaringType);
		}

		public override string ToString()
		{
			return m_name;
		}
	}
}
