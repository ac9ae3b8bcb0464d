/*
 * Defines the WCF service contract that carries LLBLGen reads and CRUD operations as
 * SerializableExpression objects, each with an optional ClientTransaction, plus an internal
 * prefetch-path interface with a text dump.
 */
using System.Data.Common;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;

namespace ALROREX.Infrastructure.ClientServerLib.LLBL
{
    internal interface IDebugPrintPrefetchPath2 : IPrefetchPath2
    {
        string DebugPrint(int nLevel, int nThisEntityId, ref int nNextEntityId);
    }

    [ServiceContract]
    public interface ILLBLGenLinqService
    {
        /// <summary>
        /// Both operations return object, so the caller casts the result; only LLBLGen_Get also
        /// receives an IGetTableRequest.
        /// </summary>
        [OperationContract]
        [NetDataContractFormat]
        object LLBLGen_Get(bool throwException, ClientTransaction transaction, SerializableExpression expression, IGetTableRequest request);

        [OperationContract]
        [NetDataContractFormat]
        object LLBLGen_Crud(bool throwException, ClientTransaction transaction, SerializableExpression expression);
    }
}
