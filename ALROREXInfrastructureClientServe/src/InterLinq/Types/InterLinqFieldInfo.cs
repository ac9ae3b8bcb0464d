using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	[Serializable]
	[DataContract]
	public class InterLinqFieldInfo : InterLinqMemberInfo
	{
		InterLinqType m_fieldType;

		public override MemberTypes MemberType
		{
			get { return MemberTypes.Field; }
		}

		[DataMember]
		public InterLinqType FieldType
		{
			get { return m_fieldType; }
			set { m_fieldType = value; }
		}

		public InterLinqFieldInfo()
		{
		}

		public InterLinqFieldInfo(FieldInfo fieldInfo)
		{
			Initialize(fieldInfo);
		}

		public override void Initialize(MemberInfo memberInfo)
		{
			base.Initialize(memberInfo);
			// The field type is kept as a descriptor, and Equals compares it, so two fields of one
			// name but different types stay distinct.
			m_fieldType = InterLinqTypeSystem.Instance.GetInterLinqVersionOf<InterLinqType>(((FieldInfo)memberInfo).FieldType);
		}

		public override MemberInfo GetClrVersion()
		{
			InterLinqTypeSystem tsi = InterLinqTypeSystem.Instance;
			lock (tsi)
			{
				if (tsi.IsInterLinqMemberInfoRegistered(this))
					return tsi.GetClrVersion<FieldInfo>(this);

				// Static fields match too. The name alone picks the field, since fields have no
				// overloads.
				FieldInfo fi = DeclaringType.GetClrVersion().GetField(Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				tsi.SetClrVersion(this, fi);
				return fi;
			}
		}

		public override bool Equals(object obj)
		{
			// base.Equals already requires the exact same runtime type, and && stops early, so the
			// cast is only reached when it cannot fail.
			return base.Equals(obj) && Equals(m_fieldType, ((InterLinqFieldInfo)obj).m_fieldType);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ EqualityComparer<InterLinqType>.Default.GetHashCode(m_fieldType);
		}
	}
}
