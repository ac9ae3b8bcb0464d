using System;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	/// <summary>
	/// Carries a value of any type in a data contract: the value stands in a member typed as its
	/// own runtime type, so the serializer writes and reads it as that type and not as a bare
	/// object.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class InterLinqValue
	{
		public abstract object Value { get; }

		/// <summary>
		/// Null for a null value.
		/// </summary>
		public static InterLinqValue Create(object value)
		{
			if (value == null)
				return null;

			Type valueType = value is Type ? typeof(Type) : value.GetType();
			return (InterLinqValue)Activator.CreateInstance(typeof(InterLinqValue<>).MakeGenericType(valueType), value);
		}

		public static object GetValue(InterLinqValue holder)
		{
			return holder == null ? null : holder.Value;
		}
	}

	[Serializable]
	[DataContract]
	public sealed class InterLinqValue<T> : InterLinqValue
	{
		[DataMember]
		T m_value;

		public InterLinqValue(T value)
		{
			m_value = value;
		}

		public override object Value
		{
			get { return m_value; }
		}
	}
}
