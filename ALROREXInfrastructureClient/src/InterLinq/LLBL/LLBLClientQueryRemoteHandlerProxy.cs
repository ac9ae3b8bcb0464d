/*
 * Implements the remote query handler by forwarding each call to one of two delegates given at
 * construction, adding the transaction captured at that time. Retrieve goes to funcRetrieve
 * together with the request object, and Crud goes to funcCrud without one. The proxy keeps no
 * other state and does no work of its own, so results, errors and the handling of throwException
 * all come from the supplied delegates.
 */
using System.Diagnostics;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen;




namespace ALROREX.Infrastructure.Client.InterLinq.LLBL
{

    public class LLBLClientQueryRemoteHandlerProxy : ILLBLInterLinqQueryRemoteHandler
    {
        private readonly DelegateRetrieve funcRetrieve;
        private readonly DelegateCrud funcCrud;
        private readonly ClientTransaction transaction;
        public delegate object DelegateRetrieve(bool throwException, ClientTransaction transaction, SerializableExpression expression, IGetTableRequest request);
        public delegate object DelegateCrud(bool throwException, ClientTransaction transaction, SerializableExpression expression);
        public LLBLClientQueryRemoteHandlerProxy(ClientTransaction transaction, DelegateRetrieve funcRetrieve, DelegateCrud funcCrud)
        {
            // Both delegates are required; this assertion is checked only in debug builds.
            Debug.Assert(funcRetrieve != null && funcCrud != null);
            this.funcRetrieve = funcRetrieve;
            this.funcCrud = funcCrud;
            this.transaction = transaction;
        }
        [DebuggerStepThrough]
        object IInterLinqQueryRemoteHandler.Retrieve(bool throwException, SerializableExpression expression, IGetTableRequest request)
        {
            return funcRetrieve(throwException, transaction, expression, request);
        }
        [DebuggerStepThrough]
        object IInterLinqQueryRemoteHandler.Crud(bool throwException, SerializableExpression expression)
        {
            return funcCrud(throwException, transaction, expression);
        }
    }
}
