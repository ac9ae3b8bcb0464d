using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL
{
    /// <summary>
    /// Extends the basic IGetTableRequest interface by the LLBL Prefetch path properties
    /// </summary>
    public interface ILLBLGetTableRequest : IGetTableRequest
    {
        /// <summary>
        /// Gets the prefetch path.
        /// </summary>
        PrefetchPath2 PrefetchPath { get; }
              
        /// <summary>
        /// Gets the list of LLBL fields to either exclude or include
        /// </summary>
        ExcludeIncludeFieldsList ExcludeIncludeFields { get; }
    }
}
