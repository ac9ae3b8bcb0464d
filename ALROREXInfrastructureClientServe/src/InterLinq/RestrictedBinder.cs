using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
	/// <summary>
	/// Lets through only the types of one assembly, the primitives, string, decimal, DateTime,
	/// TimeSpan, Guid, Nullable, enums, arrays of these and mscorlib's generic collections; any
	/// other type a message names stops the read.
	/// </summary>
	public sealed class RestrictedBinder : SerializationBinder
	{
		private readonly Assembly allowedAssembly;

		public RestrictedBinder(Type typeOfAllowedAssembly)
		{
			allowedAssembly = typeOfAllowedAssembly.Assembly;
		}

		public override Type BindToType(string assemblyName, string typeName)
		{
			// The NetDataContractSerializer names mscorlib "0".
			Type type = Type.GetType(typeName + ", " + (assemblyName == "0" ? typeof(object).Assembly.FullName : assemblyName));
			if (type == null || !IsAllowed(type))
				throw new SerializationException("Type not permitted: " + typeName);
			return type;
		}

		private bool IsAllowed(Type type)
		{
			if (type.IsArray)
				return IsAllowed(type.GetElementType());
			if (type.IsGenericType && !type.IsGenericTypeDefinition)
				return IsAllowed(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsAllowed);
			if (type.Assembly == allowedAssembly || type.IsEnum || type.IsPrimitive || type == typeof(string) || type == typeof(decimal)
				|| type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(Nullable<>))
				return true;
			return type.Assembly == typeof(object).Assembly
				&& (type.Namespace == "System.Collections.Generic" || type.Namespace == "System.Collections.ObjectModel");
		}
	}
}
