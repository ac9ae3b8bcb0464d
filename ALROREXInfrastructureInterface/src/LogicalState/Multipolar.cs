using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace ALROREX.Infrastructure.Interface.LogicalState
{
    /// <summary>
    /// The interface through which a polar unit exposes its named cells.
    /// </summary>
    public interface ICellList
    {
    }

    /// <summary>
    /// A unit made of cells.
    /// </summary>
    public interface IPolar : INamedObject
    {
        ReadOnlyCollection<ICell> CellsList { get; }
    }

    public interface IBipolar : IPolar
    {
        ICell ActiveCell { get; }
    }

    /// <summary>
    /// Holds the cells of a polar unit; the holder of a unit adds each of its cells to _CellsList.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class CellsHolder : NamedObject, ICellList
    {
        protected List<ICell> _CellsList = new List<ICell>();

        protected CellsHolder(IPolar Owner)
            : base(Owner)
        {
        }

        public ReadOnlyCollection<ICell> CellsList
        {
            get { return _CellsList.AsReadOnly(); }
        }

        public override void SetChildrenNames()
        {
        }
    }

    /// <summary>
    /// A cells holder that is its own cell list.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class CellsHolder<TCellList> : CellsHolder where TCellList : ICellList
    {
        protected CellsHolder(IPolar Owner)
            : base(Owner)
        {
        }

        public TCellList Cells
        {
            get { return (TCellList)(object)this; }
        }
    }

    /// <summary>
    /// The cells holder of a Bipolar unit.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class BipolarCellsHolder : CellsHolder
    {
        protected BipolarCellsHolder(IPolar Owner)
            : base(Owner)
        {
        }
    }

    /// <summary>
    /// A unit of several cells, held by T and seen through T_Interface.
    /// </summary>
    [DebuggerStepThrough]
    public abstract class Multipolar<T, T_Interface> : NamedObject, IPolar
        where T : CellsHolder, T_Interface
        where T_Interface : class, ICellList
    {
        protected T _Cells_Holder;

        protected Multipolar(object Owner)
            : base(Owner)
        {
        }

        public override string NameSeed
        {
            get { return "M<" + typeof(T).Name + ">"; }
        }

        public virtual T Cells_Holder
        {
            get { return _Cells_Holder; }
        }

        public T_Interface Cells
        {
            get { return Cells_Holder; }
        }

        public ReadOnlyCollection<ICell> CellsList
        {
            get { return Cells_Holder.CellsList; }
        }

        /// <summary>
        /// The number of changes its cells have gone through.
        /// </summary>
        public virtual int Revision
        {
            get { return CellsList.Sum(c => c.Revision); }
        }

        public virtual int NextRevision
        {
            get { return Revision + 1; }
        }

        public override void Dispose()
        {
            if (_Cells_Holder != null)
                _Cells_Holder.Dispose();
            base.Dispose();
        }
    }
}
