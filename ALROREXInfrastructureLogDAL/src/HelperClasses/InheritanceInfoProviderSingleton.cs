using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.LogDAL.RelationClasses;

namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>
	/// Singleton implementation of the InheritanceInfoProviderCore. This class is thread-safe.
	/// </summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		/// <summary>
		/// A static readonly field is initialised by the runtime once, before first use, so all
		/// callers share one provider without any locking.
		/// </summary>
		private static readonly IInheritanceInfoProvider _providerInstance = new InheritanceInfoProviderCore();

		/// <summary>
		/// Private CTor
		/// </summary>
		private InheritanceInfoProviderSingleton()
		{
		}

		/// <summary>
		/// Gets the singleton instance of the InheritanceInfoProviderCore
		/// </summary>
		/// <returns>Instance of the InheritanceInfoProviderCore</returns>
        public static IInheritanceInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}
}
