using ALROREX.Infrastructure.Interface.LogicalState;


namespace ALROREX.Infrastructure.Library.ExtraControls.Extras
{
    /// <summary>
    /// Contains the named <see cref="ICell"/>'s of <see cref="WizardControl"/>. Use the namespace ALROREX.Infrastructure.Interface.LogicalState to access its instance members.
    /// <para>This object is immutable, all its members must initialize in constructor</para>
    /// </summary>
    public class WizardControl_Cells_Holder : ICellList
    {
        /// <summary>
        /// All cells are created in the constructor, each starting at false with this holder as its
        /// owner.
        /// </summary>
        public readonly Cell Back;
        public readonly Cell Next;
        public readonly Cell Summary;
        public readonly Cell Finish;
        public readonly Cell Cancel;
        public readonly Cell Last;
        public readonly Cell Valid;

        /// <summary>
        /// The constructor is internal, so only this assembly creates holders.
        /// </summary>
        internal WizardControl_Cells_Holder()
        {
            this.Back = new Cell(this, false);
            this.Next = new Cell(this, false);
            this.Summary = new Cell(this, false);
            this.Finish = new Cell(this, false);
            this.Cancel = new Cell(this, false);
            this.Last = new Cell(this, false);
            this.Valid = new Cell(this, false);
        }

        /// <summary>
        /// The holder owns its cells and disposes every one. Overrides that add cells should still
        /// call this.
        /// </summary>
        public virtual void Dispose()
        {
            this.Back.Dispose();
            this.Next.Dispose();
            this.Summary.Dispose();
            this.Finish.Dispose();
            this.Cancel.Dispose();
            this.Last.Dispose();
            this.Valid.Dispose();
        }
    }
}
