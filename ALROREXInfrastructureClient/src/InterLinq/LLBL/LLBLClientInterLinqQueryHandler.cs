using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Client.InterLinq.LLBL
{
    /// <summary>
    /// Client end of the LLBLGen InterLinq service: builds queryable tables whose queries are sent
    /// to the remote handler when enumerated, and sends CRUD calls as serialized expressions.
    /// </summary>
    public class LLBLClientInterLinqQueryHandler
    {
        private readonly ILLBLInterLinqQueryRemoteHandler remote;

        public LLBLClientInterLinqQueryHandler(ILLBLInterLinqQueryRemoteHandler remote)
        {
            Debug.Assert(remote != null);
            this.remote = remote;
        }

        /// <summary>
        /// The request (prefetch path, field list, paging, filter; may be null) goes with every
        /// query run on the returned table.
        /// </summary>
        public IQueryable<TEntity> GetTable<TEntity>(bool throwException, LLBLGetTableRequest<TEntity> request)
            where TEntity : EntityBase2
        {
            var provider = new ClientInterLinqQueryProvider(new RequestRemoteHandler(remote, request)) { ThrowException = throwException };
            return new InterLinqQuery<TEntity>(provider);
        }

        /// <summary>
        /// The CRUD handler parameter of the expression is sent as a constant the server replaces
        /// with its own handler; the answer is converted back to TResult.
        /// </summary>
        public TResult Crud<TResult>(bool throwException, Expression<Func<ILLBLCrudHandler, TResult>> expression)
        {
            Debug.Assert(expression.Parameters.Count == 1);
            var visitor = new ALROREXExpressionConverter(expression.Body,
                                                     expression.Parameters[0],
                                                     (ILLBLCrudHandler)null,
                                                     typeof(ILLBLCrudHandler));
            var serializableExpression = visitor.Visit() as SerializableExpression;

            object result = remote.Crud(throwException, serializableExpression);
            return result.PostClientReceiving<TResult>();
        }

        /// <summary>
        /// Passes the table request with each retrieve of a query built by GetTable.
        /// </summary>
        private sealed class RequestRemoteHandler : IInterLinqQueryRemoteHandler
        {
            private readonly IInterLinqQueryRemoteHandler remote;
            private readonly IGetTableRequest request;

            public RequestRemoteHandler(IInterLinqQueryRemoteHandler remote, IGetTableRequest request)
            {
                this.remote = remote;
                this.request = request;
            }

            public object Retrieve(bool throwException, SerializableExpression expression, IGetTableRequest request)
            {
                return remote.Retrieve(throwException, expression, request ?? this.request);
            }

            public object Crud(bool throwException, SerializableExpression expression)
            {
                return remote.Crud(throwException, expression);
            }
        }
    }
}
