using System.ServiceModel;

namespace ALROREX.Infrastructure.ClientServer
{
    /// <summary>
    /// What the client and the server agree on for the WCF endpoints: the port the services listen on.
    /// </summary>
    public static class ALROREX_WCF_Common
    {
        public static int WCFPort { get; set; }
    }

    /// <summary>
    /// The binding of the ALROREX services: HTTP with message security, user name and password
    /// credentials over a secure conversation (a symmetric security element, which the client adjusts).
    /// </summary>
    public class ALROREX_WCF_Binding : WSHttpBinding
    {
        public ALROREX_WCF_Binding()
            : base(SecurityMode.Message)
        {
            Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            Security.Message.EstablishSecurityContext = true;
        }
    }
}
