#pragma warning disable 1591

namespace ALROREX.Infrastructure.DAL.HelperClasses
{
    /// <summary>singleton implementation containing a FieldInfoProviderCore instance.</summary>
    internal sealed class FieldInfoProviderSingleton
    {
        /// <summary>Private CTor</summary>
        private FieldInfoProviderSingleton()
        {
        }
        
        
        #region Class Member Declarations
        /// <summary>
        /// Assigned once by the static constructor, so every caller of GetInstance shares this one
        /// provider; readonly keeps it from being replaced later.
        /// </summary>
        private static readonly SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider _providerInstance;

        #endregion
        
        /// <summary>CCtor. Preloads the singleton.</summary>
        static FieldInfoProviderSingleton() => _providerInstance = new FieldInfoProviderCore();

        /// <summary>Gets the singleton instance of the FieldInfoProviderCore</summary>
        /// <returns>Instance of the FieldInfoProviderCore</returns>
        public static SD.LLBLGen.Pro.ORMSupportClasses.IFieldInfoProvider GetInstance()
        {
            // Never null here: the static constructor runs before this first access and builds the
            // provider.
            return _providerInstance;
        }
    }
}
