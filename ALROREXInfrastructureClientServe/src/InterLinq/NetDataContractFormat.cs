using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
	/// <summary>
	/// Attribute for an operation contract. It swaps the serializer on both client and service, so
	/// both sides must apply it.
	/// </summary>
	public class NetDataContractFormat : System.Attribute, IOperationBehavior
	{
		public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters) { }

		public void ApplyClientBehavior(OperationDescription description, ClientOperation proxy)
		{
			ReplaceDataContractSerializerOperationBehavior(description);
		}

		public void ApplyDispatchBehavior(OperationDescription description, DispatchOperation dispatch)
		{
			ReplaceDataContractSerializerOperationBehavior(description);
		}

		public void Validate(OperationDescription description) { }

		private static void ReplaceDataContractSerializerOperationBehavior(OperationDescription description)
		{
			DataContractSerializerOperationBehavior dataContractBehavior = description.Behaviors.Find<DataContractSerializerOperationBehavior>();
			// An operation without a DataContractSerializer behavior, e.g. one using
			// XmlSerializerFormat, is left unchanged.
			if (dataContractBehavior != null)
			{
				description.Behaviors.Remove(dataContractBehavior);
				description.Behaviors.Add(new NetDataContractSerializerOperationBehavior(description));
			}
		}
	}
}
