using SuperMartShared.DatatCache;

namespace SuperMartShared.Constants
{
    /// <summary>
    /// The partner list the screens pick from.
    /// </summary>
    public static class ConfigSupplier
    {
        /// <summary>
        /// Drops the cached partners so the next read loads them again.
        /// </summary>
        public static void SyncData()
        {
            DatatCaches.ResetSuppliers();
        }
    }
}
