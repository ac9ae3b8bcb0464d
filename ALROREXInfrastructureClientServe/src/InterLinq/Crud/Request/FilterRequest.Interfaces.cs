/*
 * Minimal contracts for filter and extension requests; each guarantees only Clear.
 */
using System.Linq.Expressions;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request
{
    public interface IExtensionRequest
    {
        void Clear();
    }
    public interface IFilterRequest
    {
        void Clear();
    }
}
