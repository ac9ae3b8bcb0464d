using System;
using System.ServiceModel.Channels;
using ALROREX.Infrastructure.ClientServer;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// The client's side of the WCF connection settings: server address and identity, the login
    /// credentials, the timeouts and the time of the last call. IC_ModuleController fills them from
    /// the ClientConfig section and the Login view from what the user types.
    /// </summary>
    public static class ALROREX_WCF_Common_Client
    {
        /// <summary>
        /// Endpoint paths of the two services on the server.
        /// </summary>
        public const string SystemServicesPath = "ALROREX_WCF_SystemServices";
        public const string AnonymousServicesPath = "ALROREX_WCF_AnonymousServices";

        public static string WCFHost = "localhost";

        /// <summary>
        /// DNS identity of the server certificate the channels check.
        /// </summary>
        public static string ALROREX_ServerIdentity;

        public static string Username;
        public static string Password;

        public static TimeSpan OperationTimeout = TimeSpan.FromMinutes(1);
        public static TimeSpan MaxIdleTime = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Set before each request by the message inspector.
        /// </summary>
        public static DateTime LastWCFCall = DateTime.Now;

        /// <summary>
        /// How far the client clock may be from the server's before message security refuses the
        /// messages; the login error texts name this limit.
        /// </summary>
        public static TimeSpan MaxClockSkew = TimeSpan.FromHours(9);

        /// <summary>
        /// Built from the host and port each time, so a changed host or port takes effect on the
        /// next login.
        /// </summary>
        public static Uri WCFLoginURI
        {
            get { return MakeURI(SystemServicesPath); }
        }

        public static Uri WCFAnonymousURI
        {
            get { return MakeURI(AnonymousServicesPath); }
        }

        private static Uri MakeURI(string path)
        {
            return new UriBuilder(new ALROREX_WCF_Binding().Scheme, WCFHost, ALROREX_WCF_Common.WCFPort, path).Uri;
        }

        /// <summary>
        /// Returns a copy of the binding whose security elements (and their bootstrap elements)
        /// allow MaxClockSkew on both the client and the service settings.
        /// </summary>
        public static Binding AdjustClockSkew(Binding binding)
        {
            BindingElementCollection elements = binding.CreateBindingElements();
            foreach (BindingElement element in elements)
            {
                SecurityBindingElement security = element as SecurityBindingElement;
                while (security != null)
                {
                    security.LocalClientSettings.MaxClockSkew = MaxClockSkew;
                    security.LocalServiceSettings.MaxClockSkew = MaxClockSkew;

                    var conversation = security.EndpointSupportingTokenParameters.Endorsing.Count > 0
                        ? security.EndpointSupportingTokenParameters.Endorsing[0] as System.ServiceModel.Security.Tokens.SecureConversationSecurityTokenParameters
                        : null;
                    if (conversation == null && security is SymmetricSecurityBindingElement)
                        conversation = ((SymmetricSecurityBindingElement)security).ProtectionTokenParameters as System.ServiceModel.Security.Tokens.SecureConversationSecurityTokenParameters;
                    security = conversation == null ? null : conversation.BootstrapSecurityBindingElement;
                }
            }
            return new CustomBinding(elements) { Name = binding.Name, Namespace = binding.Namespace };
        }
    }
}
