using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Xml;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
	/// <summary>
	/// Serializes an operation's messages with the NetDataContractSerializer, which writes the CLR
	/// type of each object, so expression trees and entities need no known-type lists.
	/// </summary>
	public class NetDataContractSerializerOperationBehavior : DataContractSerializerOperationBehavior
	{
		public NetDataContractSerializerOperationBehavior(OperationDescription operation)
			: base(operation)
		{
		}

		/// <summary>
		/// Resolves each type a message names; null lets the serializer load any type named.
		/// </summary>
		public SerializationBinder Binder { get; set; }

		public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
		{
			return new NetDataContractSerializer(name, ns) { Binder = Binder };
		}

		public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
		{
			return new NetDataContractSerializer(name, ns) { Binder = Binder };
		}
	}
}
