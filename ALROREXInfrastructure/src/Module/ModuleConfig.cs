/*
 * Defines a configuration section with three settings, each read and written through the base
 * indexer by its attribute name: a command string, a UI thread wait time and a 0/1 development
 * switch. The constructor registers the three static property descriptors in the Properties
 * collection, which the configuration system uses to map XML attributes to values and to fill in
 * defaults when an attribute is absent. When the configuration system asks for the runtime object,
 * a static flag is set that IsReadOnly then reports.
 */
namespace ALROREX.Infrastructure.Module
{
    using System.Configuration;

    public sealed class ModuleConfig : ConfigurationSection
    {
        private static readonly ConfigurationProperty _AutoExecCommands = new ConfigurationProperty("AutoExecCommands", typeof(string), "", ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty _UIThreadWaitTime = new ConfigurationProperty("UIThreadWaitTime", typeof(int), 10000, ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty _DevelopmentSupport = new ConfigurationProperty("DevelopmentSupport", typeof(int), 0, ConfigurationPropertyOptions.None);
        
        /// <summary>
        /// Static, so every instance shares it; each constructor call replaces it with a new
        /// collection, and Properties on any instance returns the most recently built one.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties;
        /// <summary>
        /// Static as well, so once GetRuntimeObject has run on any instance, IsReadOnly reports
        /// true for all instances.
        /// </summary>
        private static bool _ReadOnly;

        // -----------------------------------------
        // Note: If tha class ConfigurationSection is used the Configuration Manager 
        // handles the settin automatically 
        // If the Settings are to save for ex. after some user modification use .NET Framework class libaries 
        // for direct managing the Configuration : XmlDocument & Co
        // -----------------------------------------
        public ModuleConfig()
        {
            _Properties = new ConfigurationPropertyCollection();

            _Properties.Add(_AutoExecCommands);
            _Properties.Add(_UIThreadWaitTime);
            _Properties.Add(_DevelopmentSupport);
        }

        /// <summary>
        /// The base class reads this to know which attributes exist, and the this["..."] indexer
        /// used by the accessors below looks values up by name in this collection.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        private bool IsReadOnly
        {
            get { return _ReadOnly; }
        }

        private void ThrowIfReadOnly(string propertyName)
        {
            if (IsReadOnly)
                throw new ConfigurationErrorsException("The property " + propertyName + " is read only.");
        }

        /// <summary>
        /// The configuration system calls this when the section is handed out, for example through
        /// ConfigurationManager.GetSection; the flag is set first, and the section object from the
        /// base call is then returned.
        /// </summary>
        protected override object GetRuntimeObject()
        {
            _ReadOnly = true;
            return base.GetRuntimeObject();
        }

        /// <summary>
        /// Accepts strings from 1 to 10000 characters long.
        /// </summary>
        [StringValidator(InvalidCharacters = "", MinLength = 1, MaxLength = 10000)]
        public string AutoExecCommands
        {
            get
            {
                return (string)this["AutoExecCommands"];
            }
            set
            {
                this["AutoExecCommands"] = value;
            }
        }

        /// <summary>
        /// ExcludeRange = false makes 0 to 1000000 the allowed range, with both ends included; the
        /// default of 10000 lies inside it.
        /// </summary>
        [IntegerValidator(MinValue = 0, MaxValue = 1000000, ExcludeRange = false)]
        public int UIThreadWaitTime
        {
            get
            {
                return (int)this["UIThreadWaitTime"];
            }
            set
            {
                this["UIThreadWaitTime"] = value;
            }
        }

        /// <summary>
        /// Only 0 or 1 pass, so the setting works as an on/off switch; the default is 0.
        /// </summary>
        [IntegerValidator(MinValue = 0, MaxValue = 1, ExcludeRange = false)]
        public int DevelopmentSupport
        {
            get
            {
                return (int)this["DevelopmentSupport"];
            }
            set
            {
                this["DevelopmentSupport"] = value;
            }
        }
    }
}
