using System;
using System.Linq;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	/// <summary>
	/// A CLR type as it travels with a serializable expression: kept by its assembly-qualified
	/// name and found again by that name on the other side.
	/// </summary>
	[Serializable]
	[DataContract]
	public class InterLinqType
	{
		string m_name;
		string m_assemblyQualifiedName;

		[NonSerialized]
		Type m_clrType;

		public InterLinqType()
		{
		}

		public InterLinqType(Type type)
		{
			m_name = type.Name;
			m_assemblyQualifiedName = type.AssemblyQualifiedName;
			m_clrType = type;
		}

		/// <summary>
		/// The type's short name, e.g. "String" or "List`1".
		/// </summary>
		[DataMember]
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		[DataMember]
		public string AssemblyQualifiedName
		{
			get { return m_assemblyQualifiedName; }
			set { m_assemblyQualifiedName = value; }
		}

		/// <summary>
		/// Finds the CLR type again. Assemblies already loaded are looked in first, so types of
		/// assemblies loaded from other folders are found too.
		/// </summary>
		/// <exception cref="TypeLoadException">No loaded or loadable assembly holds the type.</exception>
		public Type GetClrVersion()
		{
			if (m_clrType == null)
			{
				m_clrType = Type.GetType(m_assemblyQualifiedName,
					an => AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == an.FullName)
						?? System.Reflection.Assembly.Load(an),
					null, true);
			}
			return m_clrType;
		}

		public override bool Equals(object obj)
		{
			InterLinqType other = obj as InterLinqType;
			return other != null && other.m_assemblyQualifiedName == m_assemblyQualifiedName;
		}

		public override int GetHashCode()
		{
			return m_assemblyQualifiedName == null ? 0 : m_assemblyQualifiedName.GetHashCode();
		}

		/// <summary>
		/// Two descriptors of one type compare equal, also when one came over the wire.
		/// </summary>
		public static bool operator ==(InterLinqType left, InterLinqType right)
		{
			return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
		}

		public static bool operator !=(InterLinqType left, InterLinqType right)
		{
			return !(left == right);
		}

		public override string ToString()
		{
			return m_name;
		}
	}
}
