/*
 * Wraps one LINQ lambda as a CRUD step. A step either runs as a keyed query that stores its
 * result, or as a boolean command that aborts with RollbackCrudBlockException when it returns
 * false. For transport, the lambda is exposed as a SerializableExpression and rebuilt when
 * deserialized. Execute compiles and invokes the lambda against the handler and store, then hands
 * control to the base class's Execute. Extra boolean lambdas given to the params constructor are
 * passed on to the base class through AddBase.
 */
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.Interface.Log;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using System;
using System.Diagnostics;
using System.Linq;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    [DataContract]
    public class CrudBlock : CrudBlockBase
    {
        [DataMember] public string sKey { get; protected set; }

        [DataMember] protected bool bRollbackIfFail;

        protected System.Linq.Expressions.LambdaExpression expCrud;

        [DataMember]
        SerializableExpression ExpCrud
        {
            // Converted on every read; a null lambda stays null in both directions.
            get { return expCrud == null ? null : expCrud.ALROREXMakeSerializable(); }
            // The cast requires the rebuilt expression to be a lambda; any other expression type
            // throws InvalidCastException.
            set { expCrud = value == null ? null : (System.Linq.Expressions.LambdaExpression) value.ToExpression(); }
        }


        protected CrudBlock()
        {
        }

        protected CrudBlock(string sKey, bool bRollbackIfFail, System.Linq.Expressions.LambdaExpression expCrud)
        {
            // Because != binds tighter than ^, this demands exactly one mode: a non-null key with
            // bRollbackIfFail false (query), or a null key with bRollbackIfFail true (command).
            Debug.Assert(bRollbackIfFail ^ sKey != null, "bRollbackIfFail ^ sKey != null");
            this.sKey = sKey;
            this.bRollbackIfFail = bRollbackIfFail;
            this.expCrud = expCrud;
        }

        public CrudBlock(string sKey, System.Linq.Expressions.Expression<System.Func<ILLBLCrudHandler, ICrudStore, object>> expCrud)
            : this(sKey, false, expCrud)
        {
        }

        public CrudBlock(params System.Linq.Expressions.Expression<System.Func<ILLBLCrudHandler, ICrudStore, bool>>[] expCruds)
            : this(null, true, expCruds[0])
        {
            AddBase(expCruds.Skip(1).ToArray());
        }


        [DebuggerStepThrough]
        public override void Execute(ILLBLCrudHandler crudHandler, CrudStore stores)
        {
            if (sKey != null)
            {
                Debug.Assert(!bRollbackIfFail);

                object oResult;
                using (AddLogExtension.AddLogBlock(ICS_LogCategories.CRUD,
                    $"CrudBlock.ExecuteQuery(key={sKey}, {expCrud})"))
                {
                    oResult = ExecuteQuery(crudHandler, stores);
                }
                // The query result is written to the store under sKey once the log block has
                // closed.
                stores[sKey] = oResult;
            }
            else if (bRollbackIfFail)
            {
                Debug.Assert(sKey == null);

                bool bResult;
                using (AddLogExtension.AddLogBlock((ICS_LogCategories.CRUD),
                    $"CrudBlock.ExecuteCommand({expCrud})"))
                {
                    bResult = ExecuteCommand(crudHandler, stores);
                }

                // A false result throws here, so base.Execute below is not reached for this block.
                if (!bResult)
                    throw new RollbackCrudBlockException("RollbackIfFail: " + expCrud);
            }
            else
                Debug.Fail("Please check sKey and bRollbackIfFail");

            // Runs only after this block's own step has finished without throwing.
            base.Execute(crudHandler, stores);
        }

        [DebuggerStepThrough]
        protected virtual bool ExecuteCommand(ILLBLCrudHandler crudHandler, ICrudStore stores)
        {
            // The lambda is recompiled on every call; the cast matches the bool-returning lambdas
            // accepted by the rollback constructor.
            return ((System.Linq.Expressions.Expression<System.Func<ILLBLCrudHandler, ICrudStore, bool>>) expCrud)
                .Compile()(crudHandler, stores);
        }

        [DebuggerStepThrough]
        protected virtual object ExecuteQuery(ILLBLCrudHandler crudHandler, ICrudStore stores)
        {
            // In keyed mode expCrud holds the object-returning lambda, so this cast matches what
            // the keyed constructor stored.
            return ((System.Linq.Expressions.Expression<System.Func<ILLBLCrudHandler, ICrudStore, object>>) expCrud)
                .Compile()(crudHandler, stores);
        }
    }
}
