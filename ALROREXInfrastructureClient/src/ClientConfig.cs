namespace ALROREX.Infrastructure.Client
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Configuration section of the client module: where the server is, how long calls may take,
    /// the commands to run at start and optional default login credentials.
    /// </summary>
    public sealed class ClientConfig : ConfigurationSection
    {
        private static readonly ConfigurationProperty _Address = new ConfigurationProperty("Address", typeof(string), "localhost", ConfigurationPropertyOptions.None);
        /// <summary>
        /// Given as 8000L so the stored default is a boxed long, as the (long) cast in the Port
        /// getter needs; a boxed int would fail to unbox there.
        /// </summary>
        private static readonly ConfigurationProperty _Port = new ConfigurationProperty("Port", typeof(long), 8000L, ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty _ServerIdentity = new ConfigurationProperty("ServerIdentity", typeof(string), "", ConfigurationPropertyOptions.None);
        /// <summary>
        /// The two timeout defaults equal the initial values of OperationTimeout and MaxIdleTime in
        /// ALROREX_WCF_Common_Client.
        /// </summary>
        private static readonly ConfigurationProperty _OperationTimeout = new ConfigurationProperty("OperationTimeout", typeof(TimeSpan), TimeSpan.FromMinutes(1), ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty _MaxIdleTime = new ConfigurationProperty("MaxIdleTime", typeof(TimeSpan), TimeSpan.FromMinutes(10), ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty _AutoExecCommands = new ConfigurationProperty("AutoExecCommands", typeof(string), "", ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty _DefaultLoginUser = new ConfigurationProperty("DefaultLoginUser", typeof(string), "", ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty _DefaultLoginPassword = new ConfigurationProperty("DefaultLoginPassword", typeof(string), "", ConfigurationPropertyOptions.None);
        /// <summary>
        /// The default is an int for the same reason as Port: the getter unboxes with an (int)
        /// cast.
        /// </summary>
        private static readonly ConfigurationProperty _SingleThreaded = new ConfigurationProperty("SingleThreaded", typeof(int), 0, ConfigurationPropertyOptions.None);

        /// <summary>
        /// Static, so every constructed section rebuilds the one collection that Properties returns
        /// for all instances.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties;

        /// <summary>
        /// Every property declared above has to be added here, or the section neither reads nor
        /// writes it.
        /// </summary>
        public ClientConfig()
        {
            _Properties = new ConfigurationPropertyCollection();

            _Properties.Add(_Address);
            _Properties.Add(_Port);
            _Properties.Add(_ServerIdentity);
            _Properties.Add(_OperationTimeout);
            _Properties.Add(_MaxIdleTime);
            _Properties.Add(_AutoExecCommands);
            _Properties.Add(_DefaultLoginUser);
            _Properties.Add(_DefaultLoginPassword);
            _Properties.Add(_SingleThreaded);
        }

        /// <summary>
        /// ConfigurationSection reads and writes only the properties in this collection.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        public string Address
        {
            // Each indexer key must match the name given to its ConfigurationProperty above.
            get { return (string)this["Address"]; }
            set { this["Address"] = value; }
        }

        /// <summary>
        /// 1 to 65535 is the range of valid TCP port numbers.
        /// </summary>
        [LongValidator(MinValue = 1, MaxValue = 65535, ExcludeRange = false)]
        public long Port
        {
            get { return (long)this["Port"]; }
            set { this["Port"] = value; }
        }

        public string ServerIdentity
        {
            get { return (string)this["ServerIdentity"]; }
            set { this["ServerIdentity"] = value; }
        }

        public TimeSpan OperationTimeout
        {
            get { return (TimeSpan)this["OperationTimeout"]; }
            set { this["OperationTimeout"] = value; }
        }

        public TimeSpan MaxIdleTime
        {
            get { return (TimeSpan)this["MaxIdleTime"]; }
            set { this["MaxIdleTime"] = value; }
        }

        public string AutoExecCommands
        {
            get { return (string)this["AutoExecCommands"]; }
            set { this["AutoExecCommands"] = value; }
        }

        public string DefaultLoginUser
        {
            get { return (string)this["DefaultLoginUser"]; }
            set { this["DefaultLoginUser"] = value; }
        }

        public string DefaultLoginPassword
        {
            get { return (string)this["DefaultLoginPassword"]; }
            set { this["DefaultLoginPassword"] = value; }
        }

        /// <summary>
        /// 1 makes the action items run one at a time; any other value keeps the default mode.
        /// </summary>
        public int SingleThreaded
        {
            get { return (int)this["SingleThreaded"]; }
            set { this["SingleThreaded"] = value; }
        }
    }
}
