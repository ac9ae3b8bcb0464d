using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	[Serializable]
	[DataContract]
	public class InterLinqConstructorInfo : InterLinqMethodBase
	{
		public override MemberTypes MemberType
		{
			get { return MemberTypes.Constructor; }
		}

		public InterLinqConstructorInfo()
		{
		}

		public InterLinqConstructorInfo(ConstructorInfo constructorInfo)
		{
			Initialize(constructorInfo);
		}

		/// <exception cref="MissingMethodException">The declaring type has no such constructor.</exception>
		public override MemberInfo GetClrVersion()
		{
			InterLinqTypeSystem tsi = InterLinqTypeSystem.Instance;
			// The lock covers the cache check, the reflection lookup and SetClrVersion, so threads
			// resolving equal descriptors register one result. The type system locks the same
			// instance, and Monitor locks are reentrant.
			lock (tsi)
			{
				if (tsi.IsInterLinqMemberInfoRegistered(this))
					return tsi.GetClrVersion<ConstructorInfo>(this);

				Type declaringType = DeclaringType.GetClrVersion();
				// Without BindingFlags.Static only instance constructors match, so a static
				// constructor is never returned.
				ConstructorInfo ci = declaringType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, GetClrParameterTypes(), null);
				if (ci == null)
					throw new MissingMethodException(declaringType.FullName, Name);

				tsi.SetClrVersion(this, ci);
				return ci;
			}
		}
	}
}
