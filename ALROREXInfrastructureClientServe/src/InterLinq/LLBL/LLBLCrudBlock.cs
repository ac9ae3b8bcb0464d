/*
 * Specialises CrudBlock so that blocks built from extra lambdas are themselves LLBLCrudBlock
 * instances. A keyed object lambda becomes a query block, and a bool lambda becomes a rollback
 * command block. In the params constructor, the first lambda is this block's own step and the rest
 * are attached as children through Add.
 */
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using System;
using System.Diagnostics;
using System.Linq;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL
{
    [DataContract]
    public class LLBLCrudBlock : CrudBlock
    {
        public LLBLCrudBlock(string sKey,
            System.Linq.Expressions.Expression<Func<ILLBLCrudHandler, ICrudStore, object>> expCrud)
            : base(sKey, false, expCrud)
        {
        }

        public LLBLCrudBlock(params System.Linq.Expressions.Expression<Func<ILLBLCrudHandler, ICrudStore, bool>>[] expCruds)
            : base(null, true, expCruds[0])
        {
            // Skip(1) leaves out the first lambda, which the base constructor already holds.
            Add(expCruds.Skip(1).ToArray());
        }

        public void Add(string sKey,
            System.Linq.Expressions.Expression<Func<ILLBLCrudHandler, ICrudStore, object>> expCrud)
        {
            // Wraps the lambda in a new keyed child block; this block's own expression is left
            // unchanged.
            base.Add(new LLBLCrudBlock(sKey, expCrud));
        }

        public void Add(params System.Linq.Expressions.Expression<Func<ILLBLCrudHandler, ICrudStore, bool>>[] expCruds)
        {
            // Each lambda becomes its own rollback child block, in array order; an empty array
            // adds nothing.
            foreach (var expCrud in expCruds)
                base.Add(new LLBLCrudBlock(expCrud));
        }

        [DebuggerStepThrough]
        protected override object ExecuteQuery(ILLBLCrudHandler crudHandler, ICrudStore stores)
        {
            // Same cast rule as in CrudBlock: expCrud must be the object-returning lambda passed
            // to the keyed constructor.
            return
                ((System.Linq.Expressions.Expression<Func<ILLBLCrudHandler, ICrudStore, object>>) expCrud).Compile()
                    (crudHandler, stores);
        }

        [DebuggerStepThrough]
        protected override bool ExecuteCommand(ILLBLCrudHandler crudHandler, ICrudStore stores)
        {
            return ((System.Linq.Expressions.Expression<Func<ILLBLCrudHandler, ICrudStore, bool>>) expCrud).Compile()(
                crudHandler,
                stores);
        }
    }
}
