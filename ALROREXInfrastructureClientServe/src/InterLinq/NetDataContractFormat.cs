using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
	public class NetDataContractFormat : System.Attribute, IOperationBehavior
	{
		/// <summary>
		/// When set, the messages are read with a <see cref="RestrictedBinder"/> that lets through
		/// only the types of this type's assembly and the plain value types and collections.
		/// </summary>
		public System.Type AllowedAssemblyOf { get; set; }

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

		private void ReplaceDataContractSerializerOperationBehavior(OperationDescription description)
		{
			DataContractSerializerOperationBehavior dataContractBehavior = description.Behaviors.Find<DataContractSerializerOperationBehavior>();
			if (dataContractBehavior != null)
			{
				description.Behaviors.Remove(dataContractBehavior);
				description.Behaviors.Add(new NetDataContractSerializerOperationBehavior(description)
				{
					Binder = AllowedAssemblyOf == null ? null : new RestrictedBinder(AllowedAssemblyOf)
				});
			}
		}
	}
}
