/*
 * Holds the connection settings read from or written to the XML profile catalog.
 */
using System;

namespace ALROREX.Infrastructure.Module.Utilities.ReadFileXML
{
    public class ConfigurationInformation
    {
        private String _Address;
        private String _Port;
        private DateTime _ExpirationTimeout;
        public String Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public String Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// Neither XMLConfigurationInfo method reads or sets this value, so it stays at
        /// default(DateTime) unless assigned elsewhere.
        /// </summary>
        public DateTime MaxIdleTime
        {
            get { return _ExpirationTimeout; }
            set { _ExpirationTimeout = value; }
        }
    }
}
