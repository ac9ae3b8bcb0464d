namespace ALROREX.Infrastructure.Interface.Services
{
    /// <summary>
    /// Internal event channels used by the <see cref="IStatusBarService"/> and it's
    /// subscribers.  Will be unnecessary when CAB supports typed EventTopicAttributes.
    /// </summary>
    public static class StatusBarEventStrings
    {
        /// <summary>
        /// These values are CAB event topic names. Publishers and subscribers must use the same
        /// string, so changing a value silently breaks the link between them.
        /// </summary>
        public const string MessageChanged = "event://StatusBar/MessageChanged";

        public const string SecondaryMessageChanged = "event://StatusBar/SecondaryMessageChanged";

        public const string TernaryMessageChanged = "event://StatusBar/TernaryMessageChanged";

        /// <summary>
        /// The value matches the IStatusBarService event of the same name.
        /// </summary>
        public const string ProgressChanged = "event://StatusBar/ProgressChanged";
    }
}
