// Stand-in for LLBLGen Pro's ORMSupportClasses by Solutions Design, which no package registry here serves: only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>Collects the data an entity writes about itself, in order.</summary>
	public sealed class SerializationWriter
	{
		private readonly List<object> _values = new List<object>();

		public void WriteObject(object value)
		{
			_values.Add(value);
		}

		internal object[] ToObjectArray()
		{
			return _values.ToArray();
		}
	}

	/// <summary>Gives back, in the same order, what a <see cref="SerializationWriter"/> collected.</summary>
	public sealed class SerializationReader
	{
		private readonly object[] _values;
		private int _position;

		internal SerializationReader(object[] values)
		{
			_values = values ?? new object[0];
		}

		public object ReadObject()
		{
			if(_position >= _values.Length)
			{
				throw new InvalidOperationException("No more data to read.");
			}
			return _values[_position++];
		}
	}

	/// <summary>Writes an entity or an entity collection as the entities' own data.</summary>
	public class FastSerializer
	{
		public MemoryStream Serialize(object graph)
		{
			if(graph == null)
			{
				throw new ArgumentNullException("graph");
			}
			object[] payload;
			EntityBase2 entity = graph as EntityBase2;
			if(entity != null)
			{
				payload = new object[] { "entity", OwnedData(entity) };
			}
			else if(graph is IEntityCollection2)
			{
				List<object> items = new List<object>();
				foreach(EntityBase2 item in (IEntityCollection2)graph)
				{
					items.Add(item.GetType().AssemblyQualifiedName);
					items.Add(OwnedData(item));
				}
				payload = new object[] { "collection", items.ToArray() };
			}
			else
			{
				throw new ArgumentException("Only entities and entity collections are serialized.", "graph");
			}
			MemoryStream toReturn = new MemoryStream();
			new BinaryFormatter().Serialize(toReturn, payload);
			toReturn.Position = 0;
			return toReturn;
		}

		private static object[] OwnedData(EntityBase2 entity)
		{
			SerializationWriter writer = new SerializationWriter();
			entity.SerializeOwnedData(writer, null);
			return writer.ToObjectArray();
		}
	}

	/// <summary>Reads what <see cref="FastSerializer"/> wrote into a given root: a new entity of the serialized type, or an entity collection
	/// which gets the serialized entities added.</summary>
	public class FastDeserializer
	{
		public void Deserialize(byte[] data, object root)
		{
			if(data == null)
			{
				throw new ArgumentNullException("data");
			}
			if(root == null)
			{
				throw new ArgumentNullException("root");
			}
			object[] payload;
			using(MemoryStream stream = new MemoryStream(data))
			{
				payload = (object[])new BinaryFormatter().Deserialize(stream);
			}
			if((string)payload[0] == "entity")
			{
				EntityBase2 entity = root as EntityBase2;
				if(entity == null)
				{
					throw new ArgumentException("The data holds an entity; the root must be an entity.", "root");
				}
				entity.DeserializeOwnedData(new SerializationReader((object[])payload[1]), null);
			}
			else
			{
				IEntityCollection2 collection = root as IEntityCollection2;
				if(collection == null)
				{
					throw new ArgumentException("The data holds an entity collection; the root must be an entity collection.", "root");
				}
				object[] items = (object[])payload[1];
				for(int i = 0; i < items.Length; i += 2)
				{
					EntityBase2 entity = (EntityBase2)Activator.CreateInstance(Type.GetType((string)items[i], true));
					entity.DeserializeOwnedData(new SerializationReader((object[])items[i + 1]), null);
					collection.Add(entity);
				}
			}
		}
	}
}
