using System;
using System.Linq.Expressions;
using ALROREX.Infrastructure.Client.InterLinq.LocalExpression;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.ClientServerLib.LLBL;

namespace ALROREX.Infrastructure.Client.InterLinq.LLBL
{
  /// <summary>
  /// Class implemting <see cref="ILLBLGenLinqService"/> that handles nested transactions at 
  /// client side without using any kind of WCF transaction that may not be supported by 
  /// the WCF service itself.
  /// Instances of this class are created by the <see cref="LLBLInterLinqServiceClient"/>
  /// at the moment of nested transaction processing.
  /// </summary>
  public class LLBLClientTransactionExecutor : ILLBLGenLinqService, ISupportClientTransaction, IDisposable
  {
    private readonly ILLBLGenLinqService proxy;
    private readonly ClientTransaction transaction;

    /// <summary>
    /// Should Finish the client transaction as committed
    /// </summary>
    public void CommitTransaction()
    {
      // The assert fires only in debug builds; in release a second commit or rollback is sent to
      // the service again.
      System.Diagnostics.Debug.Assert(!bClosed);
      bClosed = true;
      // Clearing AutoCommit stops Dispose from sending a second commit after an explicit commit or
      // rollback.
      AutoCommit = false;
      // The commit is shipped as a serialized expression run against the server's CRUD handler, so
      // no WCF transaction flow is needed.
      Expression<Func<ILLBLCrudHandler, ClientTransaction>> commit = crud => crud.CommitTransaction(transaction.ToLocal());
      proxy.LLBLGen_Crud(false, transaction, commit.MakeSerializable());
    }

    /// <summary>
    /// Should Finish the client transaction as rollback
    /// </summary>
    public void RollbackTransaction()
    {
      System.Diagnostics.Debug.Assert(!bClosed);
      bClosed = true;
      // Cleared so that disposing after a rollback does not commit the same transaction.
      AutoCommit = false;
      Expression<Func<ILLBLCrudHandler, ClientTransaction>> rollback = crud => crud.RollbackTransaction(transaction.ToLocal());
      proxy.LLBLGen_Crud(false, transaction, rollback.MakeSerializable());
    }

    /// <summary>
    /// When set, Dispose automatically commits the <see cref="ClientTransaction"/>
    /// </summary>
    public bool AutoCommit = false;
    private bool bClosed = false;

    /// <summary>
    /// Class constructor.
    /// </summary>
    /// <param name="proxy">The proxy service (may be a subnested client transaction)</param>
    /// <param name="transaction">The transaction being executed</param>
    public LLBLClientTransactionExecutor(ILLBLGenLinqService proxy, ClientTransaction transaction)
    {
      System.Diagnostics.Debug.Assert(transaction != null);
      this.proxy = proxy;
      this.transaction = transaction;
    }

    [System.Diagnostics.DebuggerStepThrough]
    object ILLBLGenLinqService.LLBLGen_Get(bool throwException, ClientTransaction transaction, SerializableExpression expression, IGetTableRequest request)
    {
      // Calls are passed through unchanged; the transaction argument given by the caller is
      // forwarded, not this executor's own transaction.
      return proxy.LLBLGen_Get(throwException, transaction, expression, request);
    }

    [System.Diagnostics.DebuggerStepThrough]
    object ILLBLGenLinqService.LLBLGen_Crud(bool throwException, ClientTransaction transaction, SerializableExpression expression)
    {
      return proxy.LLBLGen_Crud(throwException, transaction, expression);
    }

    ClientTransaction ISupportClientTransaction.Transaction
    {
      get { return transaction; }
    }

    /// <summary>
    /// Implements the Dispose() method of <see cref="IDisposable"/> interface
    /// Rolls back the <see cref="ClientTransaction"/> not yet committed, unless AutoCommit is set
    /// </summary>
    public void Dispose()
    {
      // A using block that ends without an explicit commit, such as when it is left by an
      // exception, rolls back.
      if (AutoCommit)
        CommitTransaction();
      else if (!bClosed)
        RollbackTransaction();
    }

  }
}
