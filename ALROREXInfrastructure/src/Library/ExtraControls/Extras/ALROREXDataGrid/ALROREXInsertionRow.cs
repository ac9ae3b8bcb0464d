using ALROREX.Infrastructure.Module.Utilities.Dependency;
using System;
using System.Windows;
using Xceed.Wpf.DataGrid;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Insertion row that finds its hosting ALROREXDataGrid and reports to it when initialised.
    /// </summary>
    public class ALROREXInsertionRow : Xceed.Wpf.DataGrid.InsertionRow
    {
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            this.DataGridParent = DependencyHelper.GetAncestorByTypeOrBaseType(this, typeof(ALROREXDataGrid)) as ALROREXDataGrid;
            // Only a row whose position matches the grid's configured position is reported; any
            // other row stays unregistered.
            if (this.DataGridParent != null && this.DataGridParent.InsertionRowPosition == this.InsertionRowPosition)
            {

                // The grid's main insertion row gets an extra notification in addition to the
                // general one for any insertion row.
                if (DataGridParent.InsertionRow != null && DataGridParent.InsertionRow.Equals(this))
                    DataGridParent.OnInitializedInsertionRow();
                DataGridParent.OnInitializedAnyInsertionRows(this);
            }
        }

        /// <summary>
        /// Get and set the Insertion row position
        /// <remarks>
        /// This property works in pair with its host, otherwise, invalid
        /// </remarks>
        /// </summary>
        public ALROREXDataGrid.InsertionRowPositionEnum InsertionRowPosition
        {
            get { return (ALROREXDataGrid.InsertionRowPositionEnum)GetValue(InsertionRowPositionProperty); }
            set { SetValue(InsertionRowPositionProperty, value); }
        }

        /// <summary>
        /// <see cref="ALROREXInsertionRow.InsertionRowPosition"/> dependency Property
        /// </summary>
        public static readonly DependencyProperty InsertionRowPositionProperty =
            DependencyProperty.Register("InsertionRowPosition", typeof(ALROREXDataGrid.InsertionRowPositionEnum),
            typeof(ALROREXInsertionRow), new UIPropertyMetadata(ALROREXDataGrid.InsertionRowPositionEnum.FixedFooters));

        public ALROREXDataGrid DataGridParent = null;
    }
}
