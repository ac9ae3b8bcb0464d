/*
 * Attaches the logging inspector to client endpoints: ApplyClientBehavior adds a new
 * ALROREXDispatchMessageInspector to each client runtime it is applied to. The other hooks do
 * nothing, and applying it to a service endpoint throws.
 */
using System;
using System.ServiceModel;
using System.Windows;
using ALROREX.Infrastructure.Interface.Log;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

namespace ALROREX.Infrastructure.Client.Services
{
    /// <summary>
    /// ADD for WCF LOG 以下用于产生WCF日志
    /// </summary>
    class ALROREXEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint serviceEndpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime behavior)
        {
            behavior.MessageInspectors.Add(new ALROREXDispatchMessageInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher)
        {
            // Putting this behavior on a server-side endpoint fails with this exception when the
            // dispatcher is set up.
            throw new Exception("The ALROREXEndpointBehavior is not used in server applications.");
        }

        public void Validate(ServiceEndpoint serviceEndpoint)
        {
        }
    }
}
