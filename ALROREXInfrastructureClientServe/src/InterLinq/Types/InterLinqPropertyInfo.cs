/*
 * Describes a reflected property in serializable form, adding the property's type to the member
 * data kept by its base. Initialize records that type through the shared InterLinqTypeSystem.
 * GetClrVersion maps back to a real PropertyInfo by looking up Name on the resolved declaring
 * type, then registers the pair so later calls reuse it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	[Serializable]
	[DataContract]
	public class InterLinqPropertyInfo : InterLinqMemberInfo
	{
		InterLinqType m_propertyType;

		public override MemberTypes MemberType
		{
			get
			{
				return MemberTypes.Property;
			}
		}

		[DataMember]
		public InterLinqType PropertyType
		{
			get
			{
				return m_propertyType;
			}
			set
			{
				m_propertyType = value;
			}
		}


		public InterLinqPropertyInfo()
		{
		}

		public InterLinqPropertyInfo(PropertyInfo fieldInfo)
		{
			Initialize(fieldInfo);
		}

		public override void  Initialize(MemberInfo memberInfo)
		{
			base.Initialize(memberInfo);

			PropertyInfo pi = memberInfo as PropertyInfo;
			m_propertyType = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(pi.PropertyType);
		}

		public override MemberInfo GetClrVersion()
		{
			InterLinqTypeSystem tsi = InterLinqTypeSystem.Instance;

			// Locks the type-system singleton so that the registration check and SetClrVersion
			// happen as one step for concurrent callers.
			lock(tsi)
			{
				if (tsi.IsInterLinqMemberInfoRegistered(this))
				{
					return tsi.GetClrVersion<PropertyInfo>(this);
				}

				Type declaringType = DeclaringType.GetClrVersion();
				PropertyInfo pi = declaringType.GetProperty(Name);

				tsi.SetClrVersion(this, pi);

				return pi;
			}
		}

		public override bool Equals(object obj)
		{
			if (null == obj || GetType() != obj.GetType())
			{
				return false;
			}
			if (!base.Equals(obj))
			{
				return false;
			}
			else
			{
				InterLinqPropertyInfo other = (InterLinqPropertyInfo)obj;
				return (m_propertyType.Equals(other.m_propertyType));
			}
		}
		/// <summary>
		/// Mixes a fixed seed, the property type's hash and the base hash by XOR, in line with
		/// Equals, which compares both parts.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = -1141188190;
			hash ^= EqualityComparer<InterLinqType>.Default.GetHashCode(m_propertyType);

			return hash ^ base.GetHashCode();
		}
	}
}
