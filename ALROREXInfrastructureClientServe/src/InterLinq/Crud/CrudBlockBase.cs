using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    /// <summary>
    /// A step of a CRUD transaction sent to the server. After its own work a block runs the blocks
    /// added to it, in the order they were added, with the same handler and stores.
    /// </summary>
    [DataContract]
    public abstract class CrudBlockBase
    {
        [DataMember]
        private List<CrudBlockBase> blocks;

        public void Add(CrudBlockBase block)
        {
            if (block == null)
                throw new ArgumentNullException("block");

            if (blocks == null)
                blocks = new List<CrudBlockBase>();
            blocks.Add(block);
        }

        /// <summary>
        /// Adds a command block for each expression; the transaction rolls back when one of them
        /// returns false.
        /// </summary>
        protected void AddBase(params Expression<Func<ILLBLCrudHandler, ICrudStore, bool>>[] expCruds)
        {
            foreach (var expCrud in expCruds)
                Add(new CrudBlock(expCrud));
        }

        [DebuggerStepThrough]
        public virtual void Execute(ILLBLCrudHandler crudHandler, CrudStore stores)
        {
            if (blocks != null)
            {
                foreach (CrudBlockBase block in blocks)
                    block.Execute(crudHandler, stores);
            }
        }
    }

    /// <summary>
    /// The values keyed blocks stored during one transaction.
    /// </summary>
    public class CrudStore : ICrudStore
    {
        private readonly Dictionary<string, object> hashValues = new Dictionary<string, object>();

        /// <exception cref="KeyNotFoundException">On reading a key no block stored.</exception>
        public object this[string sKey]
        {
            get { return hashValues[sKey]; }
            set { hashValues[sKey] = value; }
        }
    }
}
