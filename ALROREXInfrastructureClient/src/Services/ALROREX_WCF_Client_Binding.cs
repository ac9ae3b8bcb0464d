/*
 * Builds the client's WCF binding from ALROREX_WCF_Binding. The clock-skew adjustment from
 * ALROREX_WCF_Common_Client is applied, the result is split into binding elements, and
 * ALROREX_WCF_CustomIdentityVerifier is placed on the symmetric security element. Those elements
 * are then wrapped in a CustomBinding that gets the shared timeouts. The verifier passes both of
 * its checks to a default verifier.
 */
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Security;
using ALROREX.Infrastructure.ClientServer;
using System.IdentityModel.Policy;

namespace ALROREX.Infrastructure.Client.Services
{
    class ALROREX_WCF_Client_Binding : CustomBinding
    {
        public static ALROREX_WCF_Client_Binding New()
        {
            ALROREX_WCF_Binding binding = new ALROREX_WCF_Binding();
            Binding bindingAdjusted = ALROREX_WCF_Common_Client.AdjustClockSkew(binding);
            BindingElementCollection bec = bindingAdjusted.CreateBindingElements();

            // The element is changed in place inside bec, so the new verifier is carried into the
            // binding built from bec below.
            var Security = bec.Find<SecurityBindingElement>() as SymmetricSecurityBindingElement;
            Security.LocalClientSettings.IdentityVerifier = new ALROREX_WCF_CustomIdentityVerifier();
        
            
            var stupidBinding = new ALROREX_WCF_Client_Binding(bec);
            ApplyALROREXTimeouts(stupidBinding);
            return stupidBinding;
        }


        /// <summary>
        /// Open, close and send use the operation timeout. ReceiveTimeout uses MaxIdleTime instead,
        /// so an idle session can last longer than a single call.
        /// </summary>
        public static void ApplyALROREXTimeouts(CustomBinding Binding)
        {
            Binding.OpenTimeout = ALROREX_WCF_Common_Client.OperationTimeout;
            Binding.CloseTimeout = ALROREX_WCF_Common_Client.OperationTimeout;
            Binding.ReceiveTimeout = ALROREX_WCF_Common_Client.MaxIdleTime;
            Binding.SendTimeout = ALROREX_WCF_Common_Client.OperationTimeout;
        }

        /// <summary>
        /// Being private, this constructor means instances come only from New(), which sets up the
        /// verifier and timeouts first.
        /// </summary>
        private ALROREX_WCF_Client_Binding(BindingElementCollection BEC)
            : base(BEC)
        {
        }
    }

    class ALROREX_WCF_CustomIdentityVerifier : IdentityVerifier
    {
        public override bool CheckAccess(EndpointIdentity identity, AuthorizationContext authContext)
        {
            // A fresh default verifier is made on each call, so access checks behave exactly like
            // the default.
            return IdentityVerifier.CreateDefault().CheckAccess(identity, authContext);
        }
        public override bool TryGetIdentity(EndpointAddress reference, out EndpointIdentity identity)
        {
            return IdentityVerifier.CreateDefault().TryGetIdentity(reference, out identity);
        }
    }

}
