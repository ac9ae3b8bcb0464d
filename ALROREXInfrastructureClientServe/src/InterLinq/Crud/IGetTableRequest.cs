/*
 * Bundles the paging, filter and extension parts of a table retrieval, which
 * IInterLinqQueryRemoteHandler.Retrieve takes alongside the expression. The filter and extension
 * parts guarantee only a Clear method.
 */
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    public interface IGetTableRequest
    {
        global::ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request.PagingRequest Paging { get; }
        global::ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request.IFilterRequest Filter { get; }
        global::ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request.IExtensionRequest Extension { get; }
    }
}
