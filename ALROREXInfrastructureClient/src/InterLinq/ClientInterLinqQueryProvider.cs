/*
 * Runs LINQ queries remotely: each expression tree is converted to a serializable form and sent
 * through the remote handler, whose result is returned as the query result. The generic Execute
 * routes through the non-generic one and then converts the raw result with PostClientReceiving.
 * The handler is fixed at construction, and ThrowException is read on every call, so changing it
 * affects only later queries.
 */
using System;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;

namespace ALROREX.Infrastructure.Client.InterLinq
{
   /// <summary>
   /// Query provider for query operations on client side
   /// </summary>
    public class ClientInterLinqQueryProvider : InterLinqQueryProvider
   {
      #region Class Member Declarations
      /// <summary>
      /// Query handler for connection execution to server
      /// </summary>
      private readonly IInterLinqQueryRemoteHandler m_handler;
      #endregion

      public IInterLinqQueryRemoteHandler Handler
      {
         get
         {
            return m_handler;
         }
      }

       /// <summary>
       /// Passed as the first argument to Retrieve on every query; it defaults to false.
       /// </summary>
       public bool ThrowException = false;

      #region Constructors

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="queryRemoteHandler">Query handler for connection execution to server</param>
      public ClientInterLinqQueryProvider(IInterLinqQueryRemoteHandler queryRemoteHandler)
      {
         // Rejecting null here keeps Handler non-null for every Execute call.
         if (queryRemoteHandler == null)
         {
            throw new ArgumentNullException("handler");
         }
         m_handler = queryRemoteHandler;
      }


      public override TResult Execute<TResult>(Expression expression)
      {
          // The raw server result comes from the non-generic overload, so serialization and
          // sending happen in one place.
          var res =  Execute(expression);

          // PostClientReceiving turns the raw object into TResult.
          return res.PostClientReceiving<TResult>();
          
      }
      #endregion

       public override object Execute(Expression expression)
       {
          // The tree is made serializable before sending; the third Retrieve argument is always
          // passed as null.
          SerializableExpression exp = expression.ALROREXMakeSerializable();
           return this.Handler.Retrieve(ThrowException, exp, null);
       }
   }
}
