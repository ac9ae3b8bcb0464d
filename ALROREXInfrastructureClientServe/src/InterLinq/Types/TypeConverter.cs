using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	/// <summary>
	/// Turns query results the serializer cannot carry (anonymous objects and sequences of them,
	/// from projections such as Select(x => new { x.Id, x.Name })) into <see cref="AnonymousObject"/>s,
	/// and back into the type the client expects. Everything else passes unchanged.
	/// </summary>
	public static class TypeConverter
	{
		public static object ConvertToSerializable(object value)
		{
			if (value == null)
				return null;

			Type type = value.GetType();
			if (IsAnonymous(type))
				return new AnonymousObject(type.GetProperties()
					.Select(pi => new AnonymousProperty(pi.Name, InterLinqValue.Create(ConvertToSerializable(pi.GetValue(value, null)))))
					.ToList());

			if (value is IEnumerable && !(value is string) && IsAnonymous(InterLinqTypeSystem.GetElementType(type)))
				return ((IEnumerable)value).Cast<object>().Select(o => (AnonymousObject)ConvertToSerializable(o)).ToArray();

			return value;
		}

		/// <summary>
		/// Rebuilds a value of <paramref name="type"/> from what ConvertToSerializable gave. A
		/// sequence comes back as an array of the element type, or as a List&lt;T&gt; when that is
		/// asked for.
		/// </summary>
		public static object ConvertFromSerializable(Type type, object value)
		{
			AnonymousObject anonymous = value as AnonymousObject;
			if (anonymous != null)
			{
				ConstructorInfo ci = type.GetConstructors().Single();
				object[] args = ci.GetParameters()
					.Select(p => ConvertFromSerializable(p.ParameterType, anonymous.GetValue(p.Name)))
					.ToArray();
				return ci.Invoke(args);
			}

			AnonymousObject[] anonymousItems = value as AnonymousObject[];
			if (anonymousItems != null)
			{
				Type elementType = InterLinqTypeSystem.GetElementType(type);
				Array items = Array.CreateInstance(elementType, anonymousItems.Length);
				for (int n = 0; n < anonymousItems.Length; n++)
					items.SetValue(ConvertFromSerializable(elementType, anonymousItems[n]), n);

				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
					return Activator.CreateInstance(type, items);
				return items;
			}

			return value;
		}

		private static bool IsAnonymous(Type type)
		{
			return type.IsGenericType && type.Name.StartsWith("<>") && type.Name.Contains("Anon")
				&& type.IsDefined(typeof(CompilerGeneratedAttribute), false);
		}
	}

	/// <summary>
	/// The properties of an anonymous object, by name.
	/// </summary>
	[Serializable]
	[DataContract]
	public class AnonymousObject
	{
		[DataMember]
		List<AnonymousProperty> m_properties;

		public AnonymousObject(List<AnonymousProperty> properties)
		{
			m_properties = properties;
		}

		/// <exception cref="KeyNotFoundException">No property of that name.</exception>
		public object GetValue(string sName)
		{
			AnonymousProperty property = m_properties.FirstOrDefault(p => p.Name == sName);
			if (property == null)
				throw new KeyNotFoundException(sName);
			return InterLinqValue.GetValue(property.Value);
		}
	}

	[Serializable]
	[DataContract]
	public class AnonymousProperty
	{
		public AnonymousProperty(string sName, InterLinqValue value)
		{
			Name = sName;
			Value = value;
		}

		[DataMember]
		public string Name { get; private set; }

		[DataMember]
		public InterLinqValue Value { get; private set; }
	}
}
