/*
 * Remote entry points for serialized expressions. Retrieve also receives a table request with
 * paging, filter and extension parts, while Crud takes only the expression. Both put a
 * throwException flag first and return untyped objects.
 */
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions.Helpers;
using ALROREX.Infrastructure.DAL.EntityClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
    public interface IInterLinqQueryRemoteHandler
    {
        object Retrieve(bool throwException, SerializableExpression expression, IGetTableRequest request);
        object Crud(bool throwException, SerializableExpression expression);
    }
}
