using ALROREX.Infrastructure.Client.Constants;
using ALROREX.Infrastructure.Library.Services;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// The configuration the client module shares with every process that loads it.
    /// </summary>
    public static class SharedConfig
    {
        /// <summary>
        /// Makes sure the application's configuration holds the ClientConfig section: when it has
        /// none, the section is written with its defaults, so the module can read its server
        /// address, timeouts and start commands.
        /// </summary>
        public static void SetSharedConfig()
        {
            if (ConfigurationBlockService.GetSection<ClientConfig>(ClientConstants.ClientConfigSectionName) == null)
                ConfigurationBlockService.SaveSection(new ClientConfig(), ClientConstants.ClientConfigSectionName);
        }
    }
}
