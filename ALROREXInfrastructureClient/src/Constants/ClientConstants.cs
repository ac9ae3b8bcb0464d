/*
 * Holds compile-time string constants: a client configuration section name, and the names of the
 * logged-in, logged-out and prepare-to-logout events.
 */
namespace ALROREX.Infrastructure.Client.Constants
{
    /// <summary>
    /// Summary description for ClientConstants.
    /// </summary>
    public class ClientConstants
    {
        public const string ClientConfigSectionName = "ClientConfig";
        public const string ALROREX_Loggedin_event = "ALROREX Logged-in event";
        public const string ALROREX_Loggedout_event = "ALROREX Logged-out event";
        public const string ALROREX_Prepare_to_Logout_event = "ALROREX Prepare to Logout event";
    }
}
