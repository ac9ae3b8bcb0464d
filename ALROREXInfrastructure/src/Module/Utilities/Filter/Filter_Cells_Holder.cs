/*
 * Owns the three cells of a filter unit, Standby, Filter and Clear, each created with false and
 * added to the base cell list in that order. Dispose releases all three and then the base, and the
 * Disposed flag makes repeat calls do nothing.
 */
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class Filter_Cells_Holder : CellsHolder<IFilter_CellList>, IFilter_CellList
    {
        public override string NameSeed
        {
            get { return @"NEDS~Cells"; }
        }

        private bool Disposed;

        public ICell Standby { get; private set; }
        public ICell Filter { get; private set; }
        public ICell Clear { get; private set; }

        public Filter_Cells_Holder(IPolar Owner)
            : base(Owner)
        {
            this.Standby = new Cell(this, false);
            this.Filter = new Cell(this, false);
            this.Clear = new Cell(this, false);

            _CellsList.Add(this.Standby);
            _CellsList.Add(this.Filter);
            _CellsList.Add(this.Clear);
        }

        public override void Dispose()
        {
            if (!Disposed)
            {
                this.Standby.Dispose();
                this.Filter.Dispose();
                this.Clear.Dispose();

                base.Dispose();
                Disposed = true;
            }
        }
    }
}
